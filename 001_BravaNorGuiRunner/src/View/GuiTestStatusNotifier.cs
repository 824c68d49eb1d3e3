/*
 * Reports each status change of a running test case in two places: a log line in a RichTextBox and
 * a progress marker in a grid row. UpdateStatus writes "CaseName: status" using the TestRunner
 * property, which must be set first. It then finds the grid item whose TestRunner is the same
 * object as the event's runner and advances that item's progress text. The flag given at
 * construction picks whether the grid's DataSource is read as perf or unit items. Both the log and
 * the grid updates move to the control's thread when called from another thread.
 */
using System;
using System.Windows.Forms;
using BravaNor.Framework.TestEngine;
using System.Data;
using BravaNor.GuiRunner.ViewItems;

namespace BravaNor.GuiRunner.View
{
    class GuiTestStatusNotifier : ITestCaseStatusNotify, IDisposable
    {
        private RichTextBox m_OutputTextbox;
        private DataGridView m_GridView;
        /// <summary>
        /// This flag must match the grid's DataSource type; the casts below throw
        /// InvalidCastException if the grid is bound to the other item list.
        /// </summary>
        private bool m_IsPerfGrid;

        public GuiTestStatusNotifier(RichTextBox outputTextbox, DataGridView grid, bool isPerfGrid)
        {
            this.m_OutputTextbox = outputTextbox;
            this.m_GridView = grid;
            this.m_IsPerfGrid = isPerfGrid;
        }

        private PerfCaseViewItem GetPerfCaseViewItem(TestRunnerBase testRunner)
        {
            // The lookup compares runners by reference. It returns null when no row belongs to
            // this runner, and the caller then skips the repaint.
            System.ComponentModel.BindingList<PerfCaseViewItem> itemList = (System.ComponentModel.BindingList<PerfCaseViewItem>)this.m_GridView.DataSource;
            foreach (PerfCaseViewItem i in itemList)
            {
                if (i.TestRunner == testRunner)
                    return i;
            }
            return null;
        }

        private UnitCaseViewItem GetUnitCaseViewItem(TestRunnerBase testRunner)
        {
            System.ComponentModel.BindingList<UnitCaseViewItem> itemList = (System.ComponentModel.BindingList<UnitCaseViewItem>)this.m_GridView.DataSource;
            foreach (UnitCaseViewItem i in itemList)
            {
                if (i.TestRunner == testRunner)
                    return i;
            }
            return null;
        }

        /// <summary>
        /// The text cycles through one to six dots. "" becomes "•", "•••••" becomes "••••••", and
        /// six dots wrap back to "•". AfterTestOver always gives "Over", and a later event after
        /// "Over" restarts at "•". A null old text would throw at Length.
        /// </summary>
        private string UpdateProgressText(string oldProgressText, CaseRunPhase testPhase)
        {
            string result;
            if (testPhase == CaseRunPhase.AfterTestOver)
                result = "Over";
            else if (oldProgressText.Length < 6 && !string.Equals(oldProgressText, "Over"))
                result = oldProgressText + "•";
            else
                result = "•";
            return result;
        }

        private void RepaintGrid(TestCaseStatusNotifyEventArgs arg)
        {
            // The bound items repaint the grid, so they are changed on the grid's thread.
            if (this.m_GridView.InvokeRequired)
            {
                // Invoke blocks until the repaint has run on the grid's thread, so updates stay in
                // event order.
                this.m_GridView.Invoke(new Action<TestCaseStatusNotifyEventArgs>(RepaintGrid), arg);
                return;
            }
            if (this.m_IsPerfGrid)
            {
                PerfCaseViewItem perfItem = GetPerfCaseViewItem(arg.TestRunner);
                if (perfItem != null)
                {
                    perfItem.ProgressText = UpdateProgressText(perfItem.ProgressText, arg.TestPhase);
                    perfItem.Refresh();
                }
            }
            else
            {
                UnitCaseViewItem unitItem = GetUnitCaseViewItem(arg.TestRunner);
                if (unitItem != null)
                {
                    unitItem.ProgressText = UpdateProgressText(unitItem.ProgressText, arg.TestPhase);
                    unitItem.Refresh();
                }
            }
        }

        #region ITestCaseStatusNotify Members
        public TestRunnerBase TestRunner { get; set; }

        public void UpdateStatus(TestCaseStatusNotifyEventArgs arg)
        {
            // A null event is dropped silently: no log line and no grid change.
            if (arg == null)
                return;
            string fmt = "{0}: {1}";
            string msg = string.Format(fmt, this.TestRunner.CaseName, arg.ToString());
            this.AppendText(msg + Environment.NewLine);

            RepaintGrid(arg);
        }

        private void AppendText(string message)
        {
            if (this.m_OutputTextbox.InvokeRequired)
            {
                // BeginInvoke followed at once by EndInvoke waits for the append to finish, so the
                // log line is written before the grid repaint starts.
                IAsyncResult ar = m_OutputTextbox.BeginInvoke(new Action<string>(AppendText), message);
                this.m_OutputTextbox.EndInvoke(ar);
            }
            else
            {
                this.m_OutputTextbox.AppendText(message);
            }
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Nothing is held that needs releasing; the box and grid belong to the caller.
        /// </summary>
        public void Dispose()
        {

        }

        #endregion
    }
}
