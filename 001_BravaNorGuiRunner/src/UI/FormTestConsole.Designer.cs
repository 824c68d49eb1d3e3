using System;
using System.Collections.Generic;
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
using BravaNor.Utils;

namespace BravaNor.GuiRunner.UI
{
    partial class FormTestConsole : Form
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
            this.components = new System.ComponentModel.Container();
            BravaNor.GuiRunner.Properties.FormResources resources = new BravaNor.GuiRunner.Properties.FormResources(typeof(FormTestConsole));
            this.exportFlagImageList = new System.Windows.Forms.ImageList(this.components);
            this.mainMenuStrip = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openCaseFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reloadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.openProjectFiletoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reloadProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.testToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.runSelectedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.runGridToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.runCaseFiletoolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.freshExportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.exportGridToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.freshExportGrid2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.stopToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.switchUnitCaseGridToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.switchPerfGridToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.helpDocumentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.officialWebsiteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.testStateImages = new System.Windows.Forms.ImageList(this.components);
            this.openTestFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.testCaseFileToolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripComboBoxTestcaseFile = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.loadFileToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.OpenFilebyIEToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonOpenByNotepad = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonOpenByOS = new System.Windows.Forms.ToolStripButton();
            this.testCommandToolStrip = new System.Windows.Forms.ToolStrip();
            this.runCaseFileToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.runGridToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.runToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.exportToolStripSplitButton = new System.Windows.Forms.ToolStripSplitButton();
            this.freshExport2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportGridToolStripSplitButton = new System.Windows.Forms.ToolStripSplitButton();
            this.freshExportGridToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.stopToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.bevel1 = new BravaNor.UIControls.Bevel();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.testGridTabControl = new System.Windows.Forms.TabControl();
            this.unitGridTabPage = new System.Windows.Forms.TabPage();
            this.unitTestsGrid = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column9 = new System.Windows.Forms.DataGridViewImageColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewImageColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewButtonColumn3 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.Column11 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.caseGridContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.runSelectedContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyCaseToClipboardMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyGridToClipboardMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.perfGridTabPage = new System.Windows.Forms.TabPage();
            this.perfTestsGrid = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewImageColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.bevel2 = new BravaNor.UIControls.Bevel();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.outputRichTextBox = new System.Windows.Forms.RichTextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel_XmlSectionView = new System.Windows.Forms.Panel();
            this.panel_toolStrip_WebBrowser = new System.Windows.Forms.Panel();
            this.toolStrip_WebBrowser = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel_WebBrowserCopyHint = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel5 = new System.Windows.Forms.ToolStripLabel();
            this.zoomInWebBrowsertoolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.zoomOutWebBrowsertoolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.zoom50toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.zoom75toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.zoom90toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.zoom100toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.zoom110toolStripMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
            this.zoom125toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.zoom150toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
            this.zoom200toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            this.panel2 = new System.Windows.Forms.Panel();
            this.objectInpectorComboBox2 = new BravaNor.UIControls.ImageComboBox.ImageComboBox();
            this.caseFileObjectImageList = new System.Windows.Forms.ImageList(this.components);
            this.panel5 = new System.Windows.Forms.Panel();
            this.checkBoxSortByCategory = new System.Windows.Forms.CheckBox();
            this.panel13 = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.listViewQuickSearchResult = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.quickSearchResultContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.locateInInspectorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.locateInGridToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel12 = new System.Windows.Forms.Panel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.checkBoxMatchWholeWord = new System.Windows.Forms.CheckBox();
            this.buttonQuickSearch = new System.Windows.Forms.Button();
            this.textBoxSearchCaseObject = new System.Windows.Forms.TextBox();
            this.timerTestElapsed = new System.Windows.Forms.Timer(this.components);
            this.panel6 = new System.Windows.Forms.Panel();
            this.statusStrip2 = new System.Windows.Forms.StatusStrip();
            this.elapsedTimeToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.processBarStatusStrip = new System.Windows.Forms.StatusStrip();
            this.progressbarToolStripDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.panel8 = new System.Windows.Forms.Panel();
            this.bevel4 = new BravaNor.UIControls.Bevel();
            this.projectFileToolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripComboBox1 = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripComboBox2 = new System.Windows.Forms.ToolStripComboBox();
            this.mainMenuStrip.SuspendLayout();
            this.testCaseFileToolStrip.SuspendLayout();
            this.testCommandToolStrip.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.testGridTabControl.SuspendLayout();
            this.unitGridTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.unitTestsGrid)).BeginInit();
            this.caseGridContextMenuStrip.SuspendLayout();
            this.perfGridTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.perfTestsGrid)).BeginInit();
            this.tabControl2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel_toolStrip_WebBrowser.SuspendLayout();
            this.toolStrip_WebBrowser.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel13.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.quickSearchResultContextMenuStrip.SuspendLayout();
            this.panel12.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel6.SuspendLayout();
            this.statusStrip2.SuspendLayout();
            this.panel7.SuspendLayout();
            this.processBarStatusStrip.SuspendLayout();
            this.panel8.SuspendLayout();
            this.projectFileToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // exportFlagImageList
            // 
            this.exportFlagImageList.Images.AddRange(resources.GetImageListImages("exportFlagImageList"));
            this.exportFlagImageList.TransparentColor = System.Drawing.Color.Magenta;
            this.exportFlagImageList.Images.SetKeyName(0, "Flag_green.bmp");
            this.exportFlagImageList.Images.SetKeyName(1, "XMLFile.bmp");
            // 
            // mainMenuStrip
            // 
            this.mainMenuStrip.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.mainMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.testToolStripMenuItem,
            this.toolStripMenuItem2,
            this.toolsToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.mainMenuStrip.Location = new System.Drawing.Point(0, 0);
            this.mainMenuStrip.Name = "mainMenuStrip";
            this.mainMenuStrip.Size = new System.Drawing.Size(925, 24);
            this.mainMenuStrip.TabIndex = 8;
            this.mainMenuStrip.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openCaseFileToolStripMenuItem,
            this.reloadToolStripMenuItem,
            this.toolStripMenuItem1,
            this.openProjectFiletoolStripMenuItem,
            this.reloadProjectToolStripMenuItem,
            this.toolStripSeparator7,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(35, 20);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // openCaseFileToolStripMenuItem
            // 
            this.openCaseFileToolStripMenuItem.Name = "openCaseFileToolStripMenuItem";
            this.openCaseFileToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.openCaseFileToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.openCaseFileToolStripMenuItem.Text = "Open case file...";
            this.openCaseFileToolStripMenuItem.Click += new System.EventHandler(this.openCaseFileToolStripMenuItem_Click);
            // 
            // reloadToolStripMenuItem
            // 
            this.reloadToolStripMenuItem.Name = "reloadToolStripMenuItem";
            this.reloadToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.L)));
            this.reloadToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.reloadToolStripMenuItem.Text = "Load case file";
            this.reloadToolStripMenuItem.Click += new System.EventHandler(this.loadFileToolStripButton_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(191, 6);
            this.toolStripMenuItem1.Visible = false;
            // 
            // openProjectFiletoolStripMenuItem
            // 
            this.openProjectFiletoolStripMenuItem.Name = "openProjectFiletoolStripMenuItem";
            this.openProjectFiletoolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.openProjectFiletoolStripMenuItem.Text = "Open project file";
            this.openProjectFiletoolStripMenuItem.Visible = false;
            this.openProjectFiletoolStripMenuItem.Click += new System.EventHandler(this.openProjectFiletoolStripMenuItem_Click);
            // 
            // reloadProjectToolStripMenuItem
            // 
            this.reloadProjectToolStripMenuItem.Name = "reloadProjectToolStripMenuItem";
            this.reloadProjectToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.reloadProjectToolStripMenuItem.Text = "Reload project file";
            this.reloadProjectToolStripMenuItem.Visible = false;
            this.reloadProjectToolStripMenuItem.Click += new System.EventHandler(this.reloadProjectToolStripMenuItem_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(191, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // testToolStripMenuItem
            // 
            this.testToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.runSelectedToolStripMenuItem,
            this.runGridToolStripMenuItem,
            this.runCaseFiletoolStripMenuItem2,
            this.toolStripSeparator1,
            this.exportToolStripMenuItem,
            this.freshExportToolStripMenuItem,
            this.toolStripSeparator5,
            this.exportGridToolStripMenuItem,
            this.freshExportGrid2ToolStripMenuItem,
            this.toolStripSeparator6,
            this.stopToolStripMenuItem});
            this.testToolStripMenuItem.Name = "testToolStripMenuItem";
            this.testToolStripMenuItem.Size = new System.Drawing.Size(38, 20);
            this.testToolStripMenuItem.Text = "&Run";
            // 
            // runSelectedToolStripMenuItem
            // 
            this.runSelectedToolStripMenuItem.Name = "runSelectedToolStripMenuItem";
            this.runSelectedToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F10;
            this.runSelectedToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            this.runSelectedToolStripMenuItem.Text = "Run selected";
            this.runSelectedToolStripMenuItem.ToolTipText = "Run selected case";
            this.runSelectedToolStripMenuItem.Click += new System.EventHandler(this.runToolStripButton_Click);
            // 
            // runGridToolStripMenuItem
            // 
            this.runGridToolStripMenuItem.Name = "runGridToolStripMenuItem";
            this.runGridToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.runGridToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            this.runGridToolStripMenuItem.Text = "Run grid";
            this.runGridToolStripMenuItem.ToolTipText = "Run all cases in grid";
            this.runGridToolStripMenuItem.Click += new System.EventHandler(this.runGridToolStripButton_Click);
            // 
            // runCaseFiletoolStripMenuItem2
            // 
            this.runCaseFiletoolStripMenuItem2.Name = "runCaseFiletoolStripMenuItem2";
            this.runCaseFiletoolStripMenuItem2.ShortcutKeys = System.Windows.Forms.Keys.F4;
            this.runCaseFiletoolStripMenuItem2.Size = new System.Drawing.Size(231, 22);
            this.runCaseFiletoolStripMenuItem2.Text = "Run case file";
            this.runCaseFiletoolStripMenuItem2.ToolTipText = "Run all cases in case file";
            this.runCaseFiletoolStripMenuItem2.Click += new System.EventHandler(this.runCaseFiletoolStripMenuItem2_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(228, 6);
            // 
            // exportToolStripMenuItem
            // 
            this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
            this.exportToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F10 | System.Windows.Forms.Keys.Control)));
            this.exportToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            this.exportToolStripMenuItem.Text = "Export";
            this.exportToolStripMenuItem.ToolTipText = "Export resultset of selected case into file";
            this.exportToolStripMenuItem.Click += new System.EventHandler(this.exportToolStripSplitButton_ButtonClick);
            // 
            // freshExportToolStripMenuItem
            // 
            this.freshExportToolStripMenuItem.Name = "freshExportToolStripMenuItem";
            this.freshExportToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.F10 | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control)));
            this.freshExportToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            this.freshExportToolStripMenuItem.Text = "Fresh export";
            this.freshExportToolStripMenuItem.ToolTipText = "Export resultset of selected case into file (force run before export)";
            this.freshExportToolStripMenuItem.Click += new System.EventHandler(this.freshExportToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(228, 6);
            // 
            // exportGridToolStripMenuItem
            // 
            this.exportGridToolStripMenuItem.Name = "exportGridToolStripMenuItem";
            this.exportGridToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F5 | System.Windows.Forms.Keys.Control)));
            this.exportGridToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            this.exportGridToolStripMenuItem.Text = "Export grid";
            this.exportGridToolStripMenuItem.ToolTipText = "Export resultsets into files for all cases in grid";
            this.exportGridToolStripMenuItem.Click += new System.EventHandler(this.exportGridToolStripSplitButton_ButtonClick);
            // 
            // freshExportGrid2ToolStripMenuItem
            // 
            this.freshExportGrid2ToolStripMenuItem.Name = "freshExportGrid2ToolStripMenuItem";
            this.freshExportGrid2ToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.F5 | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control)));
            this.freshExportGrid2ToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            this.freshExportGrid2ToolStripMenuItem.Text = "Fresh export grid";
            this.freshExportGrid2ToolStripMenuItem.ToolTipText = "Export resultsets into files for all cases in grid (force run before export)";
            this.freshExportGrid2ToolStripMenuItem.Click += new System.EventHandler(this.freshExportGridToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(228, 6);
            this.toolStripSeparator6.Visible = false;
            // 
            // stopToolStripMenuItem
            // 
            this.stopToolStripMenuItem.Name = "stopToolStripMenuItem";
            this.stopToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Cancel | System.Windows.Forms.Keys.ShiftKey) 
            | System.Windows.Forms.Keys.Control)));
            this.stopToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            this.stopToolStripMenuItem.Text = "Stop";
            this.stopToolStripMenuItem.Click += new System.EventHandler(this.stopToolStripButton_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.switchUnitCaseGridToolStripMenuItem,
            this.switchPerfGridToolStripMenuItem});
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(41, 20);
            this.toolStripMenuItem2.Text = "&View";
            // 
            // switchUnitCaseGridToolStripMenuItem
            // 
            this.switchUnitCaseGridToolStripMenuItem.Name = "switchUnitCaseGridToolStripMenuItem";
            this.switchUnitCaseGridToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D)));
            this.switchUnitCaseGridToolStripMenuItem.Size = new System.Drawing.Size(239, 22);
            this.switchUnitCaseGridToolStripMenuItem.Text = "Switch to Unit Testing Grid";
            this.switchUnitCaseGridToolStripMenuItem.Click += new System.EventHandler(this.switchUnitCaseGridToolStripMenuItem_Click);
            // 
            // switchPerfGridToolStripMenuItem
            // 
            this.switchPerfGridToolStripMenuItem.Name = "switchPerfGridToolStripMenuItem";
            this.switchPerfGridToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this.switchPerfGridToolStripMenuItem.Size = new System.Drawing.Size(239, 22);
            this.switchPerfGridToolStripMenuItem.Text = "Switch to Perf Testing Grid";
            this.switchPerfGridToolStripMenuItem.Click += new System.EventHandler(this.switchPerfGridToolStripMenuItem_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.optionsToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.toolsToolStripMenuItem.Text = "&Tools";
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Size = new System.Drawing.Size(111, 22);
            this.optionsToolStripMenuItem.Text = "Options";
            this.optionsToolStripMenuItem.Click += new System.EventHandler(this.optionsToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem,
            this.toolStripSeparator8,
            this.helpDocumentToolStripMenuItem,
            this.officialWebsiteToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.aboutToolStripMenuItem.Text = "&About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(170, 6);
            // 
            // helpDocumentToolStripMenuItem
            // 
            this.helpDocumentToolStripMenuItem.Name = "helpDocumentToolStripMenuItem";
            this.helpDocumentToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.helpDocumentToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.helpDocumentToolStripMenuItem.Text = "Online document";
            this.helpDocumentToolStripMenuItem.Click += new System.EventHandler(this.helpDocumentToolStripMenuItem_Click);
            // 
            // officialWebsiteToolStripMenuItem
            // 
            this.officialWebsiteToolStripMenuItem.Name = "officialWebsiteToolStripMenuItem";
            this.officialWebsiteToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.officialWebsiteToolStripMenuItem.Text = "Goto website";
            this.officialWebsiteToolStripMenuItem.Click += new System.EventHandler(this.officialWebsiteToolStripMenuItem_Click);
            // 
            // testStateImages
            // 
            this.testStateImages.Images.AddRange(resources.GetImageListImages("testStateImages"));
            this.testStateImages.TransparentColor = System.Drawing.Color.White;
            this.testStateImages.Images.SetKeyName(0, "");
            this.testStateImages.Images.SetKeyName(1, "");
            this.testStateImages.Images.SetKeyName(2, "");
            this.testStateImages.Images.SetKeyName(3, "");
            // 
            // openTestFileDialog
            // 
            this.openTestFileDialog.Filter = "Testcase files|*.xml;*.dbtest|All files|*.*";
            // 
            // testCaseFileToolStrip
            // 
            this.testCaseFileToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.toolStripComboBoxTestcaseFile,
            this.toolStripSeparator11,
            this.loadFileToolStripButton,
            this.toolStripSeparator4,
            this.OpenFilebyIEToolStripButton,
            this.toolStripButtonOpenByNotepad,
            this.toolStripButtonOpenByOS});
            this.testCaseFileToolStrip.Location = new System.Drawing.Point(0, 24);
            this.testCaseFileToolStrip.Name = "testCaseFileToolStrip";
            this.testCaseFileToolStrip.Size = new System.Drawing.Size(925, 25);
            this.testCaseFileToolStrip.TabIndex = 2;
            this.testCaseFileToolStrip.Text = "toolStrip2";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(74, 22);
            this.toolStripLabel1.Text = "Test case file:";
            // 
            // toolStripComboBoxTestcaseFile
            // 
            this.toolStripComboBoxTestcaseFile.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.toolStripComboBoxTestcaseFile.Name = "toolStripComboBoxTestcaseFile";
            this.toolStripComboBoxTestcaseFile.Size = new System.Drawing.Size(429, 25);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.BackColor = System.Drawing.Color.Black;
            this.toolStripSeparator11.ForeColor = System.Drawing.Color.Black;
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(6, 25);
            // 
            // loadFileToolStripButton
            // 
            this.loadFileToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("loadFileToolStripButton.Image")));
            this.loadFileToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.loadFileToolStripButton.Name = "loadFileToolStripButton";
            this.loadFileToolStripButton.Size = new System.Drawing.Size(50, 22);
            this.loadFileToolStripButton.Text = "Load";
            this.loadFileToolStripButton.ToolTipText = "Load testcase file";
            this.loadFileToolStripButton.Click += new System.EventHandler(this.loadFileToolStripButton_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // OpenFilebyIEToolStripButton
            // 
            this.OpenFilebyIEToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("OpenFilebyIEToolStripButton.Image")));
            this.OpenFilebyIEToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.OpenFilebyIEToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.OpenFilebyIEToolStripButton.Name = "OpenFilebyIEToolStripButton";
            this.OpenFilebyIEToolStripButton.Size = new System.Drawing.Size(37, 22);
            this.OpenFilebyIEToolStripButton.Text = "IE";
            this.OpenFilebyIEToolStripButton.ToolTipText = "Open with iexplorer";
            this.OpenFilebyIEToolStripButton.Click += new System.EventHandler(this.OpenFilebyIEToolStripButton_Click);
            // 
            // toolStripButtonOpenByNotepad
            // 
            this.toolStripButtonOpenByNotepad.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonOpenByNotepad.Image")));
            this.toolStripButtonOpenByNotepad.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonOpenByNotepad.Name = "toolStripButtonOpenByNotepad";
            this.toolStripButtonOpenByNotepad.Size = new System.Drawing.Size(71, 22);
            this.toolStripButtonOpenByNotepad.Text = " Notepad";
            this.toolStripButtonOpenByNotepad.ToolTipText = "Open with Notepad";
            this.toolStripButtonOpenByNotepad.Click += new System.EventHandler(this.toolStripButtonOpenByNotepad_Click);
            // 
            // toolStripButtonOpenByOS
            // 
            this.toolStripButtonOpenByOS.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonOpenByOS.Image")));
            this.toolStripButtonOpenByOS.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonOpenByOS.Name = "toolStripButtonOpenByOS";
            this.toolStripButtonOpenByOS.Size = new System.Drawing.Size(53, 22);
            this.toolStripButtonOpenByOS.Text = "Open";
            this.toolStripButtonOpenByOS.ToolTipText = "Open with associated application";
            this.toolStripButtonOpenByOS.Click += new System.EventHandler(this.toolStripButtonOpenByOS_Click);
            // 
            // testCommandToolStrip
            // 
            this.testCommandToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.runCaseFileToolStripButton,
            this.runGridToolStripButton,
            this.runToolStripButton,
            this.toolStripSeparator2,
            this.exportToolStripSplitButton,
            this.exportGridToolStripSplitButton,
            this.toolStripSeparator3,
            this.stopToolStripButton});
            this.testCommandToolStrip.Location = new System.Drawing.Point(0, 49);
            this.testCommandToolStrip.Name = "testCommandToolStrip";
            this.testCommandToolStrip.Size = new System.Drawing.Size(925, 25);
            this.testCommandToolStrip.TabIndex = 15;
            this.testCommandToolStrip.Text = "toolStrip1";
            // 
            // runCaseFileToolStripButton
            // 
            this.runCaseFileToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("runCaseFileToolStripButton.Image")));
            this.runCaseFileToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.runCaseFileToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.runCaseFileToolStripButton.Name = "runCaseFileToolStripButton";
            this.runCaseFileToolStripButton.Size = new System.Drawing.Size(108, 22);
            this.runCaseFileToolStripButton.Text = "Run case file(F4)";
            this.runCaseFileToolStripButton.Click += new System.EventHandler(this.runCaseFiletoolStripMenuItem2_Click);
            // 
            // runGridToolStripButton
            // 
            this.runGridToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("runGridToolStripButton.Image")));
            this.runGridToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.runGridToolStripButton.Name = "runGridToolStripButton";
            this.runGridToolStripButton.Size = new System.Drawing.Size(87, 22);
            this.runGridToolStripButton.Text = "Run grid(F5)";
            this.runGridToolStripButton.ToolTipText = "Run all cases in grid";
            this.runGridToolStripButton.Click += new System.EventHandler(this.runGridToolStripButton_Click);
            // 
            // runToolStripButton
            // 
            this.runToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("runToolStripButton.Image")));
            this.runToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.runToolStripButton.Name = "runToolStripButton";
            this.runToolStripButton.Size = new System.Drawing.Size(115, 22);
            this.runToolStripButton.Text = "Run selected(F10)";
            this.runToolStripButton.ToolTipText = "Run selected case";
            this.runToolStripButton.Click += new System.EventHandler(this.runToolStripButton_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // exportToolStripSplitButton
            // 
            this.exportToolStripSplitButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.freshExport2ToolStripMenuItem});
            this.exportToolStripSplitButton.Image = ((System.Drawing.Image)(resources.GetObject("exportToolStripSplitButton.Image")));
            this.exportToolStripSplitButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.exportToolStripSplitButton.Name = "exportToolStripSplitButton";
            this.exportToolStripSplitButton.Size = new System.Drawing.Size(71, 22);
            this.exportToolStripSplitButton.Text = "Export";
            this.exportToolStripSplitButton.ToolTipText = "Export resultset of selected case into file";
            this.exportToolStripSplitButton.ButtonClick += new System.EventHandler(this.exportToolStripSplitButton_ButtonClick);
            // 
            // freshExport2ToolStripMenuItem
            // 
            this.freshExport2ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("freshExport2ToolStripMenuItem.Image")));
            this.freshExport2ToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.freshExport2ToolStripMenuItem.Name = "freshExport2ToolStripMenuItem";
            this.freshExport2ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.freshExport2ToolStripMenuItem.Text = "Fresh export";
            this.freshExport2ToolStripMenuItem.ToolTipText = "Export resultset of selected case into file (force run before export)";
            this.freshExport2ToolStripMenuItem.Click += new System.EventHandler(this.freshExportToolStripMenuItem_Click);
            // 
            // exportGridToolStripSplitButton
            // 
            this.exportGridToolStripSplitButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.freshExportGridToolStripMenuItem});
            this.exportGridToolStripSplitButton.Image = ((System.Drawing.Image)(resources.GetObject("exportGridToolStripSplitButton.Image")));
            this.exportGridToolStripSplitButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.exportGridToolStripSplitButton.Name = "exportGridToolStripSplitButton";
            this.exportGridToolStripSplitButton.Size = new System.Drawing.Size(92, 22);
            this.exportGridToolStripSplitButton.Text = "Export grid";
            this.exportGridToolStripSplitButton.ToolTipText = "Export resultsets into files for all cases in grid";
            this.exportGridToolStripSplitButton.ButtonClick += new System.EventHandler(this.exportGridToolStripSplitButton_ButtonClick);
            // 
            // freshExportGridToolStripMenuItem
            // 
            this.freshExportGridToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("freshExportGridToolStripMenuItem.Image")));
            this.freshExportGridToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.freshExportGridToolStripMenuItem.Name = "freshExportGridToolStripMenuItem";
            this.freshExportGridToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.freshExportGridToolStripMenuItem.Text = "Fresh export gird";
            this.freshExportGridToolStripMenuItem.ToolTipText = "Export resultsets into files for all cases in grid (force run before export)";
            this.freshExportGridToolStripMenuItem.Click += new System.EventHandler(this.freshExportGridToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // stopToolStripButton
            // 
            this.stopToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("stopToolStripButton.Image")));
            this.stopToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.stopToolStripButton.Name = "stopToolStripButton";
            this.stopToolStripButton.Size = new System.Drawing.Size(111, 22);
            this.stopToolStripButton.Text = "Stop(Ctrl+Pause)";
            this.stopToolStripButton.ToolTipText = "Stop run";
            this.stopToolStripButton.Click += new System.EventHandler(this.stopToolStripButton_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.bevel1);
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.panel1);
            this.splitContainer1.Size = new System.Drawing.Size(925, 562);
            this.splitContainer1.SplitterDistance = 491;
            this.splitContainer1.TabIndex = 16;
            // 
            // bevel1
            // 
            this.bevel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.bevel1.Location = new System.Drawing.Point(488, 0);
            this.bevel1.Name = "bevel1";
            this.bevel1.Shape = System.Windows.Forms.Border3DSide.Right;
            this.bevel1.Size = new System.Drawing.Size(3, 562);
            this.bevel1.TabIndex = 31;
            this.bevel1.Text = "bevel1";
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.testGridTabControl);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.bevel2);
            this.splitContainer2.Panel2.Controls.Add(this.tabControl2);
            this.splitContainer2.Size = new System.Drawing.Size(491, 562);
            this.splitContainer2.SplitterDistance = 386;
            this.splitContainer2.TabIndex = 0;
            // 
            // testGridTabControl
            // 
            this.testGridTabControl.Controls.Add(this.unitGridTabPage);
            this.testGridTabControl.Controls.Add(this.perfGridTabPage);
            this.testGridTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.testGridTabControl.ImageList = this.testStateImages;
            this.testGridTabControl.Location = new System.Drawing.Point(0, 0);
            this.testGridTabControl.Name = "testGridTabControl";
            this.testGridTabControl.SelectedIndex = 0;
            this.testGridTabControl.Size = new System.Drawing.Size(491, 386);
            this.testGridTabControl.TabIndex = 10;
            // 
            // unitGridTabPage
            // 
            this.unitGridTabPage.Controls.Add(this.unitTestsGrid);
            this.unitGridTabPage.Location = new System.Drawing.Point(4, 23);
            this.unitGridTabPage.Name = "unitGridTabPage";
            this.unitGridTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.unitGridTabPage.Size = new System.Drawing.Size(483, 359);
            this.unitGridTabPage.TabIndex = 1;
            this.unitGridTabPage.Text = "Unit Testing";
            this.unitGridTabPage.UseVisualStyleBackColor = true;
            // 
            // unitTestsGrid
            // 
            this.unitTestsGrid.AllowUserToAddRows = false;
            this.unitTestsGrid.AllowUserToDeleteRows = false;
            this.unitTestsGrid.BackgroundColor = System.Drawing.SystemColors.Window;
            this.unitTestsGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.unitTestsGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn3,
            this.Column12,
            this.Column9,
            this.Column3,
            this.Column8,
            this.dataGridViewButtonColumn3,
            this.Column11});
            this.unitTestsGrid.ContextMenuStrip = this.caseGridContextMenuStrip;
            this.unitTestsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.unitTestsGrid.Location = new System.Drawing.Point(3, 3);
            this.unitTestsGrid.MultiSelect = false;
            this.unitTestsGrid.Name = "unitTestsGrid";
            this.unitTestsGrid.RowHeadersWidth = 24;
            this.unitTestsGrid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.unitTestsGrid.RowTemplate.Height = 23;
            this.unitTestsGrid.Size = new System.Drawing.Size(477, 353);
            this.unitTestsGrid.TabIndex = 29;
            this.unitTestsGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(
            this.perfTestsGrid_CellDoubleClick);
            this.unitTestsGrid.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.unitTestsGrid_CellEnter);
            this.unitTestsGrid.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.unitTestsGrid_CellContentClick);
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DataPropertyName = "CaseName";
            this.dataGridViewTextBoxColumn3.HeaderText = "UnitTest";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.Width = 250;
            // 
            // Column12
            // 
            this.Column12.DataPropertyName = "ProgressText";
            this.Column12.HeaderText = "Progress";
            this.Column12.Name = "Column12";
            this.Column12.Width = 50;
            // 
            // Column9
            // 
            this.Column9.DataPropertyName = "StateImage";
            this.Column9.HeaderText = "State";
            this.Column9.Name = "Column9";
            this.Column9.Width = 36;
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "ExportedImage";
            this.Column3.HeaderText = "Exported";
            this.Column3.Name = "Column3";
            this.Column3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Column3.Width = 52;
            // 
            // Column8
            // 
            this.Column8.DataPropertyName = "AssertionText";
            this.Column8.HeaderText = "Assertion";
            this.Column8.Name = "Column8";
            this.Column8.Width = 110;
            // 
            // dataGridViewButtonColumn3
            // 
            this.dataGridViewButtonColumn3.HeaderText = "Detail";
            this.dataGridViewButtonColumn3.Name = "dataGridViewButtonColumn3";
            this.dataGridViewButtonColumn3.Width = 36;
            // 
            // Column11
            // 
            this.Column11.HeaderText = "Diff";
            this.Column11.Name = "Column11";
            this.Column11.Width = 36;
            // 
            // caseGridContextMenuStrip
            // 
            this.caseGridContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.runSelectedContextMenuItem,
            this.copyCaseToClipboardMenuItem,
            this.copyGridToClipboardMenuItem});
            this.caseGridContextMenuStrip.Name = "caseGridContextMenuStrip";
            this.caseGridContextMenuStrip.Size = new System.Drawing.Size(202, 70);
            // 
            // runSelectedContextMenuItem
            // 
            this.runSelectedContextMenuItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.runSelectedContextMenuItem.Name = "runSelectedContextMenuItem";
            this.runSelectedContextMenuItem.Size = new System.Drawing.Size(201, 22);
            this.runSelectedContextMenuItem.Text = "Run selected";
            this.runSelectedContextMenuItem.Click += new System.EventHandler(this.runToolStripButton_Click);
            // 
            // copyCaseToClipboardMenuItem
            // 
            this.copyCaseToClipboardMenuItem.Name = "copyCaseToClipboardMenuItem";
            this.copyCaseToClipboardMenuItem.Size = new System.Drawing.Size(201, 22);
            this.copyCaseToClipboardMenuItem.Text = "Copy selected to clipboard";
            this.copyCaseToClipboardMenuItem.Click += new System.EventHandler(this.copyCaseToClipboardMenuItem_Click);
            // 
            // copyGridToClipboardMenuItem
            // 
            this.copyGridToClipboardMenuItem.Name = "copyGridToClipboardMenuItem";
            this.copyGridToClipboardMenuItem.Size = new System.Drawing.Size(201, 22);
            this.copyGridToClipboardMenuItem.Text = "Copy grid to clipboard";
            this.copyGridToClipboardMenuItem.Click += new System.EventHandler(this.copyGridToClipboardMenuItem_Click);
            // 
            // perfGridTabPage
            // 
            this.perfGridTabPage.Controls.Add(this.perfTestsGrid);
            this.perfGridTabPage.Location = new System.Drawing.Point(4, 23);
            this.perfGridTabPage.Name = "perfGridTabPage";
            this.perfGridTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.perfGridTabPage.Size = new System.Drawing.Size(483, 359);
            this.perfGridTabPage.TabIndex = 0;
            this.perfGridTabPage.Text = "Perf Testing";
            this.perfGridTabPage.UseVisualStyleBackColor = true;
            // 
            // perfTestsGrid
            // 
            this.perfTestsGrid.AllowUserToAddRows = false;
            this.perfTestsGrid.AllowUserToDeleteRows = false;
            this.perfTestsGrid.BackgroundColor = System.Drawing.SystemColors.Window;
            this.perfTestsGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.perfTestsGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.Column10,
            this.Column1,
            this.Column2,
            this.Column4,
            this.Column5,
            this.Column6,
            this.Column7});
            this.perfTestsGrid.ContextMenuStrip = this.caseGridContextMenuStrip;
            this.perfTestsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.perfTestsGrid.Location = new System.Drawing.Point(3, 3);
            this.perfTestsGrid.MultiSelect = false;
            this.perfTestsGrid.Name = "perfTestsGrid";
            this.perfTestsGrid.RowHeadersWidth = 24;
            this.perfTestsGrid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.perfTestsGrid.RowTemplate.Height = 23;
            this.perfTestsGrid.Size = new System.Drawing.Size(477, 353);
            this.perfTestsGrid.TabIndex = 28;
            this.perfTestsGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.perfTestsGrid_CellDoubleClick);
            this.perfTestsGrid.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.perfTestsGrid_CellEnter);
            this.perfTestsGrid.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.perfTestsGrid_CellContentClick);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "CaseName";
            this.dataGridViewTextBoxColumn1.HeaderText = "PerfTest";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.Width = 250;
            // 
            // Column10
            // 
            this.Column10.DataPropertyName = "ProgressText";
            this.Column10.HeaderText = "Progress";
            this.Column10.Name = "Column10";
            this.Column10.Width = 50;
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "StateImage";
            this.Column1.HeaderText = "State";
            this.Column1.Name = "Column1";
            this.Column1.Width = 36;
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "ExportedImage";
            this.Column2.HeaderText = "Exported";
            this.Column2.Name = "Column2";
            this.Column2.Width = 52;
            // 
            // Column4
            // 
            this.Column4.DataPropertyName = "ExecutionTime";
            this.Column4.HeaderText = "Exec Time";
            this.Column4.Name = "Column4";
            this.Column4.ToolTipText = "Execution Time";
            this.Column4.Width = 50;
            // 
            // Column5
            // 
            this.Column5.DataPropertyName = "FetchTime";
            this.Column5.HeaderText = "Fetch Time";
            this.Column5.Name = "Column5";
            this.Column5.ToolTipText = "Total Fetch Data Time";
            this.Column5.Width = 50;
            // 
            // Column6
            // 
            this.Column6.DataPropertyName = "TotalTime";
            this.Column6.HeaderText = "Total Time";
            this.Column6.Name = "Column6";
            this.Column6.Width = 50;
            // 
            // Column7
            // 
            this.Column7.HeaderText = "Detail";
            this.Column7.Name = "Column7";
            this.Column7.Width = 36;
            // 
            // bevel2
            // 
            this.bevel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.bevel2.Location = new System.Drawing.Point(0, 0);
            this.bevel2.Name = "bevel2";
            this.bevel2.Shape = System.Windows.Forms.Border3DSide.Top;
            this.bevel2.Size = new System.Drawing.Size(491, 2);
            this.bevel2.TabIndex = 30;
            this.bevel2.Text = "bevel2";
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabPage3);
            this.tabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl2.HotTrack = true;
            this.tabControl2.Location = new System.Drawing.Point(0, 0);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(491, 172);
            this.tabControl2.TabIndex = 2;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.outputRichTextBox);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(483, 146);
            this.tabPage3.TabIndex = 0;
            this.tabPage3.Text = "Output";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // outputRichTextBox
            // 
            this.outputRichTextBox.AcceptsTab = true;
            this.outputRichTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.outputRichTextBox.Location = new System.Drawing.Point(3, 3);
            this.outputRichTextBox.Name = "outputRichTextBox";
            this.outputRichTextBox.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedBoth;
            this.outputRichTextBox.Size = new System.Drawing.Size(477, 140);
            this.outputRichTextBox.TabIndex = 29;
            this.outputRichTextBox.Text = "";
            this.outputRichTextBox.WordWrap = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.splitContainer3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(430, 562);
            this.panel1.TabIndex = 0;
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.groupBox1);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.panel13);
            this.splitContainer3.Size = new System.Drawing.Size(430, 562);
            this.splitContainer3.SplitterDistance = 368;
            this.splitContainer3.TabIndex = 10;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.panel_XmlSectionView);
            this.groupBox1.Controls.Add(this.panel_toolStrip_WebBrowser);
            this.groupBox1.Controls.Add(this.panel2);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(430, 368);
            this.groupBox1.TabIndex = 14;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Object Inspector";
            // 
            // panel_XmlSectionView
            // 
            this.panel_XmlSectionView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_XmlSectionView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_XmlSectionView.Location = new System.Drawing.Point(3, 42);
            this.panel_XmlSectionView.Name = "panel_XmlSectionView";
            this.panel_XmlSectionView.Size = new System.Drawing.Size(424, 300);
            this.panel_XmlSectionView.TabIndex = 11;
            // 
            // panel_toolStrip_WebBrowser
            // 
            this.panel_toolStrip_WebBrowser.BackColor = System.Drawing.Color.Transparent;
            this.panel_toolStrip_WebBrowser.Controls.Add(this.toolStrip_WebBrowser);
            this.panel_toolStrip_WebBrowser.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_toolStrip_WebBrowser.Location = new System.Drawing.Point(3, 342);
            this.panel_toolStrip_WebBrowser.Name = "panel_toolStrip_WebBrowser";
            this.panel_toolStrip_WebBrowser.Size = new System.Drawing.Size(424, 23);
            this.panel_toolStrip_WebBrowser.TabIndex = 10;
            // 
            // toolStrip_WebBrowser
            // 
            this.toolStrip_WebBrowser.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel_WebBrowserCopyHint,
            this.toolStripSeparator10,
            this.toolStripLabel5,
            this.zoomInWebBrowsertoolStripButton2,
            this.zoomOutWebBrowsertoolStripButton,
            this.toolStripDropDownButton1});
            this.toolStrip_WebBrowser.Location = new System.Drawing.Point(0, 0);
            this.toolStrip_WebBrowser.Name = "toolStrip_WebBrowser";
            this.toolStrip_WebBrowser.Size = new System.Drawing.Size(424, 25);
            this.toolStrip_WebBrowser.TabIndex = 0;
            this.toolStrip_WebBrowser.Text = "toolStrip_WebBrowser";
            // 
            // toolStripLabel_WebBrowserCopyHint
            // 
            this.toolStripLabel_WebBrowserCopyHint.Name = "toolStripLabel_WebBrowserCopyHint";
            this.toolStripLabel_WebBrowserCopyHint.Size = new System.Drawing.Size(244, 22);
            this.toolStripLabel_WebBrowserCopyHint.Text = "Hint: Copy text by using ContextMenu or Ctrl+C.";
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel5
            // 
            this.toolStripLabel5.Name = "toolStripLabel5";
            this.toolStripLabel5.Size = new System.Drawing.Size(13, 22);
            this.toolStripLabel5.Text = "  ";
            // 
            // zoomInWebBrowsertoolStripButton2
            // 
            this.zoomInWebBrowsertoolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.zoomInWebBrowsertoolStripButton2.Image = ((System.Drawing.Image)(resources.GetObject("zoomInWebBrowsertoolStripButton2.Image")));
            this.zoomInWebBrowsertoolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.zoomInWebBrowsertoolStripButton2.Name = "zoomInWebBrowsertoolStripButton2";
            this.zoomInWebBrowsertoolStripButton2.Size = new System.Drawing.Size(23, 22);
            this.zoomInWebBrowsertoolStripButton2.Text = "toolStripButton2";
            this.zoomInWebBrowsertoolStripButton2.Click += new System.EventHandler(this.zoomInWebBrowsertoolStripButton2_Click);
            // 
            // zoomOutWebBrowsertoolStripButton
            // 
            this.zoomOutWebBrowsertoolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.zoomOutWebBrowsertoolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("zoomOutWebBrowsertoolStripButton.Image")));
            this.zoomOutWebBrowsertoolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.zoomOutWebBrowsertoolStripButton.Name = "zoomOutWebBrowsertoolStripButton";
            this.zoomOutWebBrowsertoolStripButton.Size = new System.Drawing.Size(23, 22);
            this.zoomOutWebBrowsertoolStripButton.Text = "toolStripButton3";
            this.zoomOutWebBrowsertoolStripButton.Click += new System.EventHandler(this.zoomOutWebBrowsertoolStripButton_Click);
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.zoom50toolStripMenuItem4,
            this.zoom75toolStripMenuItem5,
            this.zoom90toolStripMenuItem3,
            this.zoom100toolStripMenuItem6,
            this.zoom110toolStripMenuItem10,
            this.zoom125toolStripMenuItem7,
            this.zoom150toolStripMenuItem8,
            this.zoom200toolStripMenuItem9});
            this.toolStripDropDownButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButton1.Image")));
            this.toolStripDropDownButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Size = new System.Drawing.Size(78, 22);
            this.toolStripDropDownButton1.Text = "Zoom factor";
            // 
            // zoom50toolStripMenuItem4
            // 
            this.zoom50toolStripMenuItem4.Name = "zoom50toolStripMenuItem4";
            this.zoom50toolStripMenuItem4.Size = new System.Drawing.Size(103, 22);
            this.zoom50toolStripMenuItem4.Tag = "50";
            this.zoom50toolStripMenuItem4.Text = "50%";
            this.zoom50toolStripMenuItem4.Click += new System.EventHandler(this.zoom50toolStripMenuItem4_Click);
            // 
            // zoom75toolStripMenuItem5
            // 
            this.zoom75toolStripMenuItem5.Name = "zoom75toolStripMenuItem5";
            this.zoom75toolStripMenuItem5.Size = new System.Drawing.Size(103, 22);
            this.zoom75toolStripMenuItem5.Tag = "75";
            this.zoom75toolStripMenuItem5.Text = "75%";
            this.zoom75toolStripMenuItem5.Click += new System.EventHandler(this.zoom50toolStripMenuItem4_Click);
            // 
            // zoom90toolStripMenuItem3
            // 
            this.zoom90toolStripMenuItem3.Name = "zoom90toolStripMenuItem3";
            this.zoom90toolStripMenuItem3.Size = new System.Drawing.Size(103, 22);
            this.zoom90toolStripMenuItem3.Tag = "90";
            this.zoom90toolStripMenuItem3.Text = "90%";
            this.zoom90toolStripMenuItem3.Click += new System.EventHandler(this.zoom50toolStripMenuItem4_Click);
            // 
            // zoom100toolStripMenuItem6
            // 
            this.zoom100toolStripMenuItem6.Name = "zoom100toolStripMenuItem6";
            this.zoom100toolStripMenuItem6.Size = new System.Drawing.Size(103, 22);
            this.zoom100toolStripMenuItem6.Tag = "100";
            this.zoom100toolStripMenuItem6.Text = "100%";
            this.zoom100toolStripMenuItem6.Click += new System.EventHandler(this.zoom50toolStripMenuItem4_Click);
            // 
            // zoom110toolStripMenuItem10
            // 
            this.zoom110toolStripMenuItem10.Name = "zoom110toolStripMenuItem10";
            this.zoom110toolStripMenuItem10.Size = new System.Drawing.Size(103, 22);
            this.zoom110toolStripMenuItem10.Tag = "110";
            this.zoom110toolStripMenuItem10.Text = "110%";
            this.zoom110toolStripMenuItem10.Click += new System.EventHandler(this.zoom50toolStripMenuItem4_Click);
            // 
            // zoom125toolStripMenuItem7
            // 
            this.zoom125toolStripMenuItem7.Name = "zoom125toolStripMenuItem7";
            this.zoom125toolStripMenuItem7.Size = new System.Drawing.Size(103, 22);
            this.zoom125toolStripMenuItem7.Tag = "125";
            this.zoom125toolStripMenuItem7.Text = "125%";
            this.zoom125toolStripMenuItem7.Click += new System.EventHandler(this.zoom50toolStripMenuItem4_Click);
            // 
            // zoom150toolStripMenuItem8
            // 
            this.zoom150toolStripMenuItem8.Name = "zoom150toolStripMenuItem8";
            this.zoom150toolStripMenuItem8.Size = new System.Drawing.Size(103, 22);
            this.zoom150toolStripMenuItem8.Tag = "150";
            this.zoom150toolStripMenuItem8.Text = "150%";
            this.zoom150toolStripMenuItem8.Click += new System.EventHandler(this.zoom50toolStripMenuItem4_Click);
            // 
            // zoom200toolStripMenuItem9
            // 
            this.zoom200toolStripMenuItem9.Name = "zoom200toolStripMenuItem9";
            this.zoom200toolStripMenuItem9.Size = new System.Drawing.Size(103, 22);
            this.zoom200toolStripMenuItem9.Tag = "200";
            this.zoom200toolStripMenuItem9.Text = "200%";
            this.zoom200toolStripMenuItem9.Click += new System.EventHandler(this.zoom50toolStripMenuItem4_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Controls.Add(this.objectInpectorComboBox2);
            this.panel2.Controls.Add(this.panel5);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Padding = new System.Windows.Forms.Padding(1);
            this.panel2.Location = new System.Drawing.Point(3, 16);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(424, 26);
            this.panel2.TabIndex = 4;
            // 
            // objectInpectorComboBox2
            // 
            this.objectInpectorComboBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.objectInpectorComboBox2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.objectInpectorComboBox2.FormattingEnabled = true;
            this.objectInpectorComboBox2.ImageList = this.caseFileObjectImageList;
            this.objectInpectorComboBox2.Location = new System.Drawing.Point(1, 1);
            this.objectInpectorComboBox2.MaxDropDownItems = 20;
            this.objectInpectorComboBox2.Name = "objectInpectorComboBox2";
            this.objectInpectorComboBox2.Size = new System.Drawing.Size(296, 21);
            this.objectInpectorComboBox2.TabIndex = 2;
            this.objectInpectorComboBox2.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.objectInpectorComboBox2_MouseWheel);
            this.objectInpectorComboBox2.SelectedIndexChanged += new System.EventHandler(this.objectInpectorComboBox2_SelectedIndexChanged);
            // 
            // caseFileObjectImageList
            // 
            this.caseFileObjectImageList.Images.AddRange(resources.GetImageListImages("caseFileObjectImageList"));
            this.caseFileObjectImageList.TransparentColor = System.Drawing.Color.Magenta;
            this.caseFileObjectImageList.Images.SetKeyName(0, "Control_DataConnector.bmp");
            this.caseFileObjectImageList.Images.SetKeyName(1, "Webcontrol_Objectdatasrc.bmp");
            this.caseFileObjectImageList.Images.SetKeyName(2, "Control_BackgroundWorker.bmp");
            this.caseFileObjectImageList.Images.SetKeyName(3, "SuccessComplete.bmp");
            this.caseFileObjectImageList.Images.SetKeyName(4, "VSProject_xml.bmp");
            this.caseFileObjectImageList.Images.SetKeyName(5, "VSProject_script.bmp");
            this.caseFileObjectImageList.Images.SetKeyName(6, "Control_DataGrid.bmp");
            this.caseFileObjectImageList.Images.SetKeyName(7, "Control_SqlDataGrid.bmp");
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.checkBoxSortByCategory);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel5.Location = new System.Drawing.Point(297, 1);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(126, 24);
            this.panel5.TabIndex = 0;
            // 
            // checkBoxSortByCategory
            // 
            this.checkBoxSortByCategory.AutoSize = true;
            this.checkBoxSortByCategory.Location = new System.Drawing.Point(6, 3);
            this.checkBoxSortByCategory.Name = "checkBoxSortByCategory";
            this.checkBoxSortByCategory.Size = new System.Drawing.Size(103, 17);
            this.checkBoxSortByCategory.TabIndex = 2;
            this.checkBoxSortByCategory.Text = "Sort by category";
            this.checkBoxSortByCategory.UseVisualStyleBackColor = true;
            this.checkBoxSortByCategory.CheckedChanged += new System.EventHandler(this.checkBoxSortByCategory_CheckedChanged);
            // 
            // panel13
            // 
            this.panel13.Controls.Add(this.groupBox2);
            this.panel13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel13.Location = new System.Drawing.Point(0, 0);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(430, 190);
            this.panel13.TabIndex = 37;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.listViewQuickSearchResult);
            this.groupBox2.Controls.Add(this.panel12);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(430, 190);
            this.groupBox2.TabIndex = 15;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Quick locator";
            // 
            // listViewQuickSearchResult
            // 
            this.listViewQuickSearchResult.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.listViewQuickSearchResult.ContextMenuStrip = this.quickSearchResultContextMenuStrip;
            this.listViewQuickSearchResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewQuickSearchResult.GridLines = true;
            this.listViewQuickSearchResult.Location = new System.Drawing.Point(3, 50);
            this.listViewQuickSearchResult.MultiSelect = false;
            this.listViewQuickSearchResult.Name = "listViewQuickSearchResult";
            this.listViewQuickSearchResult.ShowItemToolTips = true;
            this.listViewQuickSearchResult.Size = new System.Drawing.Size(424, 137);
            this.listViewQuickSearchResult.SmallImageList = this.caseFileObjectImageList;
            this.listViewQuickSearchResult.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.listViewQuickSearchResult.TabIndex = 8;
            this.listViewQuickSearchResult.UseCompatibleStateImageBehavior = false;
            this.listViewQuickSearchResult.View = System.Windows.Forms.View.SmallIcon;
            this.listViewQuickSearchResult.DoubleClick += new System.EventHandler(this.listViewQuickSearchResult_DoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Width = 250;
            // 
            // quickSearchResultContextMenuStrip
            // 
            this.quickSearchResultContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.locateInInspectorToolStripMenuItem,
            this.locateInGridToolStripMenuItem});
            this.quickSearchResultContextMenuStrip.Name = "quickSearchResultContextMenuStrip";
            this.quickSearchResultContextMenuStrip.Size = new System.Drawing.Size(184, 48);
            this.quickSearchResultContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.quickSearchResultContextMenuStrip_Opening);
            // 
            // locateInInspectorToolStripMenuItem
            // 
            this.locateInInspectorToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.locateInInspectorToolStripMenuItem.Name = "locateInInspectorToolStripMenuItem";
            this.locateInInspectorToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.locateInInspectorToolStripMenuItem.Text = "Locate in Inspector";
            this.locateInInspectorToolStripMenuItem.Click += new System.EventHandler(this.listViewQuickSearchResult_DoubleClick);
            // 
            // locateInGridToolStripMenuItem
            // 
            this.locateInGridToolStripMenuItem.Name = "locateInGridToolStripMenuItem";
            this.locateInGridToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.locateInGridToolStripMenuItem.Text = "Locate in grid";
            this.locateInGridToolStripMenuItem.Click += new System.EventHandler(this.locateInGridToolStripMenuItem_Click);
            // 
            // panel12
            // 
            this.panel12.Controls.Add(this.panel9);
            this.panel12.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel12.Location = new System.Drawing.Point(3, 16);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(424, 34);
            this.panel12.TabIndex = 36;
            // 
            // panel9
            // 
            this.panel9.BackColor = System.Drawing.Color.Transparent;
            this.panel9.Controls.Add(this.label3);
            this.panel9.Controls.Add(this.checkBoxMatchWholeWord);
            this.panel9.Controls.Add(this.buttonQuickSearch);
            this.panel9.Controls.Add(this.textBoxSearchCaseObject);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel9.Location = new System.Drawing.Point(0, 0);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(424, 34);
            this.panel9.TabIndex = 37;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(3, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(84, 13);
            this.label3.TabIndex = 33;
            this.label3.Text = "Object Name:";
            // 
            // checkBoxMatchWholeWord
            // 
            this.checkBoxMatchWholeWord.AutoSize = true;
            this.checkBoxMatchWholeWord.Location = new System.Drawing.Point(315, 10);
            this.checkBoxMatchWholeWord.Name = "checkBoxMatchWholeWord";
            this.checkBoxMatchWholeWord.Size = new System.Drawing.Size(113, 17);
            this.checkBoxMatchWholeWord.TabIndex = 32;
            this.checkBoxMatchWholeWord.Text = "Match whole word";
            this.checkBoxMatchWholeWord.UseVisualStyleBackColor = true;
            this.checkBoxMatchWholeWord.CheckedChanged += new System.EventHandler(this.buttonQuickSearch_Click);
            // 
            // buttonQuickSearch
            // 
            this.buttonQuickSearch.Location = new System.Drawing.Point(256, 5);
            this.buttonQuickSearch.Name = "buttonQuickSearch";
            this.buttonQuickSearch.Size = new System.Drawing.Size(55, 23);
            this.buttonQuickSearch.TabIndex = 2;
            this.buttonQuickSearch.Text = "Search";
            this.buttonQuickSearch.UseVisualStyleBackColor = true;
            this.buttonQuickSearch.Click += new System.EventHandler(this.buttonQuickSearch_Click);
            // 
            // textBoxSearchCaseObject
            // 
            this.textBoxSearchCaseObject.Location = new System.Drawing.Point(93, 7);
            this.textBoxSearchCaseObject.Name = "textBoxSearchCaseObject";
            this.textBoxSearchCaseObject.Size = new System.Drawing.Size(157, 20);
            this.textBoxSearchCaseObject.TabIndex = 1;
            this.textBoxSearchCaseObject.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxSearchCaseObject_KeyPress);
            // 
            // timerTestElapsed
            // 
            this.timerTestElapsed.Interval = 1000;
            this.timerTestElapsed.Tick += new System.EventHandler(this.timerTestElapsed_Tick);
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.statusStrip2);
            this.panel6.Controls.Add(this.panel7);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel6.Location = new System.Drawing.Point(0, 636);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(925, 26);
            this.panel6.TabIndex = 32;
            // 
            // statusStrip2
            // 
            this.statusStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.elapsedTimeToolStripStatusLabel});
            this.statusStrip2.Location = new System.Drawing.Point(0, -2);
            this.statusStrip2.Name = "statusStrip2";
            this.statusStrip2.ShowItemToolTips = true;
            this.statusStrip2.Size = new System.Drawing.Size(798, 28);
            this.statusStrip2.TabIndex = 11;
            this.statusStrip2.Text = "statusStrip2";
            // 
            // elapsedTimeToolStripStatusLabel
            // 
            this.elapsedTimeToolStripStatusLabel.AutoSize = false;
            this.elapsedTimeToolStripStatusLabel.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenInner;
            this.elapsedTimeToolStripStatusLabel.Name = "elapsedTimeToolStripStatusLabel";
            this.elapsedTimeToolStripStatusLabel.Size = new System.Drawing.Size(180, 23);
            this.elapsedTimeToolStripStatusLabel.Text = "Elapsed time: ";
            this.elapsedTimeToolStripStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.processBarStatusStrip);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel7.Location = new System.Drawing.Point(798, 0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(127, 26);
            this.panel7.TabIndex = 0;
            // 
            // processBarStatusStrip
            // 
            this.processBarStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.progressbarToolStripDropDownButton});
            this.processBarStatusStrip.Location = new System.Drawing.Point(0, 4);
            this.processBarStatusStrip.Name = "processBarStatusStrip";
            this.processBarStatusStrip.Size = new System.Drawing.Size(127, 22);
            this.processBarStatusStrip.TabIndex = 10;
            this.processBarStatusStrip.Text = "statusStrip1";
            // 
            // progressbarToolStripDropDownButton
            // 
            this.progressbarToolStripDropDownButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.progressbarToolStripDropDownButton.Image = ((System.Drawing.Image)(resources.GetObject("progressbarToolStripDropDownButton.Image")));
            this.progressbarToolStripDropDownButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.progressbarToolStripDropDownButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.progressbarToolStripDropDownButton.Name = "progressbarToolStripDropDownButton";
            this.progressbarToolStripDropDownButton.ShowDropDownArrow = false;
            this.progressbarToolStripDropDownButton.Size = new System.Drawing.Size(49, 20);
            this.progressbarToolStripDropDownButton.Text = "toolStripDropDownButton1";
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.bevel4);
            this.panel8.Controls.Add(this.splitContainer1);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel8.Location = new System.Drawing.Point(0, 74);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(925, 562);
            this.panel8.TabIndex = 33;
            // 
            // bevel4
            // 
            this.bevel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.bevel4.Location = new System.Drawing.Point(0, 0);
            this.bevel4.Name = "bevel4";
            this.bevel4.Shape = System.Windows.Forms.Border3DSide.Top;
            this.bevel4.Size = new System.Drawing.Size(925, 2);
            this.bevel4.TabIndex = 32;
            this.bevel4.Text = "bevel4";
            // 
            // projectFileToolStrip
            // 
            this.projectFileToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel2,
            this.toolStripComboBox1,
            this.toolStripButton1,
            this.toolStripSeparator9,
            this.toolStripLabel3,
            this.toolStripComboBox2});
            this.projectFileToolStrip.Location = new System.Drawing.Point(0, 24);
            this.projectFileToolStrip.Name = "projectFileToolStrip";
            this.projectFileToolStrip.Size = new System.Drawing.Size(925, 25);
            this.projectFileToolStrip.TabIndex = 34;
            this.projectFileToolStrip.Text = "toolStrip2";
            this.projectFileToolStrip.Visible = false;
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(62, 22);
            this.toolStripLabel2.Text = "Project file:";
            // 
            // toolStripComboBox1
            // 
            this.toolStripComboBox1.Name = "toolStripComboBox1";
            this.toolStripComboBox1.Size = new System.Drawing.Size(429, 25);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(50, 22);
            this.toolStripButton1.Text = "Load";
            this.toolStripButton1.ToolTipText = "Load testcase file";
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new System.Drawing.Size(76, 22);
            this.toolStripLabel3.Text = "Case file alias:";
            // 
            // toolStripComboBox2
            // 
            this.toolStripComboBox2.Name = "toolStripComboBox2";
            this.toolStripComboBox2.Size = new System.Drawing.Size(129, 25);
            // 
            // FormTestConsole
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(925, 662);
            this.Controls.Add(this.panel8);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.testCommandToolStrip);
            this.Controls.Add(this.testCaseFileToolStrip);
            this.Controls.Add(this.projectFileToolStrip);
            this.Controls.Add(this.mainMenuStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.mainMenuStrip;
            this.Name = "FormTestConsole";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "AnyDbTest Gui Runner";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FormTestConsole_Load);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.FormTestConsole_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.FormTestConsole_DragEnter);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormTestConsole_FormClosing);
            this.mainMenuStrip.ResumeLayout(false);
            this.mainMenuStrip.PerformLayout();
            this.testCaseFileToolStrip.ResumeLayout(false);
            this.testCaseFileToolStrip.PerformLayout();
            this.testCommandToolStrip.ResumeLayout(false);
            this.testCommandToolStrip.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.testGridTabControl.ResumeLayout(false);
            this.unitGridTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.unitTestsGrid)).EndInit();
            this.caseGridContextMenuStrip.ResumeLayout(false);
            this.perfGridTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.perfTestsGrid)).EndInit();
            this.tabControl2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.panel_toolStrip_WebBrowser.ResumeLayout(false);
            this.panel_toolStrip_WebBrowser.PerformLayout();
            this.toolStrip_WebBrowser.ResumeLayout(false);
            this.toolStrip_WebBrowser.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel13.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.quickSearchResultContextMenuStrip.ResumeLayout(false);
            this.panel12.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.statusStrip2.ResumeLayout(false);
            this.statusStrip2.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.processBarStatusStrip.ResumeLayout(false);
            this.processBarStatusStrip.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.projectFileToolStrip.ResumeLayout(false);
            this.projectFileToolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ImageList exportFlagImageList;
        private System.Windows.Forms.MenuStrip mainMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openCaseFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem testToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem runGridToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem runSelectedToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem reloadToolStripMenuItem;
        private System.Windows.Forms.ImageList testStateImages;
        private System.Windows.Forms.OpenFileDialog openTestFileDialog;
        private System.Windows.Forms.ToolStrip testCaseFileToolStrip;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripButton OpenFilebyIEToolStripButton;
        private System.Windows.Forms.ToolStrip testCommandToolStrip;
        private System.Windows.Forms.ToolStripButton runToolStripButton;
        private System.Windows.Forms.ToolStripButton runGridToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton stopToolStripButton;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.TabControl testGridTabControl;
        private System.Windows.Forms.TabPage perfGridTabPage;
        private System.Windows.Forms.DataGridView perfTestsGrid;
        private System.Windows.Forms.TabPage unitGridTabPage;
        private System.Windows.Forms.DataGridView unitTestsGrid;
        private System.Windows.Forms.TabControl tabControl2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.RichTextBox outputRichTextBox;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private BravaNor.UIControls.Bevel bevel1;
        private BravaNor.UIControls.Bevel bevel2;
        private System.Windows.Forms.ToolStripButton loadFileToolStripButton;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBoxTestcaseFile;
        private System.Windows.Forms.Timer timerTestElapsed;
        private System.Windows.Forms.ToolStripButton toolStripButtonOpenByNotepad;
        private System.Windows.Forms.ToolStripButton toolStripButtonOpenByOS;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripSplitButton exportToolStripSplitButton;
        private System.Windows.Forms.ToolStripMenuItem freshExport2ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSplitButton exportGridToolStripSplitButton;
        private System.Windows.Forms.ToolStripMenuItem freshExportGridToolStripMenuItem;
        private System.Windows.Forms.ImageList caseFileObjectImageList;
        private BravaNor.UIControls.ImageComboBox.ImageComboBox objectInpectorComboBox2;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.ToolStripMenuItem exportGridToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem freshExportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem freshExportGrid2ToolStripMenuItem;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.StatusStrip statusStrip2;
        private System.Windows.Forms.ToolStripStatusLabel elapsedTimeToolStripStatusLabel;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.CheckBox checkBoxSortByCategory;
        private System.Windows.Forms.Panel panel_toolStrip_WebBrowser;
        private System.Windows.Forms.ListView listViewQuickSearchResult;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.Panel panel_XmlSectionView;
        private BravaNor.UIControls.Bevel bevel4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem stopToolStripMenuItem;
        private System.Windows.Forms.StatusStrip processBarStatusStrip;
        private System.Windows.Forms.ToolStripDropDownButton progressbarToolStripDropDownButton;
        private System.Windows.Forms.ToolStripMenuItem openProjectFiletoolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reloadProjectToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem runCaseFiletoolStripMenuItem2;
        private System.Windows.Forms.ToolStrip projectFileToolStrip;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBox1;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripLabel toolStripLabel3;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBox2;
        private System.Windows.Forms.ContextMenuStrip quickSearchResultContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem locateInInspectorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem locateInGridToolStripMenuItem;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox checkBoxMatchWholeWord;
        private System.Windows.Forms.Button buttonQuickSearch;
        private System.Windows.Forms.TextBox textBoxSearchCaseObject;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem switchPerfGridToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem switchUnitCaseGridToolStripMenuItem;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column10;
        private System.Windows.Forms.DataGridViewImageColumn Column1;
        private System.Windows.Forms.DataGridViewImageColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewButtonColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column12;
        private System.Windows.Forms.DataGridViewImageColumn Column9;
        private System.Windows.Forms.DataGridViewImageColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn3;
        private System.Windows.Forms.DataGridViewButtonColumn Column11;
        private System.Windows.Forms.ToolStripButton runCaseFileToolStripButton;
        private System.Windows.Forms.ToolStripMenuItem helpDocumentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem officialWebsiteToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ContextMenuStrip caseGridContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem runSelectedContextMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyCaseToClipboardMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyGridToClipboardMenuItem;
        private System.Windows.Forms.ToolStrip toolStrip_WebBrowser;
        private System.Windows.Forms.ToolStripLabel toolStripLabel_WebBrowserCopyHint;
        private System.Windows.Forms.ToolStripButton zoomOutWebBrowsertoolStripButton;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
        private System.Windows.Forms.ToolStripMenuItem zoom50toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem zoom75toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem zoom100toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem zoom90toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem zoom110toolStripMenuItem10;
        private System.Windows.Forms.ToolStripMenuItem zoom125toolStripMenuItem7;
        private System.Windows.Forms.ToolStripMenuItem zoom150toolStripMenuItem8;
        private System.Windows.Forms.ToolStripMenuItem zoom200toolStripMenuItem9;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripLabel toolStripLabel5;
        private System.Windows.Forms.ToolStripButton zoomInWebBrowsertoolStripButton2;
    }
}
