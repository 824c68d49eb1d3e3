using BravaNor.UIControls;

namespace BravaNor.Tools.DbConnectionBuilder.UI
{
    partial class FormConnConfig
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormConnConfig));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageBuildByConfig = new System.Windows.Forms.TabPage();
            this.buttonGoWizard = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.bevel1 = new BravaNor.UIControls.Bevel();
            this.buttonExit2 = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.textBoxConnectionSection1 = new System.Windows.Forms.RichTextBox();
            this.tabPageBuildByWizard = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.textBoxConnectionSection2 = new System.Windows.Forms.RichTextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label_AdditionalInfo = new System.Windows.Forms.Label();
            this.comboBoxDbPlugins = new System.Windows.Forms.ComboBox();
            this.labelFileVersion = new System.Windows.Forms.Label();
            this.textBoxDataSource = new System.Windows.Forms.TextBox();
            this.comboBoxFileVersion = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.textBoxPassword = new System.Windows.Forms.TextBox();
            this.textBoxUserID = new System.Windows.Forms.TextBox();
            this.labelPassword = new System.Windows.Forms.Label();
            this.labelUserID = new System.Windows.Forms.Label();
            this.radioBtnOSAuth = new System.Windows.Forms.RadioButton();
            this.radioBtnPasswordAuth = new System.Windows.Forms.RadioButton();
            this.labelServerPort = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxServerPort = new System.Windows.Forms.TextBox();
            this.labelDataSource = new System.Windows.Forms.Label();
            this.labelDatabase = new System.Windows.Forms.Label();
            this.textBoxDatabase = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnGenerateConnection = new System.Windows.Forms.Button();
            this.bevel2 = new BravaNor.UIControls.Bevel();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnTestConnection = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabPageBuildByConfig.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tabPageBuildByWizard.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageBuildByConfig);
            this.tabControl1.Controls.Add(this.tabPageBuildByWizard);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(489, 561);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPageBuildByConfig
            // 
            this.tabPageBuildByConfig.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageBuildByConfig.Controls.Add(this.buttonGoWizard);
            this.tabPageBuildByConfig.Controls.Add(this.panel2);
            this.tabPageBuildByConfig.Controls.Add(this.label6);
            this.tabPageBuildByConfig.Controls.Add(this.textBoxConnectionSection1);
            this.tabPageBuildByConfig.Location = new System.Drawing.Point(4, 22);
            this.tabPageBuildByConfig.Name = "tabPageBuildByConfig";
            this.tabPageBuildByConfig.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageBuildByConfig.Size = new System.Drawing.Size(481, 535);
            this.tabPageBuildByConfig.TabIndex = 1;
            this.tabPageBuildByConfig.Text = "Build by Config Section";
            // 
            // buttonGoWizard
            // 
            this.buttonGoWizard.Location = new System.Drawing.Point(368, 186);
            this.buttonGoWizard.Name = "buttonGoWizard";
            this.buttonGoWizard.Size = new System.Drawing.Size(88, 23);
            this.buttonGoWizard.TabIndex = 2;
            this.buttonGoWizard.Text = "&Next >>";
            this.buttonGoWizard.UseVisualStyleBackColor = true;
            this.buttonGoWizard.Click += new System.EventHandler(this.buttonGoWizard_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.bevel1);
            this.panel2.Controls.Add(this.buttonExit2);
            this.panel2.Cursor = System.Windows.Forms.Cursors.Default;
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(3, 468);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(475, 64);
            this.panel2.TabIndex = 3;
            // 
            // bevel1
            // 
            this.bevel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.bevel1.Location = new System.Drawing.Point(0, 0);
            this.bevel1.Name = "bevel1";
            this.bevel1.Shape = System.Windows.Forms.Border3DSide.Top;
            this.bevel1.Size = new System.Drawing.Size(475, 2);
            this.bevel1.TabIndex = 2;
            this.bevel1.Text = "bevel1";
            // 
            // buttonExit2
            // 
            this.buttonExit2.Location = new System.Drawing.Point(365, 18);
            this.buttonExit2.Name = "buttonExit2";
            this.buttonExit2.Size = new System.Drawing.Size(88, 23);
            this.buttonExit2.TabIndex = 0;
            this.buttonExit2.Text = "E&xit";
            this.buttonExit2.UseVisualStyleBackColor = true;
            this.buttonExit2.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(8, 13);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(194, 13);
            this.label6.TabIndex = 0;
            this.label6.Text = "DbConnection Section in Testcase File:";
            // 
            // textBoxConnectionSection1
            // 
            this.textBoxConnectionSection1.Location = new System.Drawing.Point(8, 29);
            this.textBoxConnectionSection1.Name = "textBoxConnectionSection1";
            this.textBoxConnectionSection1.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedVertical;
            this.textBoxConnectionSection1.Size = new System.Drawing.Size(463, 150);
            this.textBoxConnectionSection1.TabIndex = 1;
            this.textBoxConnectionSection1.Text = resources.GetString("textBoxConnectionSection1.Text");
            // 
            // tabPageBuildByWizard
            // 
            this.tabPageBuildByWizard.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageBuildByWizard.Controls.Add(this.groupBox3);
            this.tabPageBuildByWizard.Controls.Add(this.groupBox2);
            this.tabPageBuildByWizard.Controls.Add(this.panel1);
            this.tabPageBuildByWizard.Location = new System.Drawing.Point(4, 22);
            this.tabPageBuildByWizard.Name = "tabPageBuildByWizard";
            this.tabPageBuildByWizard.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageBuildByWizard.Size = new System.Drawing.Size(481, 535);
            this.tabPageBuildByWizard.TabIndex = 2;
            this.tabPageBuildByWizard.Text = "Build by Wizard ";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.textBoxConnectionSection2);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox3.Location = new System.Drawing.Point(3, 297);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(475, 171);
            this.groupBox3.TabIndex = 22;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Result DbConnection Section in Testcase File";
            // 
            // textBoxConnectionSection2
            // 
            this.textBoxConnectionSection2.Location = new System.Drawing.Point(6, 20);
            this.textBoxConnectionSection2.Name = "textBoxConnectionSection2";
            this.textBoxConnectionSection2.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedVertical;
            this.textBoxConnectionSection2.Size = new System.Drawing.Size(461, 145);
            this.textBoxConnectionSection2.TabIndex = 10;
            this.textBoxConnectionSection2.Text = "";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label_AdditionalInfo);
            this.groupBox2.Controls.Add(this.comboBoxDbPlugins);
            this.groupBox2.Controls.Add(this.labelFileVersion);
            this.groupBox2.Controls.Add(this.textBoxDataSource);
            this.groupBox2.Controls.Add(this.comboBoxFileVersion);
            this.groupBox2.Controls.Add(this.groupBox1);
            this.groupBox2.Controls.Add(this.labelServerPort);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.textBoxServerPort);
            this.groupBox2.Controls.Add(this.labelDataSource);
            this.groupBox2.Controls.Add(this.labelDatabase);
            this.groupBox2.Controls.Add(this.textBoxDatabase);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox2.Location = new System.Drawing.Point(3, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(475, 294);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Input Area";
            // 
            // label_AdditionalInfo
            // 
            this.label_AdditionalInfo.Location = new System.Drawing.Point(234, 27);
            this.label_AdditionalInfo.Name = "label_AdditionalInfo";
            this.label_AdditionalInfo.Size = new System.Drawing.Size(217, 38);
            this.label_AdditionalInfo.TabIndex = 24;
            this.label_AdditionalInfo.Text = " ";
            // 
            // comboBoxDbPlugins
            // 
            this.comboBoxDbPlugins.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDbPlugins.FormattingEnabled = true;
            this.comboBoxDbPlugins.Location = new System.Drawing.Point(18, 38);
            this.comboBoxDbPlugins.Name = "comboBoxDbPlugins";
            this.comboBoxDbPlugins.Size = new System.Drawing.Size(211, 21);
            this.comboBoxDbPlugins.TabIndex = 0;
            this.comboBoxDbPlugins.SelectedIndexChanged += new System.EventHandler(this.comboBoxDbPlugins_SelectedIndexChanged);
            // 
            // labelFileVersion
            // 
            this.labelFileVersion.AutoSize = true;
            this.labelFileVersion.Location = new System.Drawing.Point(247, 249);
            this.labelFileVersion.Name = "labelFileVersion";
            this.labelFileVersion.Size = new System.Drawing.Size(63, 13);
            this.labelFileVersion.TabIndex = 23;
            this.labelFileVersion.Text = "File version:";
            // 
            // textBoxDataSource
            // 
            this.textBoxDataSource.Location = new System.Drawing.Point(18, 81);
            this.textBoxDataSource.Name = "textBoxDataSource";
            this.textBoxDataSource.Size = new System.Drawing.Size(211, 20);
            this.textBoxDataSource.TabIndex = 3;
            // 
            // comboBoxFileVersion
            // 
            this.comboBoxFileVersion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFileVersion.FormattingEnabled = true;
            this.comboBoxFileVersion.Location = new System.Drawing.Point(250, 265);
            this.comboBoxFileVersion.Name = "comboBoxFileVersion";
            this.comboBoxFileVersion.Size = new System.Drawing.Size(119, 21);
            this.comboBoxFileVersion.TabIndex = 9;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.textBoxPassword);
            this.groupBox1.Controls.Add(this.textBoxUserID);
            this.groupBox1.Controls.Add(this.labelPassword);
            this.groupBox1.Controls.Add(this.labelUserID);
            this.groupBox1.Controls.Add(this.radioBtnOSAuth);
            this.groupBox1.Controls.Add(this.radioBtnPasswordAuth);
            this.groupBox1.Location = new System.Drawing.Point(18, 107);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(351, 130);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Log on the server";
            // 
            // textBoxPassword
            // 
            this.textBoxPassword.Location = new System.Drawing.Point(150, 69);
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.Size = new System.Drawing.Size(143, 20);
            this.textBoxPassword.TabIndex = 4;
            // 
            // textBoxUserID
            // 
            this.textBoxUserID.Location = new System.Drawing.Point(150, 44);
            this.textBoxUserID.Name = "textBoxUserID";
            this.textBoxUserID.Size = new System.Drawing.Size(143, 20);
            this.textBoxUserID.TabIndex = 2;
            // 
            // labelPassword
            // 
            this.labelPassword.AutoSize = true;
            this.labelPassword.Location = new System.Drawing.Point(60, 72);
            this.labelPassword.Name = "labelPassword";
            this.labelPassword.Size = new System.Drawing.Size(56, 13);
            this.labelPassword.TabIndex = 3;
            this.labelPassword.Text = "Password:";
            // 
            // labelUserID
            // 
            this.labelUserID.AutoSize = true;
            this.labelUserID.Location = new System.Drawing.Point(60, 47);
            this.labelUserID.Name = "labelUserID";
            this.labelUserID.Size = new System.Drawing.Size(61, 13);
            this.labelUserID.TabIndex = 1;
            this.labelUserID.Text = "User name:";
            // 
            // radioBtnOSAuth
            // 
            this.radioBtnOSAuth.AutoSize = true;
            this.radioBtnOSAuth.Location = new System.Drawing.Point(30, 107);
            this.radioBtnOSAuth.Name = "radioBtnOSAuth";
            this.radioBtnOSAuth.Size = new System.Drawing.Size(158, 17);
            this.radioBtnOSAuth.TabIndex = 5;
            this.radioBtnOSAuth.TabStop = true;
            this.radioBtnOSAuth.Text = "OS Integrited Authentication";
            this.radioBtnOSAuth.UseVisualStyleBackColor = true;
            // 
            // radioBtnPasswordAuth
            // 
            this.radioBtnPasswordAuth.AutoSize = true;
            this.radioBtnPasswordAuth.Location = new System.Drawing.Point(30, 20);
            this.radioBtnPasswordAuth.Name = "radioBtnPasswordAuth";
            this.radioBtnPasswordAuth.Size = new System.Drawing.Size(145, 17);
            this.radioBtnPasswordAuth.TabIndex = 0;
            this.radioBtnPasswordAuth.TabStop = true;
            this.radioBtnPasswordAuth.Text = "DB Server Authentication";
            this.radioBtnPasswordAuth.UseVisualStyleBackColor = true;
            // 
            // labelServerPort
            // 
            this.labelServerPort.AutoSize = true;
            this.labelServerPort.Location = new System.Drawing.Point(247, 65);
            this.labelServerPort.Name = "labelServerPort";
            this.labelServerPort.Size = new System.Drawing.Size(29, 13);
            this.labelServerPort.TabIndex = 4;
            this.labelServerPort.Text = "Port:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(15, 22);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(66, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "DB provider:";
            // 
            // textBoxServerPort
            // 
            this.textBoxServerPort.Location = new System.Drawing.Point(250, 81);
            this.textBoxServerPort.Name = "textBoxServerPort";
            this.textBoxServerPort.Size = new System.Drawing.Size(119, 20);
            this.textBoxServerPort.TabIndex = 5;
            // 
            // labelDataSource
            // 
            this.labelDataSource.AutoSize = true;
            this.labelDataSource.Location = new System.Drawing.Point(15, 65);
            this.labelDataSource.Name = "labelDataSource";
            this.labelDataSource.Size = new System.Drawing.Size(160, 13);
            this.labelDataSource.TabIndex = 2;
            this.labelDataSource.Text = "Server name (or server location):";
            // 
            // labelDatabase
            // 
            this.labelDatabase.AutoSize = true;
            this.labelDatabase.Location = new System.Drawing.Point(15, 249);
            this.labelDatabase.Name = "labelDatabase";
            this.labelDatabase.Size = new System.Drawing.Size(56, 13);
            this.labelDatabase.TabIndex = 7;
            this.labelDatabase.Text = "Database:";
            // 
            // textBoxDatabase
            // 
            this.textBoxDatabase.Location = new System.Drawing.Point(18, 265);
            this.textBoxDatabase.Name = "textBoxDatabase";
            this.textBoxDatabase.Size = new System.Drawing.Size(211, 20);
            this.textBoxDatabase.TabIndex = 8;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnGenerateConnection);
            this.panel1.Controls.Add(this.bevel2);
            this.panel1.Controls.Add(this.btnExit);
            this.panel1.Controls.Add(this.btnTestConnection);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(3, 468);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(475, 64);
            this.panel1.TabIndex = 21;
            // 
            // btnGenerateConnection
            // 
            this.btnGenerateConnection.Location = new System.Drawing.Point(93, 18);
            this.btnGenerateConnection.Name = "btnGenerateConnection";
            this.btnGenerateConnection.Size = new System.Drawing.Size(129, 23);
            this.btnGenerateConnection.TabIndex = 0;
            this.btnGenerateConnection.Text = "&Generate Connection";
            this.btnGenerateConnection.UseVisualStyleBackColor = true;
            this.btnGenerateConnection.Click += new System.EventHandler(this.btnGenerateConnection_Click);
            // 
            // bevel2
            // 
            this.bevel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.bevel2.Location = new System.Drawing.Point(0, 0);
            this.bevel2.Name = "bevel2";
            this.bevel2.Shape = System.Windows.Forms.Border3DSide.Top;
            this.bevel2.Size = new System.Drawing.Size(475, 2);
            this.bevel2.TabIndex = 3;
            this.bevel2.Text = "bevel2";
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(363, 18);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(88, 23);
            this.btnExit.TabIndex = 2;
            this.btnExit.Text = "E&xit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnTestConnection
            // 
            this.btnTestConnection.Location = new System.Drawing.Point(228, 18);
            this.btnTestConnection.Name = "btnTestConnection";
            this.btnTestConnection.Size = new System.Drawing.Size(129, 23);
            this.btnTestConnection.TabIndex = 1;
            this.btnTestConnection.Text = "&Test Connection";
            this.btnTestConnection.UseVisualStyleBackColor = true;
            this.btnTestConnection.Click += new System.EventHandler(this.btnTestConnection_Click);
            // 
            // FormConnConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(489, 561);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FormConnConfig";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DbConnConfig Builder";
            this.Load += new System.EventHandler(this.FormConnConfig_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPageBuildByConfig.ResumeLayout(false);
            this.tabPageBuildByConfig.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.tabPageBuildByWizard.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageBuildByConfig;
        private System.Windows.Forms.TabPage tabPageBuildByWizard;
        private System.Windows.Forms.RichTextBox textBoxConnectionSection2;
        private System.Windows.Forms.Label labelDataSource;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox textBoxPassword;
        private System.Windows.Forms.TextBox textBoxUserID;
        private System.Windows.Forms.Label labelPassword;
        private System.Windows.Forms.Label labelUserID;
        private System.Windows.Forms.RadioButton radioBtnOSAuth;
        private System.Windows.Forms.RadioButton radioBtnPasswordAuth;
        private System.Windows.Forms.TextBox textBoxDataSource;
        private System.Windows.Forms.ComboBox comboBoxDbPlugins;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.RichTextBox textBoxConnectionSection1;
        private System.Windows.Forms.Button buttonGoWizard;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button buttonExit2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnTestConnection;
        private System.Windows.Forms.TextBox textBoxDatabase;
        private System.Windows.Forms.Label labelDatabase;
        private System.Windows.Forms.Label labelServerPort;
        private System.Windows.Forms.TextBox textBoxServerPort;
        private Bevel bevel1;
        private Bevel bevel2;
        private System.Windows.Forms.Label labelFileVersion;
        private System.Windows.Forms.ComboBox comboBoxFileVersion;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label_AdditionalInfo;
        private System.Windows.Forms.Button btnGenerateConnection;
    }
}
