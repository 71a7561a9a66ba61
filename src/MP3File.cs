using System;
using System.Linq;
using System.IO;
using Shell32;

namespace WPLControlLib
{
    /// <summary>
    /// A class to represent a mp3 file
    /// </summary>
    public class MP3File
    {
        /// <summary>
        /// The filename of this file
        /// </summary>
        public string FileName { get; private set; }
        
        /// <summary>
        /// the path of this file
        /// </summary>
        public string FilePath { get; private set; }
        
        /// <summary>
        /// Full path and filename
        /// </summary>
        public string FullPath
        {
            get
            {
                if (string.IsNullOrEmpty(this.FilePath)) 
                    return FileName;
                else
                    return Path.Combine(FilePath, FileName);
            }
            
            set
            {
                // This takes everything after the last backslash; a value with no backslash
                // becomes the whole FileName.
                FileName = value.Substring(value.LastIndexOf('\\') + 1);
                // LastIndexOf returns -1 when there is no backslash, and Substring(0, -1) then
                // throws.
                FilePath = value.Substring(0, value.LastIndexOf('\\'));
            }
        }

        
        /// <summary>
        /// Returns the extension including the dot, e.g. ".mp3", or an empty string when the name
        /// has no dot.
        /// </summary>
        public string FileExt
        {
            get
            {
                int i = FileName.LastIndexOf('.');

                if (i != -1)
                    return FileName.Substring(i);
                else
                    return string.Empty;
            }
        }

        /// <summary>
        /// Artistname of the song
        /// </summary>
        public string ArtistName { get; set; }

        /// <summary>
        /// Albumname of the song
        /// </summary>
        public string AlbumName { get; set; }

        /// <summary>
        /// The track number of the song
        /// </summary>
        public int TrackNumber { get; set; }

        /// <summary>
        /// The song title
        /// </summary>
        public string SongTitle { get; set; }
        
        public MP3File()
        {
            FileName = string.Empty;   
        }
        

        /// <summary>
        /// Parses the filename and gets the MP3 ID3 Tag information.
        /// On an Windows 7 system this loads the data even if the song is in a
        /// wma file or whatever unless the data is accessible, on a Vista or older system
        /// the songs has to be a MP3 file....
        /// </summary>
        /// <param name="filename">the filenname with full path</param>
        public MP3File(string filename)
        {
            // Load(string) sets FullPath before reading, so a value without a backslash throws out
            // of this constructor.
            Load(filename);
        }

        
        /// <summary>
        /// Load the song identified by the given filename an parse the 
        /// informations ArtistName, AlbumName, TrackNumber and trach Name
        /// </summary>
        /// <param name="filename"></param>
        /// <returns>true if data could be read, false otherwise</returns>
        public bool Load(string filename)
        {
            FullPath = filename;

            return Load();
        }

        /// <summary>
        /// Reads tha data from the specified file
        /// </summary>
        /// <returns></returns>
        public bool Load()
        {
            // Returns false before any shell object is created when the file is not found on disk.
            if (!File.Exists(FullPath)) return false;

            //create return value 
            bool LoadResult = false;
            //// build shell object from guid
            Shell32.Shell shell = (Shell32.Shell)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("13709620-C279-11CE-A49E-444553540000")));

            ////// create Shell Folder object
            Shell32.Folder folder = shell.NameSpace(FilePath);

            ////// build shell item-object from name
            Shell32.FolderItem folderitem = folder.ParseName(FileName);

            // ParseName returns null when the name is not found in the folder; the fields then
            // keep their earlier values.
            if (folderitem != null)
            {
                // the ShellTag index into the Windows DLL library "windows/systems/shell32.dll" where the names of
                // the ID3 Tags are stored
                int nArtistTag = (Environment.OSVersion.Version.Major < 6) ? 9 : 13;
                // The column index depends on the OS major version: below 6 uses the first set of
                // indexes, 6 and above the second.
                int nAlbumTag = (Environment.OSVersion.Version.Major < 6) ? 17 : 14;
                int nTrackTag = (Environment.OSVersion.Version.Major < 6) ? 10 : 21;
                int nTrackNumTag = (Environment.OSVersion.Version.Major < 6) ? 19 : 26;

                ////// write all mp3 relevant information to matrix
                this.ArtistName = folder.GetDetailsOf(folderitem, nArtistTag);
                this.AlbumName = folder.GetDetailsOf(folderitem, nAlbumTag);
                this.SongTitle = folder.GetDetailsOf(folderitem, nTrackTag);
                string trackNum = folder.GetDetailsOf(folderitem, nTrackNumTag);

                // An empty track column leaves TrackNumber unchanged; text that does not parse
                // sets it to 0.
                if (trackNum.Length != 0)
                {
                    int tmp = 0;
                    Int32.TryParse(trackNum, out tmp);
                    this.TrackNumber = tmp;
                }

                // True means the item was found, even when every detail column came back empty.
                LoadResult = true;
            }

            ////remove all pointers to release file resources
            folderitem = null;
            // Setting these to null only drops the references; the COM objects are released
            // whenever the runtime gets to it.
            folder = null;
            shell = null;

            //done
            return LoadResult;
        }
    }
}
