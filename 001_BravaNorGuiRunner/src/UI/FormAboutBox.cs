/*
 * Fills a fixed dialog with text built at run time from the executing assembly's name and version
 * and from the VendorInfo contact values.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using BravaNor.Framework.ReleaseManage;

namespace BravaNor.GuiRunner.UI
{
    /// <summary>
    /// The about box: the program's name and version and the vendor's contacts.
    /// </summary>
    internal class FormAboutBox : Form
    {
        private Label labelAbout;
        private Button buttonOK;

        public FormAboutBox()
        {
            InitializeComponent();
            AssemblyName assemblyName = Assembly.GetExecutingAssembly().GetName();
            // This runs after InitializeComponent because that call creates the label. A blank
            // line separates the version from the contacts.
            this.labelAbout.Text = assemblyName.Name + Environment.NewLine
                + "Version " + assemblyName.Version.ToString() + Environment.NewLine + Environment.NewLine
                + "Website: " + VendorInfo.OfficialWebsite + Environment.NewLine
                + "Sales: " + VendorInfo.OfficialSalesMail + Environment.NewLine
                + "Support: " + VendorInfo.OfficialSupportMail;
        }

        /// <summary>
        /// OK is both the accept and the cancel button, so Enter and Escape both close the box with
        /// DialogResult.OK.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelAbout = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelAbout
            // 
            this.labelAbout.Location = new System.Drawing.Point(12, 12);
            this.labelAbout.Name = "labelAbout";
            this.labelAbout.Size = new System.Drawing.Size(336, 110);
            this.labelAbout.TabIndex = 0;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(273, 130);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "OK";
            // 
            // FormAboutBox
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonOK;
            this.ClientSize = new System.Drawing.Size(360, 165);
            this.Controls.Add(this.labelAbout);
            this.Controls.Add(this.buttonOK);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAboutBox";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "About";
            this.ResumeLayout(false);
        }
    }
}
