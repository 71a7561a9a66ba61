/*
 * Tests WMPPlayList on files in a temporary folder: a load, clean and store round trip, duplicate
 * removal in each mode, and how the static abort flag stops a cleaning run and then lets it go
 * ahead.
 */
using System.IO;
using Xunit;

namespace WPLControlLib.Tests
{
    public class WMPPlayListTests : TempFolder
    {
        [Fact]
        public void LoadCleanAndStoreResolveSrcAgainstThePlayListFolder()
        {
            WriteMedia(Path.Combine("sub", "a.mp3"));
            // The first and third entries name the same file, one relative to the playlist and one
            // absolute; location mode resolves both against the playlist folder, so the absolute
            // one is dropped.
            string wpl = WritePlayList("mix.wpl", "<media src=\"sub/a.mp3\" tid=\"{1}\" cid=\"{2}\"/>",
                "<media src=\"sub/gone.mp3\"/>", "<media src=\"" + Path.Combine(Folder, "sub", "a.mp3") + "\"/>");

            WMPPlayList playList = new WMPPlayList(wpl);
            playList.RemoveNonFiles();
            playList.RemoveDoubles(WMPRemoveDoubleType.BasedOnLocation);
            playList.RemoveTIDAndCIS();
            playList.Store(wpl, "New");

            string text = File.ReadAllText(wpl);
            // The writer's default UTF-8 encoding puts a byte order mark before the processing
            // instruction.
            Assert.StartsWith("<?wpl version=\"1.0\"?>", text.TrimStart('\uFEFF'));
            Assert.Contains("<meta name=\"Generator\" content=\"Test\" />", text);
            Assert.Contains("<title>New</title>", text);
            // The kept src is written as it was loaded, still relative.
            Assert.Equal(new[] { "sub/a.mp3" }, ReadSrcs(wpl));
            Assert.Single(ReadMedia(wpl)[0].Attributes());
        }

        [Fact]
        public void RemoveDoublesComparesTheKeyOfEachModeIgnoringCase()
        {
            string wpl = WritePlayList("mix.wpl", "<media src=\"a/x.mp3\"/>", "<media src=\"b/x.mp3\"/>",
                "<media src=\"A/X.mp3\"/>", "<media src=\"y.mp3\"/>", "<media src=\"z.mp3\"/>");

            // a/x.mp3 and A/X.mp3 differ only in case, so location mode drops the third entry;
            // file name mode also drops b/x.mp3.
            Assert.Equal(new[] { "a/x.mp3", "b/x.mp3", "y.mp3", "z.mp3" }, RemoveDoubles(wpl, WMPRemoveDoubleType.BasedOnLocation));
            Assert.Equal(new[] { "a/x.mp3", "y.mp3", "z.mp3" }, RemoveDoubles(wpl, WMPRemoveDoubleType.BasedOnFilename));
            Assert.Equal(new[] { "a/x.mp3", "y.mp3", "z.mp3" }, RemoveDoubles(wpl, WMPRemoveDoubleType.BasedOnTrackTitle));
        }

        [Fact]
        public void AbortLeavesTheEntriesUntilItIsCancelled()
        {
            string wpl = WritePlayList("mix.wpl", "<media src=\"gone.mp3\"/>");
            WMPPlayList playList = new WMPPlayList(wpl);
            try
            {
                WMPPlayList.RequestAbort();
                playList.RemoveNonFiles();
            }
            finally
            {
                // The flag is static, so it is cleared even when the call throws, before any other
                // test uses it.
                WMPPlayList.CancelAbortRequest();
            }
            playList.Store(wpl, null);
            Assert.Single(ReadSrcs(wpl));

            playList.RemoveNonFiles();
            playList.Store(wpl, null);
            Assert.Empty(ReadSrcs(wpl));
        }

        private static string[] RemoveDoubles(string wpl, WMPRemoveDoubleType type)
        {
            // Each mode stores to a copy, so every call loads the same unchanged playlist.
            string copy = wpl + ".out";
            WMPPlayList playList = new WMPPlayList(wpl);
            playList.RemoveDoubles(type);
            playList.Store(copy, null);
            return ReadSrcs(copy);
        }
    }
}
