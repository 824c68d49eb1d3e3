/*
 * Two notifiers write the text of engine reports into a RichTextBox, one line per report: one for
 * case-file load reports and one for test reports. Both call the box directly, with no switch to
 * the control's thread.
 */
using System;
using System.Windows.Forms;
using BravaNor.Framework.TestEngine;
using System.Data;

namespace BravaNor.GuiRunner.View
{
    class GuiCaseFileLoadedNotifier : ICaseFileLoadedNotify
    {
        private RichTextBox m_OutputTextbox;

        public GuiCaseFileLoadedNotifier(RichTextBox outputTextbox)
        {
            this.m_OutputTextbox = outputTextbox;
        }

        #region ICaseFileLoadedNotify Members
        public void UpdateStatus(CaseFileLoadedReport summary)
        {
            string summaryText = summary.ToString();
            // A report whose text is empty adds nothing to the box, not even a blank line, so the
            // log gets no empty rows.
            if (!string.IsNullOrEmpty(summaryText))
            {
                this.m_OutputTextbox.AppendText(summary.ToString());
                this.m_OutputTextbox.AppendText(Environment.NewLine);
            }
        }
        #endregion
    }

    class GuiTestReportNotifier : ITestReportNotify
    {
        private RichTextBox m_OutputTextbox;

        public GuiTestReportNotifier(RichTextBox outputTextbox)
        {
            this.m_OutputTextbox = outputTextbox;
        }

        #region ITestReportNotify Members
        public void UpdateStatus(TestReport summary)
        {
            string summaryText = summary.ToString();
            // Same rule as the load notifier: an empty report text is skipped, otherwise the text
            // is followed by a newline.
            if (!string.IsNullOrEmpty(summaryText))
            {
                this.m_OutputTextbox.AppendText(summaryText);
                this.m_OutputTextbox.AppendText(Environment.NewLine);
            }
        }
        #endregion
    }
}
