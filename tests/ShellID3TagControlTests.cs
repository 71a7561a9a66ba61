/*
 * Checks that a file that does not exist gives null tags, and that loading an MP3File made with no
 * arguments returns false instead of throwing.
 */
using System.IO;
using WPLControlLib;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WPLControlLib.Tests
{
    public class ShellID3TagControlTests
    {
        [Fact]
        public void MissingFileGivesNoTags()
        {
            string missing = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".mp3");
            Assert.Null(ShellID3TagControl.ReadID3Tags(missing));
            Assert.False(new MP3File().Load());
        }
    }
}
