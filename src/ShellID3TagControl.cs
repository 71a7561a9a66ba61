using System;
using System.Linq;
using System.IO;

namespace WPLControlLib
{
    /// <summary>
    /// A class to easily read ID3Tags from MP3 files, using the windows shell
    /// </summary>
    public class ShellID3TagControl 
    {
        /// <summary>
        /// Read the ID3 Tags of an given MP3 file
        /// </summary>
        /// <param name="FileFullPath">the MP3 file to read the ID3Tag in its full path</param>
        /// <returns>the a MP3File class holding this ID3Information</returns>
        /// <example>
        /// <code>
        /// ShellID3TagControl scontrol = new ShellID3TagControl();
        /// MP3File mp3file = scontrol.ReadID3Tags( "C:\\Temp\\Titel.mp3" );
        /// 
        /// if (mp3file != null)
        /// {
        ///     System.Console.WriteLine( "The artist name of this file: " + mp3file.ArtistName);
        ///     System.Console.WriteLine("The title of this file: " + mp3file.SongTitle );
        ///     System.Console.WriteLine("The track number of this file: n" + mp3file.TrackNumber);
        ///     System.Console.WriteLine("The album this file is part of: " + mp3file.AlbumName);
        /// }
        /// </code>
        /// </example>
        public static MP3File ReadID3Tags(string FileFullPath)
        {
            //convert filename to full filename
            FileFullPath = Path.GetFullPath(FileFullPath);

            //first check if filenane exists
            if (!File.Exists( FileFullPath )) return null;

            //try to create the MP3 file object and return it
            try
            {
                    // Exceptions from the shell calls or from the path setter become a null
                    // result, the same result as a missing file.
                    return new MP3File(FileFullPath);
            }
            catch
            {
                return null;    
            }
        }
    }
}
