/*
 * Lets the user clean Windows Media Player playlist (.wpl) files, one chosen file or every .wpl in
 * a folder, by running the WMPPlayList steps picked with the check boxes and radio buttons.
 * Settings and the recent-file and recent-folder lists are saved under RegistryPath in
 * HKEY_CURRENT_USER. Load sets formLoading, applies defaults, reads the registry and fills the
 * combo boxes; while formLoading is true, WriteRegistry and the change handlers skip their work,
 * so values being restored are not written back halfway through. The process buttons start the
 * BackgroundWorker with a ThreadParameters, DoWork reports ThreadProgress objects that
 * ProgressChanged shows, and RunWorkerCompleted resets the buttons and clears the WMPPlayList
 * abort request.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace WPLControlLib
{
    public partial class WMPPlayListCtrl : UserControl
    {
        /// <summary>
        /// True only while WMPPlayListCtrl_Load runs. The handlers test it, and so does
        /// WriteRegistry, so control changes made during loading are not saved to the registry.
        /// </summary>
        private bool formLoading;
        /// <summary>
        /// Duplicate mode passed to RemoveDoubles in ProcessWpl. ReadRegistry sets it at load, and
        /// the radio handlers set it afterwards.
        /// </summary>
        private WMPRemoveDoubleType removeType;
        /// <summary>
        /// HKEY_CURRENT_USER subkey for all settings. It must be set before Load, because
        /// ReadRegistry reads it then.
        /// </summary>
        public string RegistryPath
        {
            get { return registryPath; }
            set { registryPath = value; }
        }
        private string registryPath = @"Software\MiveTra\WMPPlayListCtrl";        
        /// <summary>
        /// Recent lists kept in the FileSelection and FolderSelection subkeys of RegistryPath.
        /// DataExchange copies them to and from the combo box items.
        /// </summary>
        RecentFileList fileSelection = new RecentFileList();
        RecentFileList folderSelection = new RecentFileList();
        private string WMPPlayListFolder
        {
            get { return WMPPlayList.GetPlayListSavePath();            
            }
        }

        public WMPPlayListCtrl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stores the path before InitializeComponent, so any later Load reads settings from this
        /// key rather than the default one.
        /// </summary>
        public WMPPlayListCtrl(string registryPath)
        {
            RegistryPath = registryPath;
            InitializeComponent();
        }
        public override string ToString()
        {
            return "Process WPL files";            
        }

        /// <summary>
        /// Loads both recent lists, then the values, from a key opened read-only. If the key is
        /// missing, the controls keep what Load set. Any exception is swallowed, for example a cast
        /// failing on a value of another type, so values after the failing one are not applied.
        /// </summary>
        void ReadRegistry()
        {
            try
            {
                fileSelection.Load(RegistryPath + @"\FileSelection");
                folderSelection.Load(RegistryPath + @"\FolderSelection");                            
                Microsoft.Win32.RegistryKey key =
                    Microsoft.Win32.Registry.CurrentUser.OpenSubKey(RegistryPath, false);
                if (key != null)
                {
                    // The fallback is the current text, which Load has just set to the playlist
                    // save path.
                    comboBoxFolder.Text = (string)key.GetValue("Input folder", comboBoxFolder.Text);
                    comboBoxFile.Text = (string)key.GetValue("Input file", string.Empty);
                    // A missing value counts as 1, so an existing key with no option values turns
                    // all three options on. A missing key leaves the designer defaults, which are
                    // unchecked.
                    checkBoxRemoveTID.Checked = (int)key.GetValue("RemoveTID", 1) != 0;
                    checkBoxRemoveDoubles.Checked = (int)key.GetValue("RemoveDoubles", 1) != 0;
                    checkBoxRemoveNonFiles.Checked = (int)key.GetValue("RemoveNonFiles", 1) != 0;                    
                    // The value named BasedOnFilename holds the duplicate mode as the integer of
                    // WMPRemoveDoubleType, whichever mode it is. The default is BasedOnLocation.
                    int remove = (int)key.GetValue("BasedOnFilename", (int)WMPRemoveDoubleType.BasedOnLocation);
                    // A number that matches no case leaves removeType and the radio buttons as
                    // they were before this call.
                    switch (remove)
                    {
                        case (int)WMPRemoveDoubleType.BasedOnTrackTitle:
                            radioButtonBasedOnTrackTitle.Checked = true;
                            removeType = WMPRemoveDoubleType.BasedOnTrackTitle;
                            break;
                        case (int)WMPRemoveDoubleType.BasedOnLocation:
                            radioButtonBasedOnLocation.Checked = true;
                            removeType = WMPRemoveDoubleType.BasedOnLocation;
                            break;
                        case (int)WMPRemoveDoubleType.BasedOnFilename:
                            radioButtonBasedOnFilename.Checked = true;
                            removeType = WMPRemoveDoubleType.BasedOnFilename;
                            break;
                    }
                    key.Close();
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Returns during loading. Otherwise it rebuilds both recent lists from the combo boxes so
        /// they match the screen, stores them, and writes the values. CreateSubKey creates the key
        /// if it does not exist. Errors on the value writes are swallowed.
        /// </summary>
        void WriteRegistry()
        {
            if (formLoading)
                return;
            DataExchange(comboBoxFile, fileSelection, true);
            DataExchange(comboBoxFolder, folderSelection, true);
            fileSelection.Store(RegistryPath + @"\FileSelection");
            folderSelection.Store(RegistryPath + @"\FolderSelection");            
            try
            {
                Microsoft.Win32.RegistryKey key =
                    Microsoft.Win32.Registry.CurrentUser.CreateSubKey(RegistryPath);
                if (key != null)
                {                    
                    key.SetValue("Input folder", comboBoxFolder.Text);
                    key.SetValue("Input file", comboBoxFile.Text);
                    key.SetValue("RemoveTID", checkBoxRemoveTID.Checked ? 1 : 0);
                    key.SetValue("RemoveDoubles", checkBoxRemoveDoubles.Checked ? 1 : 0);
                    key.SetValue("RemoveNonFiles", checkBoxRemoveNonFiles.Checked ? 1 : 0);                    
                    // If no radio button is checked, the location mode is written, which is the
                    // same default ReadRegistry uses.
                    if (radioButtonBasedOnTrackTitle.Checked)
                        key.SetValue("BasedOnFilename", (int)WMPRemoveDoubleType.BasedOnTrackTitle);
                    else if (radioButtonBasedOnLocation.Checked)
                        key.SetValue("BasedOnFilename", (int)WMPRemoveDoubleType.BasedOnLocation);
                    else if (radioButtonBasedOnFilename.Checked)
                        key.SetValue("BasedOnFilename", (int)WMPRemoveDoubleType.BasedOnFilename);
                    else
                        key.SetValue("BasedOnFilename", (int)WMPRemoveDoubleType.BasedOnLocation);
                    key.Close();
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Order matters here. Defaults go in first so ReadRegistry can override them. The recent
        /// lists then replace the combo box items. formLoading is cleared only after that, so none
        /// of these steps writes to the registry.
        /// </summary>
        private void WMPPlayListCtrl_Load(object sender, EventArgs e)
        {
            formLoading = true;
            progressBar1.Visible = false;
            labelProgress.Visible = false;
            labelProgress.AutoSize = false;
            labelProgress.Text = string.Empty;                                                                
            labelProgress.BackColor = Color.Transparent;
            labelProgress.ForeColor = Color.Black;                
            // Set before ReadRegistry, which uses this text as the fallback for Input folder.
            comboBoxFolder.Text = WMPPlayList.GetPlayListSavePath();
            radioButtonBasedOnTrackTitle.Checked = true;
            radioButtonBasedOnLocation.Checked = false;            
            ReadRegistry();
            // The list is seeded only when no recent files were stored. Every .wpl file in the
            // playlist save folder is added, and the first one found is selected.
            if (fileSelection.Count == 0)
            {
                string[] files = Directory.GetFiles(WMPPlayListFolder, @"*.wpl");
                foreach (string file in files)
                {
                    fileSelection.Add(file);
                    comboBoxFile.Items.Add(file);                    
                }
                if (files.Length > 0)
                    comboBoxFile.Text = files[0];
            }
            // Replaces the combo box items with the recent list. When the list is not empty, the
            // text becomes its first entry, which overrides the Input file text ReadRegistry
            // restored.
            DataExchange(comboBoxFile, fileSelection, false);
            DataExchange(comboBoxFolder, folderSelection, false);
            formLoading = false;
            // Called directly with nulls, which the handler never uses. Because formLoading is now
            // false, it sets the radio buttons' Enabled state from the restored check box and
            // saves the settings.
            checkBoxRemoveDoubles_CheckedChanged(null, null);            
        }
        /// <summary>
        /// When read is true, data flows from the combo box into the recent list. When it is false,
        /// the list overwrites the combo box items.
        /// </summary>
        void DataExchange(ComboBox combobox, RecentFileList recent, bool read)
        {
            if (read)
            {
                recent.Clear();
                // Add puts each name on top and drops an earlier copy, so the items go in from
                // the last one and the text goes in once, last.
                for (int i = combobox.Items.Count - 1; i >= 0; i--)
                {
                    recent.Add((string)combobox.Items[i]);
                }
                recent.Add(combobox.Text);
            }
            else
            {
                // Items are added in list order. An empty list clears the items but leaves the
                // text alone.
                combobox.Items.Clear();
                foreach (string item in recent)
                {
                    combobox.Items.Add(item);
                }
                if (recent.Count > 0)
                    combobox.Text = recent[0];
            }
        }
        /// <summary>
        /// Enables the three duplicate-mode radio buttons only while duplicate removal is checked.
        /// During loading the Enabled update is skipped, and WriteRegistry returns early.
        /// </summary>
        private void checkBoxRemoveDoubles_CheckedChanged(object sender, EventArgs e)
        {
            if (!formLoading)
            {
                radioButtonBasedOnTrackTitle.Enabled = checkBoxRemoveDoubles.Checked;
                radioButtonBasedOnLocation.Enabled = checkBoxRemoveDoubles.Checked;
                radioButtonBasedOnFilename.Enabled = checkBoxRemoveDoubles.Checked;
            }
            WriteRegistry();
        }
        private void comboBoxFile_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        private void checkBoxRemoveTID_CheckedChanged(object sender, EventArgs e)
        {
            if (formLoading)
                return;
            WriteRegistry();
        }
        /// <summary>
        /// Records this button's mode for later ProcessWpl calls and saves it. During loading it is
        /// skipped, because ReadRegistry sets removeType directly.
        /// </summary>
        private void radioButtonBasedOnTrackTitle_CheckedChanged(object sender, EventArgs e)
        {
            if (formLoading)
                return;
            removeType = WMPRemoveDoubleType.BasedOnTrackTitle;
            WriteRegistry();
        }
        private void radioButtonBasedOnLocation_CheckedChanged(object sender, EventArgs e)
        {
            if (formLoading)
                return;
            removeType = WMPRemoveDoubleType.BasedOnLocation;
            WriteRegistry();
        }
        private void radioButtonBasedOnFilename_CheckedChanged(object sender, EventArgs e)
        {
            if (formLoading)
                return;
            removeType = WMPRemoveDoubleType.BasedOnFilename;
            WriteRegistry();
        }

        /// <summary>
        /// Opens the dialog at the current text. Setting the text on OK already raises TextChanged
        /// and saves once. The items are then reordered and saved again, so the chosen file heads
        /// the recent list.
        /// </summary>
        private void buttonBrowseSingleFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog open = new OpenFileDialog();
            open.CheckFileExists = true;
            open.CheckPathExists = true;
            open.DefaultExt = @".WPL";
            open.Filter = "Playlists *.WPL|*.WPL";
            open.FileName = comboBoxFile.Text;
            open.Multiselect = false;
            open.Title = "Select a Playlist file.";
            if (open.ShowDialog(this) == DialogResult.OK)
            {
                comboBoxFile.Text = open.FileName;
                // The chosen file goes to the front of the combo items, from which WriteRegistry
                // rebuilds the recent list with the current text on top.
                comboBoxFile.Items.Remove(open.FileName);
                comboBoxFile.Items.Insert(0, open.FileName);
                WriteRegistry();
            }
        }

        /// <summary>
        /// Starts browsing from My Computer with the current text preselected. On OK the chosen
        /// path moves to the front of the items and the settings are saved.
        /// </summary>
        private void buttonBrowseFolder_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folder = new FolderBrowserDialog();            
            folder.RootFolder = Environment.SpecialFolder.MyComputer;
            folder.SelectedPath = comboBoxFolder.Text;
            folder.ShowNewFolderButton = false;
            folder.Description = "Select the folder with Playlist files.";
            if (folder.ShowDialog(this) == DialogResult.OK)
            {                
                comboBoxFolder.Text = folder.SelectedPath;
                comboBoxFolder.Items.Remove(folder.SelectedPath);
                comboBoxFolder.Items.Insert(0, folder.SelectedPath);
                WriteRegistry();
            }
        }

        /// <summary>
        /// TextChanged fires on every edit, so typing a path saves the settings and recent list
        /// after each change.
        /// </summary>
        private void comboBoxFile_TextChanged(object sender, EventArgs e)
        {
            if (formLoading)
                return;            
            WriteRegistry();
        }

        private void comboBoxFolder_TextChanged(object sender, EventArgs e)
        {
            if (formLoading)
                return;
            WriteRegistry();
        }

        /// <summary>
        /// While the worker runs, this button acts as Stop. RequestAbort asks WMPPlayList to stop
        /// the current file, and CancelAsync stops DoWork before the next file. Otherwise it starts
        /// a one-file run. A missing file is skipped inside ProcessWpl, not checked here.
        /// </summary>
        private void buttonProcessFile_Click(object sender, EventArgs e)
        {
            if (backgroundWorker.IsBusy)
            {                
                WMPPlayList.RequestAbort(); // Abort WPL Processing fast.
                backgroundWorker.CancelAsync();
            }
            else
            {
                buttonProcessFile.Text = "Stop processing";
                buttonProcessFolder.Enabled = false;
                ThreadParameters param = new ThreadParameters();
                param.fileName = comboBoxFile.Text;
                backgroundWorker.RunWorkerAsync(param);
            }
        }        
        /// <summary>
        /// While the worker runs, only CancelAsync is called, so the current file runs to the end
        /// before the loop stops. A folder that does not exist starts nothing.
        /// </summary>
        private void buttonProcessFolder_Click(object sender, EventArgs e)
        {
            if (backgroundWorker.IsBusy)
            {
                backgroundWorker.CancelAsync();
            }
            else
            {
                if (!Directory.Exists(comboBoxFolder.Text))
                    return;
                buttonProcessFolder.Text = "Stop processing";
                buttonProcessFile.Enabled = false;
                ThreadParameters param = new ThreadParameters();
                param.folderName = comboBoxFolder.Text;
                backgroundWorker.RunWorkerAsync(param);
            }
        }
        /// <summary>
        /// Runs on the worker thread and reads the check box states at that moment. The steps run
        /// in a fixed order: load, drop missing entries, drop duplicates by removeType, strip the
        /// tags, then store back over the same path. An error is shown in a message box and the
        /// worker continues with the next file.
        /// </summary>
        void ProcessWpl(string filename)
        {
            try
            {
                if (!File.Exists(filename))
                    return;
                WMPPlayList playList = new WMPPlayList();
                playList.Load(filename);
                if (checkBoxRemoveNonFiles.Checked)
                    playList.RemoveNonFiles();
                if (checkBoxRemoveDoubles.Checked)
                    playList.RemoveDoubles(removeType);
                if (checkBoxRemoveTID.Checked)
                    playList.RemoveTIDAndCIS();                     
                playList.Store(filename, null);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, @"Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void checkBoxRemoveNonFiles_CheckedChanged(object sender, EventArgs e)
        {
            if (formLoading)
                return;
            WriteRegistry();
        }
        /// <summary>
        /// The process buttons set exactly one field. DoWork checks fileName first.
        /// </summary>
        class ThreadParameters
        {
            public string folderName;
            public string fileName;
        }
        /// <summary>
        /// Carries one of two kinds of update. A setup update has IsSetup true and Value set to the
        /// file count. A per-file update has Text set to the path and Value set to its zero-based
        /// index.
        /// </summary>
        class ThreadProgress
        {
            public bool IsSetup { get; set; }
            public string Text { get; set; }
            public int Value { get; set; }

            public ThreadProgress()
            {
                IsSetup = false;
            }
            public ThreadProgress(int value, bool isSetup)
            {
                IsSetup = isSetup;
                Value = value;
            }
            public ThreadProgress(string text, int value)
            {
                IsSetup = false;
                Text = text;
                Value = value;
            }
        }                
        /// <summary>
        /// Builds the file list, then reports one setup update followed by one update before each
        /// file. The percentage argument is always 0; the data travels in UserState. For example, a
        /// folder with 3 files gives a bar maximum of 3 and values 0, 1 and 2, and completion hides
        /// the bar.
        /// </summary>
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = (BackgroundWorker)sender;
            ThreadParameters param = e.Argument as ThreadParameters;
            string[] files = null;
            if (param.fileName != null)
            {
                files = new string[] { param.fileName};
            }
            else if (param.folderName != null)
            {
                files = Directory.GetFiles(param.folderName, @"*.wpl");
            }
            else
            {
                // With neither field set, no progress is reported, and RunWorkerCompleted still
                // resets the buttons.
                return;
            }
            worker.ReportProgress(0, new ThreadProgress(files.Length, true));
            int p = 0;
            foreach (string file in files)
            {
                // Cancellation is checked only between files. Returning here ends the run, and
                // RunWorkerCompleted follows.
                if (worker.CancellationPending)
                    return;
                worker.ReportProgress(0, new ThreadProgress(file, p++));
                ProcessWpl(file);
            }
        }

        /// <summary>
        /// Runs on the UI thread. A setup update shows the bar and label and sizes the bar. Any
        /// other update shows the file name and moves the bar.
        /// </summary>
        private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            ThreadProgress p = e.UserState as ThreadProgress;
            if (p != null)
            {
                if (p.IsSetup)
                {
                    progressBar1.Visible = true;
                    labelProgress.Visible = true;
                    labelProgress.Text = string.Empty;
                    progressBar1.Minimum = 0;
                    progressBar1.Maximum = p.Value;
                }
                else                                                    
                {
                    labelProgress.Text = p.Text;
                    progressBar1.Value = p.Value;
                }
            }
        }

        /// <summary>
        /// Only the button that started the run is still enabled, so only its caption changes back.
        /// Both buttons are then enabled again only if their path still exists.
        /// </summary>
        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (buttonProcessFile.Enabled)
                buttonProcessFile.Text = "Process file";
            if (buttonProcessFolder.Enabled)
                buttonProcessFolder.Text = "Process folder";
            buttonProcessFile.Enabled = File.Exists(comboBoxFile.Text);
            buttonProcessFolder.Enabled = Directory.Exists(comboBoxFolder.Text);
            progressBar1.Visible = false;
            labelProgress.Visible = false;
            // Without this reset, a Stop pressed during a single-file run would leave the abort
            // request set for the next run.
            WMPPlayList.CancelAbortRequest(); // Reset global abort flag if it was set during WPL processing.
        }

        private void buttonOpenFolder_Click(object sender, EventArgs e)
        {
            if (Directory.Exists(comboBoxFolder.Text))
            {
                // Hands the folder path to the shell, which opens it in a window.
                System.Diagnostics.Process.Start(comboBoxFolder.Text);
            }

        }

        /// <summary>
        /// Runs on the UI thread, apart from the worker, and overwrites the selected file in place.
        /// It does nothing while the worker runs, as the worker may be writing the same file.
        /// </summary>
        private void buttonShuffle_Click(object sender, EventArgs e)
        {
            if (File.Exists(comboBoxFile.Text) && !backgroundWorker.IsBusy)
            {
                WMPPlayList wpl = new WMPPlayList(comboBoxFile.Text);
                wpl.Shuffle();
                wpl.Store(comboBoxFile.Text, null);
            }
        }
    }
}
