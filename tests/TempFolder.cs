using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace WPLControlLib.Tests
{
    /// <summary>
    /// A temporary folder for the playlists and media files that a test makes; deleted afterwards.
    /// </summary>
    public abstract class TempFolder : IDisposable
    {
        protected readonly string Folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;

        public virtual void Dispose()
        {
            Directory.Delete(Folder, true);
        }

        /// <summary>
        /// Writes a playlist with one meta item, a title and the given media elements.
        /// </summary>
        protected string WritePlayList(string name, params string[] media)
        {
            string file = Path.Combine(Folder, name);
            File.WriteAllText(file, "<?wpl version=\"1.0\"?><smil><head><meta name=\"Generator\" content=\"Test\"/>" +
                "<title>Mix</title></head><body><seq>" + string.Concat(media) + "</seq></body></smil>");
            return file;
        }

        /// <summary>
        /// Creates empty media files, with their folders, under the temporary folder.
        /// </summary>
        protected void WriteMedia(params string[] names)
        {
            foreach (string name in names)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(Folder, name)));
                File.WriteAllText(Path.Combine(Folder, name), string.Empty);
            }
        }

        protected static XElement[] ReadMedia(string file)
        {
            return XDocument.Load(file).Descendants("media").ToArray();
        }

        protected static string[] ReadSrcs(string file)
        {
            return ReadMedia(file).Select(m => (string)m.Attribute("src")).ToArray();
        }
    }
}
