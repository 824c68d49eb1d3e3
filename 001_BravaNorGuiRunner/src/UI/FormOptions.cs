/*
 * Edits one user setting, DiffToolPath. The constructor loads it into the text box, and the browse
 * button can replace that text with a chosen file. Only the OK click writes the text back and
 * saves the settings; Cancel has no handler, so it leaves them untouched.
 */
using System;
using System.Windows.Forms;

namespace BravaNor.GuiRunner.UI
{
    /// <summary>
    /// The options dialog: the external diff tool that the diff window launches. OK saves it
    /// into the user's settings.
    /// </summary>
    internal class FormOptions : Form
    {
        private Label labelDiffTool;
        private TextBox textBoxDiffToolPath;
        private Button buttonBrowse;
        private Button buttonOK;
        private Button buttonCancel;
        private OpenFileDialog openDiffToolDialog;

        public FormOptions()
        {
            InitializeComponent();
            this.textBoxDiffToolPath.Text = Properties.Settings.Default.DiffToolPath;
        }

        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            // The dialog starts with the current text as its file name. A cancelled dialog leaves
            // the box unchanged.
            this.openDiffToolDialog.FileName = this.textBoxDiffToolPath.Text;
            if (DialogResult.OK == this.openDiffToolDialog.ShowDialog())
            {
                this.textBoxDiffToolPath.Text = this.openDiffToolDialog.FileName;
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // The value is trimmed, so spaces around a typed path are dropped. An empty box stores
            // an empty path.
            Properties.Settings.Default.DiffToolPath = this.textBoxDiffToolPath.Text.Trim();
            Properties.Settings.Default.Save();
        }

        private void InitializeComponent()
        {
            this.labelDiffTool = new System.Windows.Forms.Label();
            this.textBoxDiffToolPath = new System.Windows.Forms.TextBox();
            this.buttonBrowse = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.openDiffToolDialog = new System.Windows.Forms.OpenFileDialog();
            this.SuspendLayout();
            // 
            // labelDiffTool
            // 
            this.labelDiffTool.AutoSize = true;
            this.labelDiffTool.Location = new System.Drawing.Point(12, 15);
            this.labelDiffTool.Name = "labelDiffTool";
            this.labelDiffTool.TabIndex = 0;
            this.labelDiffTool.Text = "External diff tool:";
            // 
            // textBoxDiffToolPath
            // 
            this.textBoxDiffToolPath.Location = new System.Drawing.Point(12, 35);
            this.textBoxDiffToolPath.Name = "textBoxDiffToolPath";
            this.textBoxDiffToolPath.Size = new System.Drawing.Size(360, 21);
            this.textBoxDiffToolPath.TabIndex = 1;
            // 
            // buttonBrowse
            // 
            this.buttonBrowse.Location = new System.Drawing.Point(378, 34);
            this.buttonBrowse.Name = "buttonBrowse";
            this.buttonBrowse.Size = new System.Drawing.Size(30, 23);
            this.buttonBrowse.TabIndex = 2;
            this.buttonBrowse.Text = "...";
            this.buttonBrowse.Click += new System.EventHandler(this.buttonBrowse_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(252, 72);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 3;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(333, 72);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "Cancel";
            // 
            // openDiffToolDialog
            // 
            this.openDiffToolDialog.Title = "Choose the external diff tool";
            // 
            // FormOptions
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(420, 107);
            this.Controls.Add(this.labelDiffTool);
            this.Controls.Add(this.textBoxDiffToolPath);
            this.Controls.Add(this.buttonBrowse);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormOptions";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Options";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
