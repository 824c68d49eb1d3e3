/*
 * Drives the GUI runner's main form and dialogs the way a user would, on the sample case file.
 * Each test builds the form with Program.CreateMainForm, shows it and pumps window messages.
 * Private controls and handlers are reached by reflection through Field. Toolbar runs are started
 * with Click, which polls RuntimeInfo.TestInProcess until the run ends. The recent-file and
 * options tests change the process-wide Settings.Default object, so their values are visible to
 * later tests in the same process.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BravaNor.Framework.TestEngine;
using BravaNor.GuiRunner;
using BravaNor.GuiRunner.UI;
using BravaNor.GuiRunner.ViewItems;
using BravaNor.UIControls.ImageComboBox;
using Xunit;

namespace BravaNor.Tests.GuiRunner
{
    /// <summary>
    /// The GUI runner's jobs through its own handlers, on the sample case file (MariaDB and
    /// PostgreSQL). Runs under Xvfb, alone with the other case runs (RuntimeInfo and the sample's
    /// tables are shared).
    /// </summary>
    [Collection("CaseRuns")]
    public class GuiRunnerTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so each test starts with a fresh evaluation
        /// track. Clearing TestInProcess keeps Click's wait loop from seeing a true value left over
        /// from an earlier test.
        /// </summary>
        public GuiRunnerTests()
        {
            TestEdition.StartEvaluation();
            RuntimeInfo.GetInstance().TestInProcess = false;
        }

        [Fact]
        public void StartTakesAbsoluteCaseFileAndRunScope()
        {
            // The relative "cases.xml" must come back as an absolute path resolved against the
            // current directory, and "/run:perf" must select PerfRunScope. With no arguments there
            // is no startup file and no auto-run scope.
            using (FormTestConsole form = Program.CreateMainForm(new[] { "cases.xml", "/run:perf" }))
            {
                Assert.Equal(Path.GetFullPath("cases.xml"), form.StartupTestcaseFile);
                Assert.Equal(TestRunScope.PerfRunScope, form.AutoRunScope);
            }
            using (FormTestConsole form = Program.CreateMainForm(new string[0]))
            {
                Assert.Null(form.StartupTestcaseFile);
                Assert.Equal(TestRunScope.None, form.AutoRunScope);
            }
        }

        [Fact]
        public void LoadListsCasesAndInspectorShowsSelectedCase()
        {
            // The asserts fix the sample's shape at six unit cases and one perf case. Opening a
            // file also adds its path to the case-file combo box.
            using (FormTestConsole form = Open(SampleFile))
            {
                Assert.Equal(6, UnitItems(form).Length);
                Assert.Single(Field<DataGridView>(form, "perfTestsGrid").Rows.Cast<DataGridViewRow>());
                Assert.Contains(SampleFile, Field<ToolStripComboBox>(form, "toolStripComboBoxTestcaseFile").Items.Cast<string>());

                // Choosing a case in the inspector combo must make the XML browser show that
                // case's own unitTest element.
                ImageComboBox inspector = Field<ImageComboBox>(form, "objectInpectorComboBox2");
                inspector.SelectedItem = inspector.Items.Cast<ImageComboItem>().First(i => i.Text == "AliceHasTwoOrders");
                Assert.Contains("<unitTest name=\"AliceHasTwoOrders\"", Field<XmlBrowser.XmlBrowser>(form, "m_XmlSectionWebBrowser2").Text);
            }
        }

        [Fact]
        public void DroppedFileIsLoaded()
        {
            // Open(null) starts the form with no case file. The drag-drop handler is private, so
            // it is invoked by reflection with a FileDrop payload holding the sample path. Loading
            // must then give the same six unit rows as opening the file directly.
            using (FormTestConsole form = Open(null))
            {
                DataObject data = new DataObject(DataFormats.FileDrop, new[] { SampleFile });
                typeof(FormTestConsole).GetMethod("FormTestConsole_DragDrop", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(form, new object[] { form, new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy) });
                Assert.Equal(6, UnitItems(form).Length);
            }
        }

        [Fact]
        public void RunCaseFileShowsStatesAndReport()
        {
            using (FormTestConsole form = Open(SampleFile))
            {
                // Click returns only after the run has finished. The run button must then be
                // enabled again, and the output box must name a case from the sample.
                Click(form, "runCaseFileToolStripButton");
                UnitCaseViewItem[] units = UnitItems(form);
                Assert.Equal(CaseTestState.Successful, units[0].State);
                Assert.Equal(CaseTestState.Successful, units[1].State);
                PerfCaseViewItem perf = (PerfCaseViewItem)Field<DataGridView>(form, "perfTestsGrid").Rows[0].DataBoundItem;
                Assert.Equal(CaseTestState.Successful, perf.State);
                Assert.Contains("OrdersOfAliceSameOnBothServers", Field<RichTextBox>(form, "outputRichTextBox").Text);
                Assert.True(Field<ToolStripButton>(form, "runToolStripButton").Enabled);
            }
        }

        [Fact]
        public void ExportWritesResultsetsAndDiffWindowWritesHtmlDiffs()
        {
            using (FormTestConsole form = Open(SampleFile))
            {
                // Export works on the current row, so the first unit row is made current before
                // the split button is pressed.
                DataGridView unitGrid = Field<DataGridView>(form, "unitTestsGrid");
                unitGrid.CurrentCell = unitGrid.Rows[0].Cells[0];
                Click(form, "exportToolStripSplitButton");
                UnitTestRunner runner = UnitItems(form)[0].TestRunner;
                Assert.True(runner.CaseExecuteResult.ExportedFlag);
                Assert.True(File.Exists(runner.CaseExecuteResult.TargetRsltsetExportFile));

                // The detail window's title is built from the case name of the runner it is given.
                using (FormTestResult detail = new FormTestResult { TestRunner = runner })
                {
                    detail.Show();
                    Assert.Equal("Result of OrdersOfAliceSameOnBothServers", detail.Text);
                }

                // The format value is looked up by name as an enum from the assembly that holds
                // SetStyleDiffViewItem. It is set to Html before Show Common is pressed, so the
                // files written for both the line diff and the set-style diff must contain an html
                // tag.
                using (FormDiff diff = new FormDiff { UnitTestRunner = runner })
                {
                    diff.Show();
                    Field<ToolStripButton>(diff, "toolStripButtonSequenceDiff").PerformClick();
                    Field<ToolStripComboBox>(diff, "toolStripComboBoxDiffFormat").SelectedItem = Enum.Parse(
                        typeof(BravaNor.GuiRunner.View.SetStyleDiffViewItem).Assembly.GetType("BravaNor.GuiRunner.View.SetStyleDiffFileFormat"), "Html");
                    Field<ToolStripButton>(diff, "toolStripButtonShowCommon").PerformClick();
                    foreach (DataGridView grid in new[] { Field<DataGridView>(diff, "textLineDiffFilesGrid"), Field<DataGridView>(diff, "setStyleDiffFilesGrid") })
                    {
                        // FileName is read by reflection from each row's bound item. First throws
                        // if no row carries a non-empty file name, which fails the test.
                        string file = (string)grid.Rows.Cast<DataGridViewRow>().Select(r => r.DataBoundItem.GetType().GetProperty("FileName").GetValue(r.DataBoundItem)).First(f => !string.IsNullOrEmpty((string)f));
                        Assert.Contains("<html", File.ReadAllText(file), StringComparison.OrdinalIgnoreCase);
                    }
                }
            }
        }

        // Once 20 files are stored, loading another drops the oldest and keeps the new one.
        [Fact]
        public void RecentFileListDropsOldest()
        {
            // This is the shared Default settings instance. Filling it with exactly 20 entries
            // puts the list at its limit before the sample is opened.
            var recent = BravaNor.GuiRunner.Properties.Settings.Default.RecentTestCaseFiles;
            recent.Clear();
            for (int i = 0; i < 20; i++)
            {
                recent.Add("/nowhere/old" + i + ".xml");
            }
            using (FormTestConsole form = Open(SampleFile))
            {
                Assert.Equal(20, recent.Count);
                Assert.Equal(SampleFile, recent[19]);
                Assert.DoesNotContain("/nowhere/old0.xml", recent.Cast<string>());
            }
        }

        [Fact]
        public void InspectorIgnoresMouseWheel()
        {
            // The subclass exposes the protected OnMouseWheel so that a wheel event can be raised
            // without a real mouse.
            using (WheelComboBox combo = new WheelComboBox())
            {
                combo.Items.Add(new ImageComboItem("a", 0));
                combo.Items.Add(new ImageComboItem("b", 0));
                combo.SelectedIndex = 0;
                combo.Wheel();
                Assert.Equal(0, combo.SelectedIndex);
            }
        }

        [Fact]
        public void OptionsSaveDiffToolPath()
        {
            // The form is shown so the OK button's handler runs. The assert after disposal reads
            // the stored setting rather than the text box.
            using (FormOptions options = new FormOptions())
            {
                options.Show();
                Field<TextBox>(options, "textBoxDiffToolPath").Text = "/usr/bin/meld";
                Field<Button>(options, "buttonOK").PerformClick();
            }
            Assert.Equal("/usr/bin/meld", BravaNor.GuiRunner.Properties.Settings.Default.DiffToolPath);
        }

        private class WheelComboBox : ImageComboBox
        {
            public void Wheel()
            {
                // The arguments are no button, zero clicks, point (1,1), and a delta of -120,
                // which is one wheel notch toward the user.
                OnMouseWheel(new HandledMouseEventArgs(MouseButtons.None, 0, 1, 1, -120));
            }
        }

        private static readonly string SampleFile = FindSample();

        /// <summary>
        /// Walks up from the test binary's directory, one parent at a time, until a directory
        /// holding samples/SampleCases.xml is found.
        /// </summary>
        private static string FindSample()
        {
            DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, "samples", "SampleCases.xml")))
            {
                dir = dir.Parent;
            }
            return Path.Combine(dir.FullName, "samples", "SampleCases.xml");
        }

        /// <summary>
        /// A null caseFile gives an empty argument list, so the form starts with nothing loaded.
        /// DoEvents processes queued window messages before the caller inspects the form.
        /// </summary>
        private static FormTestConsole Open(string caseFile)
        {
            FormTestConsole form = Program.CreateMainForm(caseFile == null ? new string[0] : new[] { caseFile });
            form.Show();
            Application.DoEvents();
            return form;
        }

        // Clicks a toolbar button and waits until the run it starts has finished.
        private static void Click(object form, string buttonName)
        {
            // A split button's handler for its button part is raised by PerformButtonClick, so
            // split buttons are sent that instead of PerformClick.
            ToolStripItem button = Field<ToolStripItem>(form, buttonName);
            if (button is ToolStripSplitButton)
            {
                ((ToolStripSplitButton)button).PerformButtonClick();
            }
            else
            {
                button.PerformClick();
            }
            // The UI thread is pumped every 20 ms so run callbacks can reach the form. The loop
            // gives up after two minutes, and the assert fails the test if the run is still marked
            // in process.
            DateTime deadline = DateTime.Now.AddMinutes(2);
            while (RuntimeInfo.GetInstance().TestInProcess && DateTime.Now < deadline)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.False(RuntimeInfo.GetInstance().TestInProcess);
        }

        private static UnitCaseViewItem[] UnitItems(FormTestConsole form)
        {
            // Every row's bound item is cast to UnitCaseViewItem; a row bound to any other type
            // throws.
            return Field<DataGridView>(form, "unitTestsGrid").Rows.Cast<DataGridViewRow>().Select(r => (UnitCaseViewItem)r.DataBoundItem).ToArray();
        }

        private static T Field<T>(object owner, string name)
        {
            // Looks up a non-public instance field by name on the owner's runtime type. A wrong
            // name makes GetField return null, and the following GetValue call throws.
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }
    }
}
