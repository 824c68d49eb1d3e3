using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.ComponentModel;
using BravaNor.Framework.ReleaseManage;
using BravaNor.Framework.TestEngine;
using BravaNor.Framework.CaseFile.Parser;
using BravaNor.Framework.CaseFile;
using BravaNor.GuiRunner.ViewItems;
using BravaNor.GuiRunner.View;
using BravaNor.UIControls.ImageComboBox;
using BravaNor.Utils;
using System.Xml.Linq;
using XmlBrowser;

namespace BravaNor.GuiRunner.UI
{
    internal partial class FormTestConsole : Form
    {
        /// <summary>
        /// XML viewer for the inspector pane; it is created in CreateUIXmlBrowser instead of the
        /// designer code, so it exists only after the constructor has run.
        /// </summary>
        private XmlBrowser.XmlBrowser m_XmlSectionWebBrowser2;
        /// <summary>
        /// Parser for the currently loaded file; set to null when the file fails XML validation,
        /// and LoadObjectInspectorItems2 returns early in that case.
        /// </summary>
        private CaseFileParser m_TestcaseParser;
        /// <summary>
        /// Navigator taken from the parser and used to pick XML sections; null means no valid file
        /// is loaded, and the inspector selection handler then returns at once.
        /// </summary>
        private CaseFileNavigator m_FileNavigator;
        /// <summary>
        /// Loader built from the parser; it supplies the runner lists for both grids and is left
        /// unchanged when a new file fails validation.
        /// </summary>
        private CaseFileLoader m_TestLoader;
        /// <summary>
        /// Path of the last file that passed validation; the watcher compares change events against
        /// it and the reload prompt shows and reloads it.
        /// </summary>
        private string m_TestcaseFile;

        /// <summary>
        /// Upper bound on the persisted recent-files list; SaveIntoRecentTestCaseList drops the
        /// oldest stored entries beyond this count.
        /// </summary>
        readonly int Max_Saved_TestFile_Count = 20;

        /// <summary>
        /// Master list of inspector items, each tagged with its CaseFileObject; the sort methods
        /// reorder it in place and rebuild the combo from it, and quick search and Locate in
        /// Inspector scan it.
        /// </summary>
        List<ImageComboItem> m_ListImageComboItem = new List<ImageComboItem>();

        /// <summary>
        /// One watcher is reused for every load; LoadTestcaseFile repoints its folder and file
        /// filter each time.
        /// </summary>
        FileSystemWatcher m_TestcaseFileWatchdog = new FileSystemWatcher();
        /// <summary>
        /// Collects results for one run: PerformTestCases begins it, RunCase adds each finished
        /// runner, and FinalizeTestStatus ends and prints it.
        /// </summary>
        TestReport m_TestReport = new TestReport();

        /// <summary>
        /// Text handed to the XML pane when nothing is selected in the inspector combo, so the pane
        /// shows only an XML declaration.
        /// </summary>
        string m_Xml_Header = @"<?xml version=""1.0"" encoding=""utf-8"" ?>";
        /// <summary>
        /// These binding lists are the grids' data sources, so clearing or adding to them updates
        /// the grids directly, and each row's DataBoundItem is one of these view items.
        /// </summary>
        BindingList<PerfCaseViewItem> m_ListPerfTestCaseVI = new BindingList<PerfCaseViewItem>();
        BindingList<UnitCaseViewItem> m_ListUnitTestCaseVI = new BindingList<UnitCaseViewItem>();

        /// <summary>
        /// The XML browser is created after InitializeComponent because CreateUIXmlBrowser adds it
        /// to panel_XmlSectionView, which the designer code builds; the timer stays off until a run
        /// starts.
        /// </summary>
        public FormTestConsole()
        {
            this.InitializeComponent();
            this.CreateUIXmlBrowser();

            this.timerTestElapsed.Enabled = false;
            // Automatic columns are turned off before the data sources are set, so only the
            // designer columns appear, bound to view item properties through their
            // DataPropertyName.
            this.perfTestsGrid.AutoGenerateColumns = false;
            this.unitTestsGrid.AutoGenerateColumns = false;

            this.perfTestsGrid.DataSource = m_ListPerfTestCaseVI;
            this.unitTestsGrid.DataSource = m_ListUnitTestCaseVI;
        }

        /// <summary>
        /// File to open when the form loads; FormTestConsole_Load loads it only when it is not null
        /// or empty.
        /// </summary>
        public string StartupTestcaseFile { get; set; }

        /// <summary>
        /// Scope run automatically once the startup file has loaded; None means the file is only
        /// loaded.
        /// </summary>
        public TestRunScope AutoRunScope { get; set; }

        /// <summary>
        /// Moves a file to the most recent position in both the persisted settings and the combo
        /// box. Settings keep the newest entry at the end (it is appended and trimming removes
        /// index 0), while the combo keeps the newest at index 0. An existing entry is removed
        /// first so each path appears once. Example: with 20 distinct paths stored, adding a new
        /// 21st removes the entry at index 0 and leaves 20.
        /// </summary>
        private void SaveIntoRecentTestCaseList(string testCaseFile)
        {
            if (Properties.Settings.Default.RecentTestCaseFiles.Contains(testCaseFile))
            {
                Properties.Settings.Default.RecentTestCaseFiles.Remove(testCaseFile);
            }
            Properties.Settings.Default.RecentTestCaseFiles.Add(testCaseFile);
            //clear overflow
            while (Properties.Settings.Default.RecentTestCaseFiles.Count > Max_Saved_TestFile_Count)
            {
                Properties.Settings.Default.RecentTestCaseFiles.RemoveAt(0);
            }
            // Settings are written to disk right after each successful load, not only when the
            // form closes.
            Properties.Settings.Default.Save();

            if (toolStripComboBoxTestcaseFile.Items.Contains(testCaseFile))
            {
                toolStripComboBoxTestcaseFile.Items.Remove(testCaseFile);
            }
            toolStripComboBoxTestcaseFile.Items.Insert(0, testCaseFile);
            toolStripComboBoxTestcaseFile.Text = testCaseFile;
        }

        /// <summary>
        /// Rebuilds the combo from settings, showing only files that still exist; missing paths
        /// stay in the settings and are just hidden. Inserting each at index 0 reverses the stored
        /// order, so the last stored path, the newest, ends up first and becomes the combo text.
        /// Example: stored [a, b, c] gives combo [c, b, a] with text c.
        /// </summary>
        private void LoadRecentTestCaseFiles()
        {
            this.toolStripComboBoxTestcaseFile.Items.Clear();

            foreach (string testCaseFile in Properties.Settings.Default.RecentTestCaseFiles)
            {
                if (System.IO.File.Exists(testCaseFile))
                {
                    this.toolStripComboBoxTestcaseFile.Items.Insert(0, testCaseFile);
                }
            }
            if (this.toolStripComboBoxTestcaseFile.Items.Count > 0)
            {
                this.toolStripComboBoxTestcaseFile.Text = this.toolStripComboBoxTestcaseFile.Items[0].ToString();
            }
        }

        /// <summary>
        /// Replaces the perf grid's rows with one view item per runner from the loader; each item
        /// gets the state and export-flag image lists for its image columns. m_TestLoader must be
        /// set, which ReloadTestcaseFile guarantees by calling this only after a successful load.
        /// </summary>
        private void LoadPerfTestCasesIntoGrid()
        {
            this.m_ListPerfTestCaseVI.Clear();

            List<PerfTestRunner> testRunners = m_TestLoader.LoadPerfCaseRunners();
            PerfCaseViewItem caseViewItem;
            foreach (PerfTestRunner runner in testRunners)
            {
                caseViewItem = new PerfCaseViewItem(testStateImages, exportFlagImageList, runner);
                m_ListPerfTestCaseVI.Add(caseViewItem);
            }
        }

        /// <summary>
        /// Same as the perf version but for unit test runners, which fill the unit grid with its
        /// Assertion and Diff columns.
        /// </summary>
        private void LoadUnitTestCasesIntoGrid()
        {
            this.m_ListUnitTestCaseVI.Clear();

            List<UnitTestRunner> testRunners = m_TestLoader.LoadUnitCaseRunners();
            UnitCaseViewItem caseViewItem;
            foreach (UnitTestRunner runner in testRunners)
            {
                caseViewItem = new UnitCaseViewItem(testStateImages, exportFlagImageList, runner);
                m_ListUnitTestCaseVI.Add(caseViewItem);
            }
        }

        /// <summary>
        /// Parses and validates the file; parse messages go to the output box through the notifier.
        /// On invalid XML it clears the parser and navigator and returns false, leaving
        /// m_TestcaseFile, the loader and the watcher on the previous file. On success it stores
        /// the path, builds a new loader, takes the navigator and repoints the watcher.
        /// </summary>
        private bool LoadTestcaseFile(string testcaseFile)
        {
            // Trace lines stamp the tick count at each step so load time can be measured in the
            // trace output.
            System.Diagnostics.Trace.WriteLine("step 2_1:" + DateTime.Now.Ticks);
            ICaseFileLoadedNotify caseLoadedNotify = new GuiCaseFileLoadedNotifier(this.outputRichTextBox);
            System.Diagnostics.Trace.WriteLine("step 2_2:" + DateTime.Now.Ticks);

            m_TestcaseParser = new CaseFileParser(caseLoadedNotify, testcaseFile);
            System.Diagnostics.Trace.WriteLine("step 2_3:" + DateTime.Now.Ticks);
            if (!m_TestcaseParser.XmlIsValid)
            {
                m_TestcaseParser = null;
                this.m_FileNavigator = null;
                return false;
            }
            m_TestcaseFile = testcaseFile;

            System.Diagnostics.Trace.WriteLine("step 2_4:" + DateTime.Now.Ticks);
            this.m_TestLoader = new CaseFileLoader(m_TestcaseParser);
            this.m_FileNavigator = m_TestcaseParser.FileNavigator;
            System.Diagnostics.Trace.WriteLine("step 2_5:" + DateTime.Now.Ticks);

            //FileSystemWatcher => Directory includes file
            m_TestcaseFileWatchdog.Path = Path.GetDirectoryName(m_TestcaseFile);
            m_TestcaseFileWatchdog.Filter = Path.GetFileName(m_TestcaseFile);
            // Raising is paused while the watcher is repointed; the handler is removed before it
            // is added so repeated loads keep exactly one subscription, since removing a handler
            // that is not attached does nothing.
            m_TestcaseFileWatchdog.EnableRaisingEvents = false;
            m_TestcaseFileWatchdog.Changed -= new FileSystemEventHandler(m_TestcaseFileWatchdog_Changed);
            m_TestcaseFileWatchdog.Changed += new FileSystemEventHandler(m_TestcaseFileWatchdog_Changed);
            m_TestcaseFileWatchdog.EnableRaisingEvents = true;
            return true;
        }

        /// <summary>
        /// Clears the pending-reload flag before asking, so either answer consumes the pending
        /// request; Yes reloads the same path through the full ReloadTestcaseFile sequence.
        /// </summary>
        private void ShowDialogToReloadFile()
        {
            string strWarning = "File '{0}' has been changed. Reload it or not?";
            string msg = string.Format(strWarning, m_TestcaseFile);
            m_NeedReloadTestCaseFile = false;
            DialogResult result = MessageBox.Show(msg, "GUI Runer Info",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                ReloadTestcaseFile(m_TestcaseFile);
            }
        }

        /// <summary>
        /// Runs on a watcher thread, not the UI thread. It ignores events without a name, for other
        /// files (full paths compared case-insensitively) or of other change types. For a real
        /// change it always sets the flag; during a run the prompt is left to FinalizeTestStatus,
        /// otherwise Invoke moves the prompt onto the UI thread because the message box and reload
        /// touch controls.
        /// </summary>
        private void m_TestcaseFileWatchdog_Changed(object sender, FileSystemEventArgs e)
        {
            if (string.IsNullOrEmpty(e.Name))
            {
                return;
            }
            if (!string.Equals(e.FullPath, this.m_TestcaseFile, StringComparison.OrdinalIgnoreCase))
            {
                return;
            }
            if (e.ChangeType == WatcherChangeTypes.Changed)
            {
                m_NeedReloadTestCaseFile = true;
                if (!BravaNor.Framework.TestEngine.RuntimeInfo.GetInstance().TestInProcess)
                {
                    this.Invoke(new Action(ShowDialogToReloadFile));
                }
            }
        }

        /// <summary>
        /// Fills the inspector combo and the master list from the objects the parser exposes, in
        /// loader order; each item's image index is the object's type cast to int, so the order of
        /// CaseFileObjectType values must match the icon order in caseFileObjectImageList. With no
        /// parser it returns without clearing anything.
        /// </summary>
        private void LoadObjectInspectorItems2()
        {
            if (m_TestcaseParser == null)
            {
                return;
            }
            this.objectInpectorComboBox2.Items.Clear();
            m_ListImageComboItem.Clear();

            BravaNor.GuiRunner.ViewItems.CaseFileObjectLoader loader = null;
            loader = new BravaNor.GuiRunner.ViewItems.CaseFileObjectLoader(m_TestcaseParser);

            ImageComboItem item;
            foreach (BravaNor.GuiRunner.ViewItems.CaseFileObject obj in loader.ListCaseFileObject)
            {
                item = new ImageComboItem(obj.Name, (int)(obj.Type));
                item.Tag = obj;
                this.objectInpectorComboBox2.Items.Add(item);
                m_ListImageComboItem.Add(item);
            }
        }

        /// <summary>
        /// Clears only the combo; the master list is cleared and refilled by
        /// LoadObjectInspectorItems2.
        /// </summary>
        private void ClearObjectInspectorItems()
        {
            this.objectInpectorComboBox2.Items.Clear();
        }

        /// <summary>
        /// Set by the watcher when the loaded file changes; FinalizeTestStatus checks it after a
        /// run and ShowDialogToReloadFile clears it.
        /// </summary>
        bool m_NeedReloadTestCaseFile;

        /// <summary>
        /// Full reload sequence. FinalizeTestStatus(false) first resets the run state, sets the
        /// status text to Ready and both tab icons to index 0. The grids and inspector are emptied
        /// before parsing, so a file that fails validation leaves them empty and returns false. The
        /// recent list, inspector and grids are refilled only after a successful parse.
        /// </summary>
        private bool ReloadTestcaseFile(string testcaseFile)
        {
            this.FinalizeTestStatus(false);

            System.Diagnostics.Trace.WriteLine("step 0:" + DateTime.Now.Ticks);
            m_ListPerfTestCaseVI.Clear();
            m_ListUnitTestCaseVI.Clear();
            // Deselecting before the items are cleared lets SelectedIndexChanged show the empty
            // header in the XML pane when a navigator is still set.
            this.objectInpectorComboBox2.SelectedIndex = -1;
            ClearObjectInspectorItems();

            System.Diagnostics.Trace.WriteLine("step 1:" + DateTime.Now.Ticks);
            System.Diagnostics.Trace.WriteLine("step 2:" + DateTime.Now.Ticks);
            bool isSuccess = LoadTestcaseFile(testcaseFile);
            if (!isSuccess)
            {
                return false;
            }

            System.Diagnostics.Trace.WriteLine("step 3:" + DateTime.Now.Ticks);
            SaveIntoRecentTestCaseList(testcaseFile);

            LoadObjectInspectorItems2();

            System.Diagnostics.Trace.WriteLine("step 4:" + DateTime.Now.Ticks);
            // Both grids are always reloaded; only the order differs, with the grid on the
            // selected tab loaded second.
            if (this.testGridTabControl.SelectedTab == perfGridTabPage)
            {
                System.Diagnostics.Trace.WriteLine("step 4_1:" + DateTime.Now.Ticks);
                LoadUnitTestCasesIntoGrid();
                System.Diagnostics.Trace.WriteLine("step 4_1_2:" + DateTime.Now.Ticks);
                LoadPerfTestCasesIntoGrid();
            }
            else
            {
                System.Diagnostics.Trace.WriteLine("step 4_2:" + DateTime.Now.Ticks);
                LoadPerfTestCasesIntoGrid();
                System.Diagnostics.Trace.WriteLine("step 4_2_2:" + DateTime.Now.Ticks);
                LoadUnitTestCasesIntoGrid();
            }
            return true;
        }

        /// <summary>
        /// Opens the result dialog for the current row when the perf grid's Detail button column is
        /// clicked; index 7 is the eighth column added in the designer (Column7). Clicks are
        /// ignored during a run and when there is no current row.
        /// </summary>
        private void perfTestsGrid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (BravaNor.Framework.TestEngine.RuntimeInfo.GetInstance().TestInProcess)
            {
                return;
            }
            if (perfTestsGrid.CurrentRow == null)
            {
                return;
            }
            PerfCaseViewItem caseViewItem = (PerfCaseViewItem)perfTestsGrid.CurrentRow.DataBoundItem;
            if (caseViewItem == null)
            {
                return;
            }
            //Detail Button Clicked
            if (e.ColumnIndex == 7)
            {
                using (FormTestResult dlgTestResult = new FormTestResult())
                {
                    dlgTestResult.TestRunner = caseViewItem.TestRunner;
                    dlgTestResult.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Handles the unit grid's two button columns by designer order: index 5 is Detail, which
        /// opens the result dialog, and index 6 is Diff, which opens the diff dialog. Ignored
        /// during a run and when there is no current row.
        /// </summary>
        private void unitTestsGrid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (BravaNor.Framework.TestEngine.RuntimeInfo.GetInstance().TestInProcess)
            {
                return;
            }
            if (unitTestsGrid.CurrentRow == null)
            {
                return;
            }
            UnitCaseViewItem caseViewItem = (UnitCaseViewItem)unitTestsGrid.CurrentRow.DataBoundItem;
            if (caseViewItem == null)
            {
                return;
            }
            //Detail Button Clicked
            if (e.ColumnIndex == 5)
            {
                using (FormTestResult dlgTestResult = new FormTestResult())
                {
                    dlgTestResult.TestRunner = caseViewItem.TestRunner;
                    dlgTestResult.ShowDialog();
                }
            }
            //Diff Button Clicked
            else if (e.ColumnIndex == 6)
            {
                ShowDiff(caseViewItem.TestRunner);
            }
        }

        /// <summary>
        /// Refuses to show a diff until the case has a result, prompting the user to run or export
        /// first. The diff dialog gets a notifier bound to the output box and unit grid with the
        /// same false flag that CollectUnitTestRunnersParam uses.
        /// </summary>
        private void ShowDiff(UnitTestRunner unitTestRunner)
        {
            if (unitTestRunner == null)
            {
                return;
            }
            if (unitTestRunner.CaseExecuteResult.TestState == CaseTestState.NotRunYet)
            {
                MessageBox.Show("Please run or export first.", "Info",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            using (FormDiff dlgDiff = new FormDiff())
            {
                ITestCaseStatusNotify notify = new GuiTestStatusNotifier(this.outputRichTextBox,
                    this.unitTestsGrid, false);
                dlgDiff.TestStatusNotify = notify;
                dlgDiff.UnitTestRunner = unitTestRunner;
                dlgDiff.ShowDialog();
            }
        }

        /// <summary>
        /// Two objects match when both name and type are equal, so the fresh objects built in the
        /// CellEnter handlers can match the tags held by combo items; null on either side never
        /// matches.
        /// </summary>
        private bool IsSameCaseFileObject(CaseFileObject item1, CaseFileObject item2)
        {
            if (item1 == null || item2 == null)
            {
                return false;
            }
            if (item1.Name == item2.Name &&
                item1.Type == item2.Type)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Selects the inspector item matching the given object. It returns early when the current
        /// selection already matches, so moving between cells of the same row does not reselect;
        /// otherwise it scans the combo items and selects the first match. With no match the
        /// selection is left as it was.
        /// </summary>
        private void SetActiveItemForInspectorCombobox2(CaseFileObject selectedItem)
        {
            if (selectedItem == null)
            {
                return;
            }
            if (this.objectInpectorComboBox2.SelectedItem != null)
            {
                ImageComboItem curItem = (ImageComboItem)this.objectInpectorComboBox2.SelectedItem;
                if (IsSameCaseFileObject(selectedItem, (CaseFileObject)(curItem.Tag)))
                {
                    return;
                }
            }
            ImageComboItem foundItem = null;
            foreach (ImageComboItem item in this.objectInpectorComboBox2.Items)
            {
                if (IsSameCaseFileObject((CaseFileObject)(item.Tag), selectedItem))
                {
                    foundItem = item;
                    break;
                }
            }
            if (foundItem != null)
            {
                this.objectInpectorComboBox2.SelectedItem = foundItem;
            }
        }

        /// <summary>
        /// Keeps the inspector in step with the unit grid: entering any cell builds a lookup object
        /// from the row's case name with type UnitTest and selects its inspector entry, which in
        /// turn shows its XML.
        /// </summary>
        private void unitTestsGrid_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            UnitCaseViewItem caseViewItem = (UnitCaseViewItem)unitTestsGrid.CurrentRow.DataBoundItem;
            if (caseViewItem == null)
            {
                return;
            }
            CaseFileObject newItem = new CaseFileObject();
            newItem.Name = caseViewItem.CaseName;
            newItem.Type = CaseFileObjectType.UnitTest;
            System.Diagnostics.Trace.WriteLine("webBrowser nav:step 1:" + DateTime.Now.Ticks);
            SetActiveItemForInspectorCombobox2(newItem);
            System.Diagnostics.Trace.WriteLine("webBrowser nav:step 4:" + DateTime.Now.Ticks);
        }

        /// <summary>
        /// Perf grid counterpart of unitTestsGrid_CellEnter, matching by case name with type
        /// PerfTest.
        /// </summary>
        private void perfTestsGrid_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            PerfCaseViewItem caseViewItem = (PerfCaseViewItem)perfTestsGrid.CurrentRow.DataBoundItem;
            if (caseViewItem == null)
            {
                return;
            }
            CaseFileObject newItem = new CaseFileObject();
            newItem.Name = caseViewItem.CaseName;
            newItem.Type = CaseFileObjectType.PerfTest;

            SetActiveItemForInspectorCombobox2(newItem);
        }

        /// <summary>
        /// Stop only raises the shared Interrupted flag; it does not end the background delegate
        /// itself, and FinalizeTestStatus clears the flag once the run ends.
        /// </summary>
        private void stopToolStripButton_Click(object sender, EventArgs e)
        {
            if (BravaNor.Framework.TestEngine.RuntimeInfo.GetInstance().TestInProcess)
            {
                BravaNor.Framework.TestEngine.RuntimeInfo.GetInstance().Interrupted = true;
            }
        }

        /// <summary>
        /// Like the other modal commands, the About box is not opened while a test is running.
        /// </summary>
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (BravaNor.Framework.TestEngine.RuntimeInfo.GetInstance().TestInProcess)
            {
                return;
            }
            using (FormAboutBox aboutBox = new FormAboutBox())
            {
                aboutBox.ShowDialog();
            }
        }

        /// <summary>
        /// Opens the online tutorial through ProcessLauncher using the address held by VendorInfo;
        /// this is allowed during a run.
        /// </summary>
        private void helpDocumentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ProcessLauncher.CallWindowsApp(VendorInfo.OfficialOnlineTutorialUrl, false);
        }

        /// <summary>
        /// Opens the vendor website through ProcessLauncher; allowed during a run.
        /// </summary>
        private void officialWebsiteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ProcessLauncher.CallWindowsApp(VendorInfo.OfficialWebsite, false);
        }

        /// <summary>
        /// Starts the dialog in the folder of the combo's current text. GetDirectoryName throws on
        /// illegal path characters, and the empty catch lets the dialog open with its previous
        /// folder instead. FileName is emptied so no earlier choice is preselected.
        /// </summary>
        private void openCaseFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (BravaNor.Framework.TestEngine.RuntimeInfo.GetInstance().TestInProcess)
            {
                return;
            }
            try
            {
                this.openTestFileDialog.InitialDirectory = Path.GetDirectoryName(this.toolStripComboBoxTestcaseFile.Text);
            }
            catch
            {
            }
            this.openTestFileDialog.Title = "Open one test case file";
            this.openTestFileDialog.FileName = string.Empty;
            if (DialogResult.OK == this.openTestFileDialog.ShowDialog())
            {
                this.toolStripComboBoxTestcaseFile.Text = this.openTestFileDialog.FileName;
                ReloadTestcaseFile(this.openTestFileDialog.FileName);
            }
        }

        /// <summary>
        /// Loads whatever path is typed or chosen in the combo; the Ctrl+L menu item shares this
        /// handler. Blocked during a run.
        /// </summary>
        private void loadFileToolStripButton_Click(object sender, EventArgs e)
        {
            if (BravaNor.Framework.TestEngine.RuntimeInfo.GetInstance().TestInProcess)
            {
                return;
            }
            string testcaseFile = this.toolStripComboBoxTestcaseFile.Text;
            ReloadTestcaseFile(testcaseFile);
        }

        private void objectInpectorComboBox_MouseWheel(object sender, MouseEventArgs e)
        {
            ((HandledMouseEventArgs)(e)).Handled = true;
        }

        /// <summary>
        /// Marking the wheel event handled stops the wheel from stepping through the items, which
        /// would otherwise change the selection and redraw the XML pane on each notch.
        /// </summary>
        private void objectInpectorComboBox2_MouseWheel(object sender, MouseEventArgs e)
        {
            ((HandledMouseEventArgs)(e)).Handled = true;
        }

        /// <summary>
        /// Accepts only file drops, shown with the Copy cursor; any other data gets None so the
        /// drop is refused.
        /// </summary>
        private void FormTestConsole_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Loads the first dropped path through the combo text; any further dropped files are
        /// ignored. Drops are ignored during a run.
        /// </summary>
        private void FormTestConsole_DragDrop(object sender, DragEventArgs e)
        {
            if (BravaNor.Framework.TestEngine.RuntimeInfo.GetInstance().TestInProcess)
            {
                return;
            }
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                string[] paths = (string[])e.Data.GetData(DataFormats.FileDrop);
                this.toolStripComboBoxTestcaseFile.Text = paths[0];
                string testcaseFile = this.toolStripComboBoxTestcaseFile.Text;
                this.ReloadTestcaseFile(testcaseFile);
            }
        }

        private void FormTestConsole_Load(object sender, EventArgs e)
        {
            // This puts the buttons and status into their idle state before any file is loaded.
            // The startup file is run with AutoRunScope only if it loaded and a scope was given.
            this.FinalizeTestStatus(false);
            this.LoadRecentTestCaseFiles();
            if (!string.IsNullOrEmpty(this.StartupTestcaseFile))
            {
                this.toolStripComboBoxTestcaseFile.Text = this.StartupTestcaseFile;
                string testCaseFile = this.toolStripComboBoxTestcaseFile.Text;
                bool isReloadSucceeded = this.ReloadTestcaseFile(testCaseFile);
                // RunCaseFileWithLog goes through ExecuteTests and starts the cases
                // asynchronously, so Load returns while the run continues.
                if (isReloadSucceeded && AutoRunScope != TestRunScope.None)
                {
                    RunCaseFileWithLog(AutoRunScope);
                }
            }
        }

        /// <summary>
        /// Hands the path to ProcessLauncher.CallWindowsApp, but only when the file exists.
        /// </summary>
        private void OpenFilebyIEToolStripButton_Click(object sender, EventArgs e)
        {
            string testcaseFile = this.toolStripComboBoxTestcaseFile.Text;
            if (System.IO.File.Exists(testcaseFile))
            {
                ProcessLauncher.CallWindowsApp(testcaseFile, false);
            }
        }

        /// <summary>
        /// Opens the selected file in notepad through ProcessLauncher, only when the file exists.
        /// </summary>
        private void toolStripButtonOpenByNotepad_Click(object sender, EventArgs e)
        {
            string testcaseFile = this.toolStripComboBoxTestcaseFile.Text;
            if (System.IO.File.Exists(testcaseFile))
            {
                ProcessLauncher.OpenFileByApp("notepad", testcaseFile, false);
            }
        }

        /// <summary>
        /// Opens the selected file with its associated application, only when the file exists.
        /// </summary>
        private void toolStripButtonOpenByOS_Click(object sender, EventArgs e)
        {
            string testcaseFile = this.toolStripComboBoxTestcaseFile.Text;
            if (System.IO.File.Exists(testcaseFile))
            {
                ProcessLauncher.OpenFileByOS(testcaseFile, false);
            }
        }

        /// <summary>
        /// Exit is ignored during a run; FormTestConsole_FormClosing also cancels any other close
        /// while TestInProcess is set.
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (BravaNor.Framework.TestEngine.RuntimeInfo.GetInstance().TestInProcess)
            {
                return;
            }
            this.Close();
        }

        /// <summary>
        /// Shows the XML of the selected inspector object. Each object type maps to one navigator
        /// lookup; global settings, the declaration roots and the whole file take no name. A null
        /// selection shows the header-only text, and an unknown type yields nothing.
        /// </summary>
        private void objectInpectorComboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_FileNavigator == null)
            {
                return;
            }
            if (this.objectInpectorComboBox2.SelectedItem == null)
            {
                this.m_XmlSectionWebBrowser2.Navigate(m_Xml_Header);
                return;
            }
            ImageComboItem comboItem = (ImageComboItem)this.objectInpectorComboBox2.SelectedItem;
            CaseFileObject selectedCaseItem = (CaseFileObject)comboItem.Tag;
            string name = selectedCaseItem.Name;
            XElement xelem;
            string htmlText = string.Empty;
            switch (selectedCaseItem.Type)
            {
                case CaseFileObjectType.DbConnection:
                    xelem = m_FileNavigator.SelectDbConn(name);
                    break;
                case CaseFileObjectType.PerfTest:
                    xelem = m_FileNavigator.SelectPerfTestCase(name);
                    break;
                case CaseFileObjectType.UnitTest:
                    xelem = m_FileNavigator.SelectUnitTestCase(name);
                    break;
                // A statement name can belong to either a SQL or a procedure declaration, so the
                // SQL lookup is tried first and the procedure lookup only when it finds nothing.
                case CaseFileObjectType.Statement://either Sql or Proc
                    xelem = m_FileNavigator.SelectSqlDeclaration(name);
                    if (xelem == null) xelem = m_FileNavigator.SelectProcedureDeclaration(name);
                    break;
                case CaseFileObjectType.GlabalSetting:
                    xelem = m_FileNavigator.SelectGlobalSetting();
                    break;
                case CaseFileObjectType.ProcDeclarations:
                    xelem = m_FileNavigator.SelectProcDeclsRoot();
                    break;
                case CaseFileObjectType.SqlDeclarations:
                    xelem = m_FileNavigator.SelectSqlDeclsRoot();
                    break;
                case CaseFileObjectType.EntireFile:
                    xelem = m_FileNavigator.SelectRootElement();
                    break;
                default:
                    xelem = null;
                    break;
            }
            // When no element is found the text is empty and Navigate is skipped, so the pane
            // keeps its previous content.
            htmlText = xelem == null ? string.Empty : xelem.ToString();
            if (!string.IsNullOrEmpty(htmlText))
            {
                this.m_XmlSectionWebBrowser2.Navigate(htmlText);
            }
        }

        /// <summary>
        /// The options dialog is opened modally and not at all during a run.
        /// </summary>
        private void optionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (BravaNor.Framework.TestEngine.RuntimeInfo.GetInstance().TestInProcess)
            {
                return;
            }
            using (FormOptions dlgOptions = new FormOptions())
            {
                dlgOptions.ShowDialog();
            }
        }

        /// <summary>
        /// Seconds counter for the status bar: reset in InitializeTestStatus and increased once per
        /// timer tick.
        /// </summary>
        private int m_ElapsedSeconds = 0;

        /// <summary>
        /// Counts ticks of the 1000 ms timer rather than measuring wall time. Example: after three
        /// ticks the label reads "Elapsed time: 3".
        /// </summary>
        private void timerTestElapsed_Tick(object sender, EventArgs e)
        {
            this.m_ElapsedSeconds++;
            this.elapsedTimeToolStripStatusLabel.Text = "Elapsed time: " + this.m_ElapsedSeconds.ToString();
        }

        /// <summary>
        /// Enables every run and export command together and sets both stop items to the opposite,
        /// so stop is usable only while commands are disabled during a run. Open and load commands
        /// are not touched here; their handlers check TestInProcess instead.
        /// </summary>
        private void EnableToolButtons(bool enabled)
        {
            this.runToolStripButton.Enabled = enabled;
            this.runSelectedToolStripMenuItem.Enabled = enabled;
            this.runGridToolStripButton.Enabled = enabled;
            this.runGridToolStripMenuItem.Enabled = enabled;
            this.exportToolStripSplitButton.Enabled = enabled;
            this.exportToolStripMenuItem.Enabled = enabled;
            this.freshExport2ToolStripMenuItem.Enabled = enabled;
            this.freshExportToolStripMenuItem.Enabled = enabled;
            this.freshExportGrid2ToolStripMenuItem.Enabled = enabled;
            this.freshExportGridToolStripMenuItem.Enabled = enabled;
            this.exportGridToolStripSplitButton.Enabled = enabled;
            this.exportGridToolStripMenuItem.Enabled = enabled;
            this.runCaseFileToolStripButton.Enabled = enabled;
            this.runCaseFiletoolStripMenuItem2.Enabled = enabled;

            this.stopToolStripButton.Enabled = !enabled;
            this.stopToolStripMenuItem.Enabled = !enabled;
        }

        /// <summary>
        /// Marks the start of a run on the UI thread before any work begins: clears Interrupted,
        /// sets TestInProcess, restarts the elapsed counter and timer, shows the progress
        /// indicator, disables commands and resets every row in both grids to NotRunYet. Setting
        /// TestInProcess here is what makes ExecuteTests and the other guarded handlers refuse a
        /// second run.
        /// </summary>
        private void InitializeTestStatus()
        {
            BravaNor.Framework.TestEngine.RuntimeInfo.GetInstance().Interrupted = false;
            BravaNor.Framework.TestEngine.RuntimeInfo.GetInstance().TestInProcess = true;
            this.m_ElapsedSeconds = 0;
            this.timerTestElapsed.Enabled = true;
            this.progressbarToolStripDropDownButton.Visible = true;
            this.processBarStatusStrip.Visible = true;
            this.EnableToolButtons(false);

            // Every row is bound to a view item because the grids do not allow user-added rows.
            foreach (DataGridViewRow gridRow in unitTestsGrid.Rows)
            {
                UnitCaseViewItem curProgressItem = (UnitCaseViewItem)gridRow.DataBoundItem;
                curProgressItem.State = CaseTestState.NotRunYet;
            }
            foreach (DataGridViewRow gridRow in perfTestsGrid.Rows)
            {
                PerfCaseViewItem curProgressItem = (PerfCaseViewItem)gridRow.DataBoundItem;
                curProgressItem.State = CaseTestState.NotRunYet;
            }
        }

        /// <summary>
        /// Ends or resets a run. When called from the background callback, InvokeRequired is true
        /// and it re-enters itself on the UI thread through a blocking Invoke. With false (load and
        /// reload) it sets the status text to Ready and both tab icons to index 0. With true it
        /// ends the report, prints it to the output box, sets tab icons from the overall states and
        /// then shows any reload prompt that was deferred during the run.
        /// </summary>
        private void FinalizeTestStatus(bool testFinished)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<bool>(FinalizeTestStatus), new object[] { testFinished });
                return;
            }
            BravaNor.Framework.TestEngine.RuntimeInfo.GetInstance().Interrupted = false;
            BravaNor.Framework.TestEngine.RuntimeInfo.GetInstance().TestInProcess = false;
            this.EnableToolButtons(true);
            this.timerTestElapsed.Enabled = false;
            // Only the progress button is hidden; its status strip stays visible, and after a
            // finished run the elapsed label keeps its last count.
            this.progressbarToolStripDropDownButton.Visible = false;
            if (!testFinished)
            {
                this.elapsedTimeToolStripStatusLabel.Text = "Ready";
                this.perfGridTabPage.ImageIndex = 0;
                this.unitGridTabPage.ImageIndex = 0;
            }
            if (testFinished)
            {
                this.m_TestReport.EndReport();
                ITestReportNotify notify = new GuiTestReportNotifier(this.outputRichTextBox);
                notify.UpdateStatus(m_TestReport);

                // The overall state enum is cast straight to an index in testStateImages, the tab
                // control's image list.
                perfGridTabPage.ImageIndex = (int)this.m_TestReport.GetPerfTestsOverallTestState();
                unitGridTabPage.ImageIndex = (int)this.m_TestReport.GetUnitTestsOverallTestState();

                if (m_NeedReloadTestCaseFile)
                {
                    ShowDialogToReloadFile();
                }
            }
        }

        /// <summary>
        /// Runs only the current row of the grid on the visible tab. With no current row the list
        /// is empty, yet PerformTestCases still runs and FinalizeTestStatus(true) prints an empty
        /// report.
        /// </summary>
        private void RunCurrentCase(CaseRunDirective runDirective)
        {
            List<TestRunnerParam> listParam;
            List<DataGridViewRow> listRows = new List<DataGridViewRow>();
            if (this.testGridTabControl.SelectedTab == perfGridTabPage)
            {
                if (perfTestsGrid.CurrentRow != null)
                {
                    listRows.Add(perfTestsGrid.CurrentRow);
                }
                listParam = CollectPerfTestRunnersParam(listRows, runDirective);
            }
            else
            {
                if (this.unitTestsGrid.CurrentRow != null)
                {
                    listRows.Add(unitTestsGrid.CurrentRow);
                }
                listParam = CollectUnitTestRunnersParam(listRows, runDirective);
            }
            PerformTestCases(listParam);
        }

        /// <summary>
        /// Runs every row of the grids chosen by scope: UnitRunScope takes the unit grid,
        /// PerfRunScope the perf grid, AllCases both, and any other scope gives an empty list. Unit
        /// cases always come before perf cases. Example: AllCases with 3 unit rows and 2 perf rows
        /// yields 5 parameters, the 3 unit ones first.
        /// </summary>
        private void RunAllCasesInTestFile(CaseRunDirective runDirective, TestRunScope runScope)
        {
            List<TestRunnerParam> listParam = new List<TestRunnerParam>();
            List<TestRunnerParam> listUnitParam = null;
            List<TestRunnerParam> listPerfParam = null;

            List<DataGridViewRow> listRows = new List<DataGridViewRow>();
            if (runScope == TestRunScope.UnitRunScope || runScope == TestRunScope.AllCases)
            {
                // One row list is reused for both grids, so it is cleared before each fill.
                listRows.Clear();
                foreach (DataGridViewRow row in unitTestsGrid.Rows)
                {
                    listRows.Add(row);
                }
                listUnitParam = CollectUnitTestRunnersParam(listRows, runDirective);
            }
            if (runScope == TestRunScope.PerfRunScope || runScope == TestRunScope.AllCases)
            {
                listRows.Clear();
                foreach (DataGridViewRow row in perfTestsGrid.Rows)
                {
                    listRows.Add(row);
                }
                listPerfParam = CollectPerfTestRunnersParam(listRows, runDirective);
            }
            if (listUnitParam != null)
            {
                foreach (TestRunnerParam param in listUnitParam)
                {
                    listParam.Add(param);
                }
            }
            if (listPerfParam != null)
            {
                foreach (TestRunnerParam param in listPerfParam)
                {
                    listParam.Add(param);
                }
            }
            PerformTestCases(listParam);
        }

        /// <summary>
        /// One unit of work for the background loop: the runner to execute, whether it is a normal
        /// or export run, and the notifier that reports to the output box and grid.
        /// </summary>
        private class TestRunnerParam
        {
            public CaseRunType RunType { get; set; }
            public ITestCaseStatusNotify StatusNotifier { get; set; }
            public TestRunnerBase TestRunner { get; set; }
        }

        /// <summary>
        /// Builds one clipboard line per perf row in the form "CaseName=x, TestState=y,
        /// ExecutionTime=..., FetchTime=..., TotalTime=...", using the view item's current values.
        /// </summary>
        private List<string> GetPerfCasesBriefInfo(List<DataGridViewRow> listRows)
        {
            List<string> listBrief = new List<string>();
            PerfCaseViewItem caseViewItem;
            StringBuilder briefLine;
            foreach (DataGridViewRow row in listRows)
            {
                caseViewItem = (PerfCaseViewItem)row.DataBoundItem;
                briefLine = new StringBuilder();
                briefLine.Append("CaseName=").Append(caseViewItem.CaseName).Append(", ");
                briefLine.Append("TestState=").Append(caseViewItem.State).Append(", ");
                briefLine.Append("ExecutionTime=").Append(caseViewItem.ExecutionTime).Append(", ");
                briefLine.Append("FetchTime=").Append(caseViewItem.FetchTime).Append(", ");
                briefLine.Append("TotalTime=").Append(caseViewItem.TotalTime);
                listBrief.Add(briefLine.ToString());
            }
            return listBrief;
        }

        /// <summary>
        /// Unit counterpart of GetPerfCasesBriefInfo; each line holds case name, state and
        /// assertion text.
        /// </summary>
        private List<string> GetUnitCasesBriefInfo(List<DataGridViewRow> listRows)
        {
            List<string> listBrief = new List<string>();
            UnitCaseViewItem caseViewItem;
            StringBuilder briefLine;
            foreach (DataGridViewRow row in listRows)
            {
                caseViewItem = (UnitCaseViewItem)row.DataBoundItem;
                briefLine = new StringBuilder();
                briefLine.Append("CaseName=").Append(caseViewItem.CaseName).Append(", ");
                briefLine.Append("TestState=").Append(caseViewItem.State).Append(", ");
                briefLine.Append("Assertion=").Append(caseViewItem.AssertionText);
                listBrief.Add(briefLine.ToString());
            }
            return listBrief;
        }

        /// <summary>
        /// Wraps each perf row's runner with one notifier shared by all rows, bound to the perf
        /// grid with a true flag. An export directive gives ExportedRun, otherwise Normal; only the
        /// unit version copies ForceRunBeforeExport onto its runners.
        /// </summary>
        private List<TestRunnerParam> CollectPerfTestRunnersParam(List<DataGridViewRow> listRows, CaseRunDirective runDirective)
        {
            bool willBeExported = runDirective.WillExportData;
            ITestCaseStatusNotify caseStatusNotify = new GuiTestStatusNotifier(this.outputRichTextBox,
                this.perfTestsGrid, true);

            List<TestRunnerParam> listParam = new List<TestRunnerParam>();
            CaseRunType runType;
            PerfCaseViewItem caseViewItem;
            TestRunnerParam param;
            foreach (DataGridViewRow row in listRows)
            {
                if (willBeExported)
                {
                    runType = CaseRunType.ExportedRun;
                }
                else
                {
                    runType = CaseRunType.Normal;
                }
                caseViewItem = (PerfCaseViewItem)row.DataBoundItem;
                param = new TestRunnerParam()
                {
                    RunType = runType,
                    StatusNotifier = caseStatusNotify,
                    TestRunner = caseViewItem.TestRunner
                };
                listParam.Add(param);
            }
            return listParam;
        }

        /// <summary>
        /// Wraps each unit row's runner with one shared notifier bound to the unit grid. When
        /// exporting it copies ForceRunBeforeExport onto the runner itself, so the setting stays on
        /// that runner; a normal run leaves the runner's earlier value unchanged.
        /// </summary>
        private List<TestRunnerParam> CollectUnitTestRunnersParam(List<DataGridViewRow> listRows, CaseRunDirective runDirective)
        {
            bool willBeExported = runDirective.WillExportData;
            bool forceRunBeforeExport = runDirective.ForceRunBeforeExport;
            ITestCaseStatusNotify caseStatusNotify = new GuiTestStatusNotifier(this.outputRichTextBox,
                this.unitTestsGrid, false);

            List<TestRunnerParam> listParam = new List<TestRunnerParam>();
            CaseRunType runType;
            UnitCaseViewItem caseViewItem;
            TestRunnerParam param;
            foreach (DataGridViewRow row in listRows)
            {
                caseViewItem = (UnitCaseViewItem)row.DataBoundItem;
                if (willBeExported)
                {
                    caseViewItem.TestRunner.ForceRunBeforeExport = forceRunBeforeExport;
                    runType = CaseRunType.ExportedRun;
                }
                else
                {
                    runType = CaseRunType.Normal;
                }

                param = new TestRunnerParam()
                {
                    RunType = runType,
                    StatusNotifier = caseStatusNotify,
                    TestRunner = caseViewItem.TestRunner
                };
                listParam.Add(param);
            }
            return listParam;
        }

        /// <summary>
        /// Begins the report on the UI thread, then runs the cases one after another, in list
        /// order, through the delegate's BeginInvoke on a thread pool thread. The completion
        /// callback also runs off the UI thread; EndInvoke passes on any exception from the loop
        /// before FinalizeTestStatus(true) is called.
        /// </summary>
        private void PerformTestCases(List<TestRunnerParam> listParam)
        {
            m_TestReport.BeginReport();

            Action act = () =>
            {
                foreach (TestRunnerParam param in listParam)
                {
                    this.RunCase(param);
                }
            };
            act.BeginInvoke((r) =>
            {
                act.EndInvoke(r);
                FinalizeTestStatus(true);
            }, act);
        }

        /// <summary>
        /// Runs one case to completion on the background thread, then adds the runner to the shared
        /// report; the object parameter is cast back to TestRunnerParam.
        /// </summary>
        private void RunCase(object obj)
        {
            TestRunnerParam param = (TestRunnerParam)obj;
            param.TestRunner.Run(param.RunType, param.StatusNotifier);
            m_TestReport.EndTestCase(param.TestRunner);
        }

        /// <summary>
        /// Gate for every run and export command: it does nothing during a run, otherwise marks the
        /// run as started on the UI thread before the action collects parameters and starts the
        /// background work.
        /// </summary>
        private void ExecuteTests(Action action)
        {
            if (BravaNor.Framework.TestEngine.RuntimeInfo.GetInstance().TestInProcess)
            {
                return;
            }
            this.InitializeTestStatus();
            if (action != null)
            {
                action();
            }
        }

        /// <summary>
        /// Plain run of the current case without export. ForceRunBeforeExport is true but has no
        /// effect here because the unit collector only applies it when exporting. F10, the Run
        /// selected button and menu items, and double-clicks on either grid all come through here.
        /// </summary>
        private void InvokeRunCurrentCase()
        {
            this.ExecuteTests(() =>
            {
                CaseRunDirective runDirective = new CaseRunDirective();
                runDirective.WillExportData = false;
                runDirective.ForceRunBeforeExport = true;
                this.RunCurrentCase(runDirective);
            });
        }

        private void runToolStripButton_Click(object sender, EventArgs e)
        {
            InvokeRunCurrentCase();
        }

        /// <summary>
        /// Copies the current row's brief line from the visible grid; with no current row the list
        /// is empty and an empty string is copied.
        /// </summary>
        private void copyCaseToClipboardMenuItem_Click(object sender, EventArgs e)
        {
            List<string> briefs;
            List<DataGridViewRow> listRows = new List<DataGridViewRow>();
            if (this.testGridTabControl.SelectedTab == perfGridTabPage)
            {
                if (perfTestsGrid.CurrentRow != null)
                {
                    listRows.Add(perfTestsGrid.CurrentRow);
                }
                briefs = GetPerfCasesBriefInfo(listRows);
            }
            else
            {
                if (this.unitTestsGrid.CurrentRow != null)
                {
                    listRows.Add(unitTestsGrid.CurrentRow);
                }
                briefs = GetUnitCasesBriefInfo(listRows);
            }
            CopyCasesBriefToClipboard(briefs);
        }

        /// <summary>
        /// Joins the briefs one per line and puts them on the clipboard with copy set to true so
        /// the text stays after the application exits. The clipboard can be held by another process
        /// and throw; the error is shown with a hint to retry instead of being passed on.
        /// </summary>
        private void CopyCasesBriefToClipboard(List<string> listBrief)
        {
            if (listBrief == null)
            {
                return;
            }
            StringBuilder sb = new StringBuilder();
            foreach (string brief in listBrief)
            {
                sb.AppendLine(brief);
            }
            try
            {
                System.Windows.Forms.Clipboard.SetDataObject(sb.ToString(), true);
            }
            catch (Exception error)
            {
                string errorMsg = error.Message + Environment.NewLine + "Please try later. ";
                System.Windows.Forms.MessageBox.Show(errorMsg, "Exception",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Copies brief lines for every row of the grid on the visible tab, in grid order.
        /// </summary>
        private void copyGridToClipboardMenuItem_Click(object sender, EventArgs e)
        {
            List<string> briefs;
            List<DataGridViewRow> listRows = new List<DataGridViewRow>();
            if (this.testGridTabControl.SelectedTab == perfGridTabPage)
            {
                foreach (DataGridViewRow row in perfTestsGrid.Rows)
                {
                    listRows.Add(row);
                }
                briefs = GetPerfCasesBriefInfo(listRows);
            }
            else
            {
                foreach (DataGridViewRow row in unitTestsGrid.Rows)
                {
                    listRows.Add(row);
                }
                briefs = GetUnitCasesBriefInfo(listRows);
            }
            CopyCasesBriefToClipboard(briefs);
        }

        /// <summary>
        /// Normal run, without export, for the given scope; used by Run case file with AllCases, by
        /// Run grid with the visible tab's scope, and by the startup auto run.
        /// </summary>
        private void RunCaseFileWithLog(TestRunScope runScope)
        {
            this.ExecuteTests(() =>
            {
                CaseRunDirective runDirective = new CaseRunDirective();
                runDirective.WillExportData = false;
                runDirective.ForceRunBeforeExport = true;
                this.RunAllCasesInTestFile(runDirective, runScope);
            });
        }

        private void runCaseFiletoolStripMenuItem2_Click(object sender, EventArgs e)
        {
            RunCaseFileWithLog(TestRunScope.AllCases);
        }

        /// <summary>
        /// Runs only the grid on the visible tab: perf scope for the perf tab, unit scope
        /// otherwise.
        /// </summary>
        private void runGridToolStripButton_Click(object sender, EventArgs e)
        {
            TestRunScope runScope;
            if (this.testGridTabControl.SelectedTab == perfGridTabPage)
            {
                runScope = TestRunScope.PerfRunScope;
            }
            else
            {
                runScope = TestRunScope.UnitRunScope;
            }
            RunCaseFileWithLog(runScope);
        }

        /// <summary>
        /// Exports the current case's result set without forcing a fresh run first.
        /// </summary>
        private void exportToolStripSplitButton_ButtonClick(object sender, EventArgs e)
        {
            this.ExecuteTests(() =>
            {
                CaseRunDirective runDirective = new CaseRunDirective();
                runDirective.WillExportData = true;
                runDirective.ForceRunBeforeExport = false;
                this.RunCurrentCase(runDirective);
            });
        }

        /// <summary>
        /// Exports every case in the visible tab's grid without forcing a run; the scope is chosen
        /// inside the action, after the run state is set.
        /// </summary>
        private void exportGridToolStripSplitButton_ButtonClick(object sender, EventArgs e)
        {
            this.ExecuteTests(() =>
            {
                CaseRunDirective runDirective = new CaseRunDirective();
                runDirective.WillExportData = true;
                runDirective.ForceRunBeforeExport = false;
                TestRunScope runScope;
                if (this.testGridTabControl.SelectedTab == perfGridTabPage)
                {
                    runScope = TestRunScope.PerfRunScope;
                }
                else
                {
                    runScope = TestRunScope.UnitRunScope;
                }
                this.RunAllCasesInTestFile(runDirective, runScope);
            });
        }

        /// <summary>
        /// Exports the current case with ForceRunBeforeExport set, so unit runners get the flag
        /// before running.
        /// </summary>
        private void freshExportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ExecuteTests(() =>
            {
                CaseRunDirective runDirective = new CaseRunDirective();
                runDirective.WillExportData = true;
                runDirective.ForceRunBeforeExport = true;
                this.RunCurrentCase(runDirective);
            });
        }

        /// <summary>
        /// Exports every case in the visible tab's grid with ForceRunBeforeExport set.
        /// </summary>
        private void freshExportGridToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ExecuteTests(() =>
            {
                CaseRunDirective runDirective = new CaseRunDirective();
                runDirective.WillExportData = true;
                runDirective.ForceRunBeforeExport = true;
                TestRunScope runScope;
                if (this.testGridTabControl.SelectedTab == perfGridTabPage)
                {
                    runScope = TestRunScope.PerfRunScope;
                }
                else
                {
                    runScope = TestRunScope.UnitRunScope;
                }
                this.RunAllCasesInTestFile(runDirective, runScope);
            });
        }

        /// <summary>
        /// Copies text, icon and the very same tag object from the combo item, so the double-click
        /// handler can find the combo item again by tag reference.
        /// </summary>
        private void AddQuickSearchItem(ImageComboItem comboItem)
        {
            ListViewItem viewItem = new ListViewItem();
            viewItem.Text = comboItem.Text;
            viewItem.Tag = comboItem.Tag;
            viewItem.ImageIndex = comboItem.ImageIndex;
            this.listViewQuickSearchResult.Items.Add(viewItem);
        }

        /// <summary>
        /// Rebuilds the result list from the master list; an empty or blank query leaves the list
        /// empty. Whole-word mode compares names case-insensitively for equality, otherwise any
        /// case-insensitive substring matches. Example: query "order" finds "OrderTest" and
        /// "ReOrder" in substring mode, but only "Order" or "ORDER" in whole-word mode. The
        /// checkbox and the Enter key also trigger this handler.
        /// </summary>
        private void buttonQuickSearch_Click(object sender, EventArgs e)
        {
            this.listViewQuickSearchResult.Items.Clear();
            string quickName = this.textBoxSearchCaseObject.Text.Trim();
            if (string.IsNullOrEmpty(quickName))
            {
                return;
            }
            string itemName;
            foreach (ImageComboItem item in m_ListImageComboItem)
            {
                itemName = ((CaseFileObject)item.Tag).Name;
                if (this.checkBoxMatchWholeWord.Checked)
                {
                    if (string.Equals(itemName, quickName, StringComparison.OrdinalIgnoreCase))
                    {
                        AddQuickSearchItem(item);
                    }
                }
                else
                {
                    if (itemName.IndexOf(quickName, StringComparison.OrdinalIgnoreCase) > -1)
                    {
                        AddQuickSearchItem(item);
                    }
                }
            }
        }

        /// <summary>
        /// Sorts the master list in place with the given delegate, then rebuilds the combo from it
        /// and restores the previous selection by reference, which fires SelectedIndexChanged
        /// again. List.Sort is not stable, so items with equal keys may change order.
        /// </summary>
        private void SortCaseFileObject(Action<List<ImageComboItem>> sortDelegate)
        {
            object selectedObject = this.objectInpectorComboBox2.SelectedItem;
            if (sortDelegate != null)
            {
                sortDelegate(m_ListImageComboItem);
            }
            this.objectInpectorComboBox2.Items.Clear();
            foreach (ImageComboItem item in m_ListImageComboItem)
            {
                this.objectInpectorComboBox2.Items.Add(item);
            }
            if (selectedObject != null)
            {
                this.objectInpectorComboBox2.SelectedItem = selectedObject;
            }
        }

        /// <summary>
        /// Sorts by object name with a case-insensitive ordinal comparison.
        /// </summary>
        private void SortCaseFileObjectByName()
        {
            SortCaseFileObject((ImageComboItems) => 
            {//sort by name
                ImageComboItems.Sort((item1, item2) =>
                {
                    return string.Compare(((CaseFileObject)item1.Tag).Name,
                        ((CaseFileObject)item2.Tag).Name, StringComparison.OrdinalIgnoreCase);
                });
            });
        }

        /// <summary>
        /// Sorts by type value, subtracting the enum ints; example: types 2 and 5 give -3, so the
        /// first sorts ahead. Items of the same type keep no set order.
        /// </summary>
        private void SortCaseFileObjectByCategory()
        {
            SortCaseFileObject((ImageComboItems) =>
            {//sort by type
                ImageComboItems.Sort((item1, item2) =>
                {
                    int type1 = (int)(((CaseFileObject)item1.Tag).Type);
                    int type2 = (int)(((CaseFileObject)item2.Tag).Type);
                    return type1 - type2;
                });
            });
        }

        /// <summary>
        /// Checked sorts by category, unchecked goes back to sorting by name.
        /// </summary>
        private void checkBoxSortByCategory_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBoxSortByCategory.Checked)
            {
                SortCaseFileObjectByCategory();
            }
            else
            {
                SortCaseFileObjectByName();
            }
        }

        /// <summary>
        /// Enter arrives as a carriage return; it runs the search handler with null event args,
        /// which that handler never reads.
        /// </summary>
        private void textBoxSearchCaseObject_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                buttonQuickSearch_Click(sender, null);
            }
        }

        /// <summary>
        /// Cancels any close, including the title bar button, while a test is running.
        /// </summary>
        private void FormTestConsole_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (BravaNor.Framework.TestEngine.RuntimeInfo.GetInstance().TestInProcess)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Only checks the running state; the menu item is hidden in the designer.
        /// </summary>
        private void openProjectFiletoolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (BravaNor.Framework.TestEngine.RuntimeInfo.GetInstance().TestInProcess)
            {
                return;
            }
        }

        private void reloadProjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (BravaNor.Framework.TestEngine.RuntimeInfo.GetInstance().TestInProcess)
            {
                return;
            }
        }

        /// <summary>
        /// Switches to the tab for the selected result and makes the first row with an exactly
        /// matching case name current; this match is ordinal and case-sensitive, unlike quick
        /// search. Setting CurrentCell raises CellEnter, which also syncs the inspector. Other
        /// object types do nothing.
        /// </summary>
        private void locateInGridToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.listViewQuickSearchResult.SelectedItems.Count == 0)
            {
                return;
            }
            ListViewItem selectedItem = this.listViewQuickSearchResult.SelectedItems[0];
            CaseFileObject caseFileObject = (CaseFileObject)selectedItem.Tag;
            CaseFileObjectType caseType = caseFileObject.Type;
            string caseName = caseFileObject.Name;
            if (caseType == CaseFileObjectType.UnitTest)
            {
                this.testGridTabControl.SelectedTab = this.unitGridTabPage;
                this.unitTestsGrid.ClearSelection();
                UnitCaseViewItem caseViewItem;
                foreach (DataGridViewRow row in unitTestsGrid.Rows)
                {
                    caseViewItem = (UnitCaseViewItem)row.DataBoundItem;
                    if (string.Equals(caseViewItem.CaseName, caseName, StringComparison.Ordinal))
                    {
                        unitTestsGrid.CurrentCell = row.Cells[0];
                        unitTestsGrid.CurrentCell.Selected = true;
                        break;
                    }
                }
            }
            else if (caseType == CaseFileObjectType.PerfTest)
            {
                this.testGridTabControl.SelectedTab = this.perfGridTabPage;
                this.perfTestsGrid.ClearSelection();
                PerfCaseViewItem caseViewItem;
                foreach (DataGridViewRow row in perfTestsGrid.Rows)
                {
                    caseViewItem = (PerfCaseViewItem)row.DataBoundItem;
                    if (string.Equals(caseViewItem.CaseName, caseName, StringComparison.Ordinal))
                    {
                        perfTestsGrid.CurrentCell = row.Cells[0];
                        perfTestsGrid.CurrentCell.Selected = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Cancels the menu when no result is selected, and enables Locate in grid only for unit
        /// and perf tests, the only types shown in the grids.
        /// </summary>
        private void quickSearchResultContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            if (this.listViewQuickSearchResult.SelectedItems.Count == 0)
            {
                e.Cancel = true;
                return;
            }
            ListViewItem selectedItem = this.listViewQuickSearchResult.SelectedItems[0];
            CaseFileObjectType caseType = ((CaseFileObject)selectedItem.Tag).Type;
            if (caseType == CaseFileObjectType.UnitTest || caseType == CaseFileObjectType.PerfTest)
            {
                locateInGridToolStripMenuItem.Enabled = true;
            }
            else
            {
                locateInGridToolStripMenuItem.Enabled = false;
            }
        }

        /// <summary>
        /// Selects the combo item whose tag is the very same object as the result's tag, using
        /// reference equality; this also serves the Locate in Inspector menu item.
        /// </summary>
        private void listViewQuickSearchResult_DoubleClick(object sender, EventArgs e)
        {
            if (this.listViewQuickSearchResult.SelectedItems.Count == 0)
            {
                return;
            }
            ListViewItem selectedItem = this.listViewQuickSearchResult.SelectedItems[0];
            foreach (ImageComboItem comboItem in m_ListImageComboItem)
            {
                if (comboItem.Tag == selectedItem.Tag)
                {
                    this.objectInpectorComboBox2.SelectedItem = comboItem;
                    break;
                }
            }
        }

        /// <summary>
        /// The View menu shortcuts (Ctrl+P here, Ctrl+D for the unit tab) only switch the visible
        /// grid tab.
        /// </summary>
        private void switchPerfGridToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.testGridTabControl.SelectedTab = perfGridTabPage;
        }

        private void switchUnitCaseGridToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.testGridTabControl.SelectedTab = unitGridTabPage;
        }

        /// <summary>
        /// Both grids are wired to this handler, so double-clicking any cell of either grid runs
        /// the current case as Run selected does.
        /// </summary>
        private void perfTestsGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            InvokeRunCurrentCase();
        }

        /// <summary>
        /// Shared by every zoom menu item; the percentage comes from the item's Tag, e.g. "150",
        /// and a missing or unparsable tag falls back to 100.
        /// </summary>
        private void zoom50toolStripMenuItem4_Click(object sender, EventArgs e)
        {
            int factor;
            try
            {
                factor = int.Parse(((ToolStripMenuItem)sender).Tag.ToString());
            }
            catch
            {
                factor = 100;
            }
            ZoomXmlBrowser(factor);
        }

        /// <summary>
        /// The new size scales from the fixed 8.25 point base, not from the current size. Example:
        /// 150 gives 12.375 points and 50 gives 4.125. Reload errors are swallowed so a failed
        /// redraw does not break the zoom.
        /// </summary>
        private void ZoomXmlBrowser(int factor)
        {
            float fontSize = this.m_XmlSectionWebBrowser2.XmlFont.Size;
            fontSize = (8.25f * factor) / 100;
            this.m_XmlSectionWebBrowser2.XmlFont = new System.Drawing.Font(
               this.m_XmlSectionWebBrowser2.XmlFont.FontFamily, fontSize);
            try
            {
                this.m_XmlSectionWebBrowser2.Reload();
            }
            catch
            {
            }
        }

        private void zoomInWebBrowsertoolStripButton2_Click(object sender, EventArgs e)
        {
            ZoomInXmlBrowser();
        }

        /// <summary>
        /// Adds one point while the size is at most 50, so the largest reachable size is 51.
        /// Example: 50 becomes 51, and 51 stays 51.
        /// </summary>
        private void ZoomInXmlBrowser()
        {
            float fontSize = this.m_XmlSectionWebBrowser2.XmlFont.Size;
            if (fontSize <= 50f)
            {
                fontSize = fontSize + 1;
            }
            this.m_XmlSectionWebBrowser2.XmlFont = new System.Drawing.Font(
                this.m_XmlSectionWebBrowser2.XmlFont.FontFamily, fontSize);
            try
            {
                this.m_XmlSectionWebBrowser2.Reload();
            }
            catch
            {
            }
        }

        private void zoomOutWebBrowsertoolStripButton_Click(object sender, EventArgs e)
        {
            ZoomOutXmlBrowser();
        }

        /// <summary>
        /// Subtracts one point while the size is at least 5, so sizes stop just below 5. Example:
        /// 5.5 becomes 4.5, and 4.5 then stays.
        /// </summary>
        private void ZoomOutXmlBrowser()
        {
            float fontSize = this.m_XmlSectionWebBrowser2.XmlFont.Size;
            if (fontSize >= 5f)
            {
                fontSize = fontSize - 1;
            }
            this.m_XmlSectionWebBrowser2.XmlFont = new System.Drawing.Font(
                this.m_XmlSectionWebBrowser2.XmlFont.FontFamily, fontSize);
            try
            {
                this.m_XmlSectionWebBrowser2.Reload();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Builds the XML viewer in code and docks it into the inspector panel. Its starting font,
        /// Tahoma 8.25, matches the base size used by ZoomXmlBrowser, so 100% restores this size.
        /// The copy hint label is hidden here.
        /// </summary>
        private void CreateUIXmlBrowser()
        {
            this.m_XmlSectionWebBrowser2 = new XmlBrowser.XmlBrowser();
            this.m_XmlSectionWebBrowser2.XmlFont = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_XmlSectionWebBrowser2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_XmlSectionWebBrowser2.Location = new System.Drawing.Point(3, 16);
            this.m_XmlSectionWebBrowser2.Name = "m_XmlSectionWebBrowser2";
            this.m_XmlSectionWebBrowser2.Size = new System.Drawing.Size(400, 161);
            this.m_XmlSectionWebBrowser2.TabIndex = 1;
            this.toolStripLabel_WebBrowserCopyHint.Visible = false;

            this.panel_XmlSectionView.Controls.Add(this.m_XmlSectionWebBrowser2);
        }
    }
}
