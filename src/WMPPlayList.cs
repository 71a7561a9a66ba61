using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace WPLControlLib
{
    /// <summary>
    /// Loads, cleans, shuffles and stores a WMP playlist (wpl file).
    /// </summary>
    public class WMPPlayList
    {
        /// <summary>
        /// Set by RequestAbort; the per-entry loops leave at once while it is set, so the entries
        /// not reached stay.
        /// </summary>
        private static volatile bool abortRequested;

        /// <summary>
        /// Folder of the playlist file read last. Static because WMPPlayListEntry resolves its
        /// src with BuildMediaPath alone.
        /// </summary>
        private static string playListFolder = string.Empty;

        private readonly List<WMPMetaItem> metaItems = new List<WMPMetaItem>();
        private readonly List<WMPPlayListEntry> entries = new List<WMPPlayListEntry>();
        private string title;

        public WMPPlayList()
        {
        }

        public WMPPlayList(string fileName)
        {
            Load(fileName);
        }

        /// <summary>
        /// Returns the WMP playlist folder, Playlists in the user's music folder, and creates it
        /// when it is missing.
        /// </summary>
        public static string GetPlayListSavePath()
        {
            string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyMusic), "Playlists");
            Directory.CreateDirectory(path);
            return path;
        }

        public static void RequestAbort()
        {
            abortRequested = true;
        }

        public static void CancelAbortRequest()
        {
            abortRequested = false;
        }

        /// <summary>
        /// Returns the full path of a media src. WMP writes src relative to the wpl file, so a
        /// relative src is resolved against the folder of the playlist read last.
        /// </summary>
        public static string BuildMediaPath(string src)
        {
            if (Path.IsPathRooted(src))
                return src;
            return Path.GetFullPath(Path.Combine(playListFolder, src));
        }

        /// <summary>
        /// Reads the meta items, the title and the media entries of a wpl file, in order.
        /// </summary>
        public void Load(string fileName)
        {
            metaItems.Clear();
            entries.Clear();
            title = null;
            playListFolder = Path.GetDirectoryName(Path.GetFullPath(fileName));
            using (XmlReader reader = XmlReader.Create(fileName))
            {
                while (reader.Read())
                {
                    if (reader.NodeType != XmlNodeType.Element)
                        continue;
                    switch (reader.Name)
                    {
                        case "meta":
                            metaItems.Add(new WMPMetaItem(reader.GetAttribute("name"), reader.GetAttribute("content")));
                            break;
                        case "title":
                            // Leaves the reader on the end tag, so the next Read skips nothing.
                            title = reader.ReadString();
                            break;
                        case "media":
                            entries.Add(new WMPPlayListEntry(reader));
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Writes the playlist over the file. A null title keeps the one that was loaded.
        /// </summary>
        public void Store(string fileName, string title)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.OmitXmlDeclaration = true;
            settings.Indent = true;
            using (XmlWriter writer = XmlWriter.Create(fileName, settings))
            {
                writer.WriteProcessingInstruction("wpl", "version=\"1.0\"");
                writer.WriteStartElement("smil");
                writer.WriteStartElement("head");
                foreach (WMPMetaItem meta in metaItems)
                {
                    writer.WriteStartElement("meta");
                    writer.WriteAttributeString("name", meta.Name);
                    writer.WriteAttributeString("content", meta.Content);
                    writer.WriteEndElement();
                }
                writer.WriteElementString("title", title ?? this.title);
                writer.WriteEndElement();
                writer.WriteStartElement("body");
                writer.WriteStartElement("seq");
                foreach (WMPPlayListEntry entry in entries)
                {
                    writer.WriteStartElement("media");
                    writer.WriteAttributeString("src", entry.src);
                    if (entry.cid != null)
                        writer.WriteAttributeString("cid", entry.cid);
                    if (entry.tid != null)
                        writer.WriteAttributeString("tid", entry.tid);
                    writer.WriteEndElement();
                }
                writer.WriteEndDocument();
            }
        }

        /// <summary>
        /// Removes the entries whose file does not exist.
        /// </summary>
        public void RemoveNonFiles()
        {
            RemoveEntries(entry => !File.Exists(BuildMediaPath(entry.src)));
        }

        /// <summary>
        /// Keeps the first entry of each key, case insensitive, and removes the later ones.
        /// </summary>
        public void RemoveDoubles(WMPRemoveDoubleType type)
        {
            HashSet<string> keys = new HashSet<string>(new StringComparer());
            RemoveEntries(entry => !keys.Add(GetDoubleKey(entry, type)));
        }

        /// <summary>
        /// Clears the tid and cid attributes of every entry.
        /// </summary>
        public void RemoveTIDAndCIS()
        {
            foreach (WMPPlayListEntry entry in entries)
            {
                if (abortRequested)
                    return;
                entry.ClearTIDSIDAttributes();
            }
        }

        /// <summary>
        /// Puts the entries in a random order (Fisher-Yates).
        /// </summary>
        public void Shuffle()
        {
            Random random = new Random();
            for (int i = entries.Count - 1; i > 0; i--)
            {
                int j = random.Next(i + 1);
                WMPPlayListEntry entry = entries[i];
                entries[i] = entries[j];
                entries[j] = entry;
            }
        }

        private static string GetDoubleKey(WMPPlayListEntry entry, WMPRemoveDoubleType type)
        {
            switch (type)
            {
                case WMPRemoveDoubleType.BasedOnLocation:
                    return entry.src.Length != 0 ? BuildMediaPath(entry.src) : entry.Tracktitle;
                case WMPRemoveDoubleType.BasedOnFilename:
                    return entry.Filename;
                default:
                    return entry.Tracktitle;
            }
        }

        private void RemoveEntries(Predicate<WMPPlayListEntry> remove)
        {
            int i = 0;
            while (i < entries.Count && !abortRequested)
            {
                if (remove(entries[i]))
                    entries.RemoveAt(i);
                else
                    i++;
            }
        }
    }
}
