/*
 * Runs the playlist control end to end. Each test writes playlists and media into its temporary
 * folder and shows a control whose settings live under a registry key of its own. It sets the
 * boxes and check boxes by name, clicks the buttons, and reads the rewritten wpl files back. Click
 * pumps messages until both processing buttons leave their "Stop processing" text. Start closes
 * the earlier form before making a new control on the same key, which is how the restart tests
 * check what the control remembers.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace WPLControlLib.Tests
{
    /// <summary>
    /// Drives the control on a shown Form, the way the example program holds it.
    /// </summary>
    public class WMPPlayListCtrlTests : TempFolder
    {
        /// <summary>
        /// Each test instance gets a new key, so remembered files and options never pass from one
        /// test to another.
        /// </summary>
        private readonly string registryPath = @"Software\WPLControlLibTests\" + Guid.NewGuid().ToString("N");
        private Form form;

        public override void Dispose()
        {
            if (form != null)
                form.Dispose();
            // With false, the delete does not throw when the control never wrote the key.
            Registry.CurrentUser.DeleteSubKeyTree(registryPath, false);
            base.Dispose();
        }

        /// <summary>
        /// Shows a new control on the test's registry path, closing the one shown before.
        /// </summary>
        private WMPPlayListCtrl Start()
        {
            if (form != null)
                form.Dispose();
            WMPPlayListCtrl control = new WMPPlayListCtrl(registryPath);
            form = new Form();
            form.Controls.Add(control);
            // Installs a Windows Forms synchronization context on the test thread, so anything
            // posted to it runs on the messages that Click pumps with DoEvents.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            form.Show();
            return control;
        }

        private static T Find<T>(Control control, string name) where T : Control
        {
            // Searches all nested controls; taking the first match throws when no control has that
            // name.
            return (T)control.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Clicks a button and pumps messages until a processing run it started has ended.
        /// </summary>
        private static void Click(Control control, string button)
        {
            Find<Button>(control, button).PerformClick();
            // The 30 second limit ends the wait on a run that never finishes, and the assertions
            // then decide the result.
            DateTime end = DateTime.Now.AddSeconds(30);
            while ((Find<Button>(control, "buttonProcessFile").Text == "Stop processing" ||
                    Find<Button>(control, "buttonProcessFolder").Text == "Stop processing") && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        [Fact]
        public void ProcessFileRemovesMissingFilesDoublesAndTags()
        {
            WriteMedia("a.mp3", "b.mp3");
            // Of the four entries, gone.mp3 has no file and the last a.mp3 repeats the first, so
            // two remain, each left with only its src attribute.
            string wpl = WritePlayList("mix.wpl", "<media src=\"a.mp3\" tid=\"{1}\" cid=\"{2}\"/>",
                "<media src=\"gone.mp3\"/>", "<media src=\"b.mp3\" tid=\"{3}\"/>", "<media src=\"a.mp3\"/>");
            WMPPlayListCtrl control = Start();
            Find<ComboBox>(control, "comboBoxFile").Text = wpl;
            Find<CheckBox>(control, "checkBoxRemoveNonFiles").Checked = true;
            Find<CheckBox>(control, "checkBoxRemoveDoubles").Checked = true;
            Find<CheckBox>(control, "checkBoxRemoveTID").Checked = true;

            Click(control, "buttonProcessFile");

            Assert.Equal(new[] { "a.mp3", "b.mp3" }, ReadSrcs(wpl));
            Assert.All(ReadMedia(wpl), m => Assert.Single(m.Attributes()));
            Assert.Equal("Process file", Find<Button>(control, "buttonProcessFile").Text);
        }

        [Fact]
        public void ProcessFolderProcessesEveryPlaylist()
        {
            WriteMedia("a.mp3");
            // Both playlists lie in the processed folder, and each loses its gone.mp3 entry
            // whatever its position.
            string first = WritePlayList("first.wpl", "<media src=\"a.mp3\"/>", "<media src=\"gone.mp3\"/>");
            string second = WritePlayList("second.wpl", "<media src=\"gone.mp3\"/>", "<media src=\"a.mp3\"/>");
            WMPPlayListCtrl control = Start();
            Find<ComboBox>(control, "comboBoxFolder").Text = Folder;
            Find<CheckBox>(control, "checkBoxRemoveNonFiles").Checked = true;

            Click(control, "buttonProcessFolder");

            Assert.Equal(new[] { "a.mp3" }, ReadSrcs(first));
            Assert.Equal(new[] { "a.mp3" }, ReadSrcs(second));
        }

        [Fact]
        public void ShuffleRewritesTheSameEntriesInAnotherOrder()
        {
            // Twenty entries have 20! orders, so getting the same order back is practically
            // impossible; sorting both sides checks that no entry was lost or added.
            string[] srcs = Enumerable.Range(0, 20).Select(i => i + ".mp3").ToArray();
            string wpl = WritePlayList("mix.wpl", srcs.Select(s => "<media src=\"" + s + "\"/>").ToArray());
            WMPPlayListCtrl control = Start();
            Find<ComboBox>(control, "comboBoxFile").Text = wpl;

            Click(control, "buttonShuffle");

            string[] shuffled = ReadSrcs(wpl);
            Assert.NotEqual(srcs, shuffled);
            Assert.Equal(srcs.OrderBy(s => s), shuffled.OrderBy(s => s));
        }

        [Fact]
        public void MissingFileAndFolderAreLeftQuietly()
        {
            WMPPlayListCtrl control = Start();
            string missing = Path.Combine(Folder, "missing.wpl");
            Find<ComboBox>(control, "comboBoxFile").Text = missing;
            Find<ComboBox>(control, "comboBoxFolder").Text = Path.Combine(Folder, "missing");

            // Neither run may create the missing playlist, and the folder button must return to
            // its idle text.
            Click(control, "buttonProcessFile");
            Click(control, "buttonProcessFolder");

            Assert.False(File.Exists(missing));
            Assert.Equal("Process Folder", Find<Button>(control, "buttonProcessFolder").Text);
        }

        [Fact]
        public void SettingsComeBackAfterRestart()
        {
            // A file placed in the WMP playlist folder must show up among the file choices of a
            // new control.
            string seeded = Path.Combine(WMPPlayList.GetPlayListSavePath(), Path.GetRandomFileName() + ".wpl");
            File.WriteAllText(seeded, string.Empty);
            try
            {
                WMPPlayListCtrl control = Start();
                Assert.Contains(seeded, Find<ComboBox>(control, "comboBoxFile").Items.Cast<string>());
                Find<CheckBox>(control, "checkBoxRemoveTID").Checked = true;
                Find<RadioButton>(control, "radioButtonBasedOnFilename").Checked = true;
                Find<ComboBox>(control, "comboBoxFolder").Text = Folder;
            }
            finally
            {
                // The file is deleted before the restart, so only the first control is checked for
                // it.
                File.Delete(seeded);
            }

            // Start disposes the first form before making this control on the same key, so the
            // options set above must come back from the key.
            WMPPlayListCtrl restarted = Start();

            Assert.True(Find<CheckBox>(restarted, "checkBoxRemoveTID").Checked);
            Assert.False(Find<CheckBox>(restarted, "checkBoxRemoveNonFiles").Checked);
            Assert.True(Find<RadioButton>(restarted, "radioButtonBasedOnFilename").Checked);
            Assert.Equal(Folder, Find<ComboBox>(restarted, "comboBoxFolder").Text);
        }

        [Fact]
        public void BrowsedFilesStayInTheRecentList()
        {
            string one = WritePlayList("one.wpl"), two = WritePlayList("two.wpl");
            WMPPlayListCtrl control = Start();
            // The dialog opens in the folder of the file in the box.
            Find<ComboBox>(control, "comboBoxFile").Text = one;
            foreach (string file in new[] { one, two })
            {
                // Under Mono the file dialog is a Form, with the focus in its file name box.
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
                // Each tick looks for a form other than the test form, which is the open dialog,
                // stops the timer, types the file into the focused box and accepts.
                timer.Tick += (sender, e) =>
                {
                    foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f != form).ToArray())
                    {
                        timer.Stop();
                        dialog.ActiveControl.Text = file;
                        dialog.AcceptButton.PerformClick();
                    }
                };
                timer.Start();
                // The timer's tick closes the dialog, and the loop then goes on to the next file.
                Find<Button>(control, "buttonBrowseSingleFile").PerformClick();
            }

            // After a restart, the file browsed last comes first.
            Assert.Equal(new[] { two, one }, Find<ComboBox>(Start(), "comboBoxFile").Items.Cast<string>().Take(2));
        }

        [Fact]
        public void RestartShowsTheLastUsedFileListedOnce()
        {
            Find<ComboBox>(Start(), "comboBoxFile").Text = "mix.wpl";
            Find<ComboBox>(Start(), "comboBoxFile").Text = "other.wpl";
            // One more restart with nothing typed must neither add the name again nor change the
            // shown file.
            Start();

            ComboBox files = Find<ComboBox>(Start(), "comboBoxFile");

            Assert.Equal("other.wpl", files.Text);
            Assert.Equal(new[] { "other.wpl", "mix.wpl" }, files.Items.Cast<string>().Take(2));
            // Assert.Single with a value counts only the items equal to that value.
            Assert.Single(files.Items.Cast<string>(), "other.wpl");
        }
    }
}
