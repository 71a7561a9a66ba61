using System;
using System.IO;
using System.Xml;

namespace WPLControlLib
{
    /// <summary>
    /// Stores and manipulations a single WMP playlist track. ('media' element in wpl files).
    /// </summary>
    public class WMPPlayListEntry
    {
        private string mediaSource;
        private string trackTitle;

        /// <summary>
        /// Media source item like "Music\Some Artist - Some Song.mp3"
        /// </summary>
        public string src
        {
            get
            {
                return mediaSource;
            }
            set
            {
                mediaSource = value;
                trackTitle = null;
                // The part after the last separator, or the whole src when it has none, so
                // "Music\a.mp3" and "a.mp3" both give "a.mp3". The value must not be null.
                Filename = mediaSource.Substring(mediaSource.LastIndexOf(Path.DirectorySeparatorChar) + 1);
            }
        }

        /// <summary>
        /// Track title
        /// </summary>
        public string Tracktitle
        {
            get
            {
                return GetTrackTitle();
            }
        }

        /// <summary>
        /// Only a filename from src
        /// </summary>
        public string Filename { get; private set; }

        /// <summary>
        /// Seldom used playlist attribute
        /// </summary>
        public string cid { get; private set; }

        /// <summary>
        /// Seldom used playlist attribute.
        /// </summary>
        public string tid { get; private set; }

        /// <summary>
        /// Creates a Playlist item.  Other non-important fields will not be set.
        /// </summary>
        public WMPPlayListEntry(string mediaFile)
        {
            this.src = mediaFile;
            this.cid = null;
            this.tid = null;
        }

        /// <summary>
        /// Creates a playlist item from a xml reader position.
        /// </summary>
        public WMPPlayListEntry(XmlReader reader)
        {
            // A missing src attribute is taken as an empty src, as the src setter cannot take null.
            this.src = reader.GetAttribute("src") ?? string.Empty;
            this.cid = reader.GetAttribute("cid");
            this.tid = reader.GetAttribute("tid");
        }

        /// <summary>
        /// Clears the cid and tid attributes that are not important.
        /// </summary>
        public void ClearTIDSIDAttributes()
        {
            cid = null;
            tid = null;
        }

        /// <summary>
        /// Returns the known or extracts track title of this song.
        /// </summary>
        public string GetTrackTitle()
        {
            // The title found is kept until src changes.
            if (trackTitle != null)
                return trackTitle;

            string fullPath = WMPPlayList.BuildMediaPath(this.src);
            // A missing file still gets a title from the resolved path, even when Filename is
            // empty.
            if (!File.Exists(fullPath))
            {
                trackTitle = Path.GetFileName(fullPath);
                return trackTitle;
            }

            string ext = Path.GetExtension(fullPath);
            // Case-insensitive, so ".MP3" is also read for tags.
            if (string.Compare(ext, ".mp3", true) == 0)
            {
                MP3File info = ShellID3TagControl.ReadID3Tags(fullPath);
                // Unreadable tags fall back to the file name.
                if (info != null)
                    trackTitle = info.SongTitle;
                else
                    trackTitle = Path.GetFileName(fullPath);
            }
            else
                trackTitle = Path.GetFileName(fullPath);

            return trackTitle;
        }
    }

}
