/*
 * Builds the diff window for one executed test case and turns its target and reference resultsets
 * into diff files the user can open. On load it pulls both assertion resultsets from the runner's
 * two statement runners. It records whether each side is a recordset and whether the field-name
 * lists match, and those flags decide which toolbars, grids and buttons stay usable. Toolbar
 * buttons and the grids' "Create Diff" cells go through the same Create*DiffFile methods. Each
 * method picks an outputer, computes rows with a shared XmlRecordsetDiff, writes a file, and
 * stores its path in a bound view item, where the "View Diff" cells open it. A separate panel
 * exports both resultsets as XML through the runner and feeds the exported paths to an external
 * diff tool.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using BravaNor.Framework.ReleaseManage;
using BravaNor.Framework.TestEngine;
using BravaNor.Framework.Storage;
using BravaNor.Framework.Storage.IO;
using BravaNor.Framework.DbObject;
using BravaNor.Framework.Diff;
using BravaNor.Utils;
using BravaNor.GuiRunner.Properties;

namespace BravaNor.GuiRunner.UI
{
    using View;

    /// <summary>
    /// Diff窗体
    /// </summary>
    internal class FormDiff : Form
    {
        /// <summary>
        /// 数据库测试执行器
        /// </summary>
        public UnitTestRunner UnitTestRunner
        {
            // Must be set before the form loads, because FormDiff_Load reads it; if it is still
            // null at load time, the whole form is disabled and nothing else is loaded.
            get;
            set;
        }
        /// <summary>
        /// 数据库测试状态通知接收器
        /// </summary>
        public ITestCaseStatusNotify TestStatusNotify
        {
            // Passed unchanged to UnitTestRunner.Run when the user asks for an export-only run, so
            // it receives the status notifications of that run.
            get;
            set;
        }

        //目标结果集
        private object m_TargetResultset;
        /// <summary>
        /// Decides how the target object is read later: true means it is cast to
        /// IEnumerable&lt;XElement&gt; for set diffs and recordset text, false means only its
        /// ToString() is used.
        /// </summary>
        private bool m_TargetResultsetIsRecordset;
        /// <summary>
        /// Field names used as the column list of every set-style diff file; the reference list is
        /// only used to check that both sides match.
        /// </summary>
        private List<String> m_ListTargetRecordsetFieldName;
        //参考结果集
        private object m_ReferResultset;
        /// <summary>
        /// Same meaning as the target flag, applied to the reference resultset when its text is
        /// built for the sequence diff.
        /// </summary>
        private bool m_ReferResultsetIsRecordset;
        /// <summary>
        /// Compared with the target field list at load time; when the two differ, set-style diffs
        /// are turned off.
        /// </summary>
        private List<String> m_ListReferRecordsetFieldName;

        //两个结果集是否都可用，即都存在，且不为Null
        private Boolean m_ResultsetAvailable;
        //是否可以执行集合差异比较
        private Boolean m_CanPerformSetDiff;
        //用例名称加上方括号中的断言条件，如类似[=]的比较操作符
        private String m_CaseNameWithAssertion = String.Empty;

        //文本行差异输出器
        private ITextLineDiffOutputer m_TextLineDiffOutputer;
        //记录集差异计算器
        private XmlRecordsetDiff m_RecordsetDiff;
        //集合同集差输出器
        private ISetDiffOutputer m_SetDiffOutputer;
        //集合同集差输出视图条目
        private BindingList<SetStyleDiffViewItem> m_ListSetStyleDiffViewItem = new BindingList<SetStyleDiffViewItem>();
        //按行输出版本差异视图条目
        private BindingList<TextLineDiffViewItem> m_ListTextLineDiffViewItem = new BindingList<TextLineDiffViewItem>();

        private IContainer components = null;
        private ToolStrip toolStrip_SetStyleDiff;
        private ToolStripButton toolStripButtonShowSurplus;
        private ToolStripButton toolStripButtonShowAbsence;
        private ToolStripButton toolStripButtonShowCommon;
        private ToolStripButton toolStripButtonShowChanged;
        private Panel panelClient;
        private Panel panel_Top;
        private DataGridView setStyleDiffFilesGrid;
        private ToolStripLabel toolStripLabel1;
        private ToolStripComboBox toolStripComboBoxDiffFormat;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn Column12;
        private DataGridViewButtonColumn CreateDiff;
        private DataGridViewButtonColumn dataGridViewButtonColumn3;
        private ToolStripButton toolStripButtonShowUnion;
        private GroupBox groupBox_BuiltInTextLineDiff;
        private ToolStrip toolStrip_TextLineDiff;
        private ToolStripButton toolStripButtonSequenceDiff;
        private GroupBox groupBox_SetStyleDiff;
        private GroupBox groupBox_TextLineDiff;
        private DataGridView textLineDiffFilesGrid;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewButtonColumn dataGridViewButtonColumn1;
        private DataGridViewButtonColumn dataGridViewButtonColumn2;
        private GroupBox groupBox_ExternalTextLineDiff;
        private Panel panel2;
        private Button buttonExportXml;
        private Button buttonLaunchDiffTool;
        private Label label2;
        private Label label1;
        private TextBox textBoxReferExportedFile;
        private TextBox textBoxTargetExportedFile;
        private GroupBox groupBox_Bottom;
        private RichTextBox richTextBox1;
        private Panel panel1;
        private Label label_Hint;

        /// <summary>
        /// 构造函数
        /// </summary>
        public FormDiff()
        {
            // The designer code fills the format combo with plain strings, but
            // LoadSetStyleDiffFileFormat later replaces them with enum values, so the combo must
            // be reloaded at form load before SelectedItem is cast.
            InitializeComponent();
            // With auto-generation off, the grid shows only the designer columns, which bind by
            // DataPropertyName to DiffMode and FileName; the two button columns have no data
            // binding.
            this.setStyleDiffFilesGrid.AutoGenerateColumns = false;
            this.setStyleDiffFilesGrid.DataSource = this.m_ListSetStyleDiffViewItem;
            this.textLineDiffFilesGrid.AutoGenerateColumns = false;
            this.textLineDiffFilesGrid.DataSource = this.m_ListTextLineDiffViewItem;
        }
        /// <summary>
        /// 装载Diff文件格式
        /// </summary>
        private void LoadSetStyleDiffFileFormat()
        {
            // Clearing removes the designer's string items, so every remaining item is a
            // SetStyleDiffFileFormat value and the cast in GetCurrentSetStyleDiffFormat succeeds.
            this.toolStripComboBoxDiffFormat.Items.Clear();
            //遍历DiffFileFormat
            SetStyleDiffFileFormat[] arrFormat = (SetStyleDiffFileFormat[])(Enum.GetValues(typeof(SetStyleDiffFileFormat)));
            // Enum.GetValues returns members in order of their underlying values, so index 0
            // (selected at load) is the lowest-valued format.
            foreach (SetStyleDiffFileFormat eachFormat in arrFormat)
            {
                this.toolStripComboBoxDiffFormat.Items.Add(eachFormat);
            }
        }
        /// <summary>
        /// 装载即时化的集合同集差分条目集合
        /// </summary>
        private void LoadSetStyleEmptyDiffItems()
        {
            // Clearing first keeps exactly one row per SetStyleDiffMode member even if this is
            // called again, which LocateSetStyleDiffViewItem relies on to find at most one match.
            this.m_ListSetStyleDiffViewItem.Clear();
            //遍历DiffMode，将目录条目都装载上去
            SetStyleDiffMode[] arrMode = (SetStyleDiffMode[])(Enum.GetValues(typeof(SetStyleDiffMode)));
            // Each row starts with only DiffMode set; FileName is filled when a diff file is
            // written and set to empty when writing fails.
            SetStyleDiffViewItem item;
            foreach (SetStyleDiffMode eachMode in arrMode)
            {
                item = new SetStyleDiffViewItem();
                item.DiffMode = eachMode;
                this.m_ListSetStyleDiffViewItem.Add(item);
            }
        }
        /// <summary>
        /// 装载即时化的文本行差分条目集合
        /// </summary>
        private void LoadTextLineEmptyDiffItems()
        {
            // Same pattern as the set-style list: one row per TextLineDiffMode member, rebuilt
            // from empty.
            this.m_ListTextLineDiffViewItem.Clear();
            //遍历DiffMode，将目录条目都装载上去
            TextLineDiffMode[] arrMode = (TextLineDiffMode[])(Enum.GetValues(typeof(TextLineDiffMode)));
            // Rows start without a file name; CreateSequenceDiffFile sets it later.
            TextLineDiffViewItem item;
            foreach (TextLineDiffMode eachMode in arrMode)
            {
                item = new TextLineDiffViewItem();
                item.DiffMode = eachMode;
                this.m_ListTextLineDiffViewItem.Add(item);
            }
        }
        /// <summary>
        /// 装载结果集导出文件
        /// </summary>
        private void LoadExportedFiles()
        {
            // ExportedFlag decides which of the two buttons can be used: export is offered until
            // the files exist, and after that only the external tool can be launched.
            if (UnitTestRunner.CaseExecuteResult.ExportedFlag == false)
            {
                this.buttonExportXml.Enabled = true;
                this.buttonLaunchDiffTool.Enabled = false;
                return;
            }
            //导出了
            this.buttonExportXml.Enabled = false;
            // The text boxes filled below are what buttonLaunchDiffTool_Click reads, so the tool
            // always compares the paths currently shown, including any edits the user made.
            this.buttonLaunchDiffTool.Enabled = true;

            // Both paths come from the runner's last execute result; they are refreshed here after
            // an export-only run.
            String targetFilePath = UnitTestRunner.CaseExecuteResult.TargetRsltsetExportFile;
            String referFilePath = UnitTestRunner.CaseExecuteResult.ReferRsltsetExportFile;
            this.textBoxTargetExportedFile.Text = targetFilePath;
            this.textBoxReferExportedFile.Text = referFilePath;
        }
        /// <summary>
        /// 装载指定评判条件下的目标结果集和参考结果集
        /// </summary>
        private void LoadAssertionResultsets()
        {
            // Both flags are reset first, so every early return below leaves set diff and text
            // diff reported as unavailable.
            this.m_ResultsetAvailable = false;
            this.m_CanPerformSetDiff = false;

            // Without both statement runners there is nothing to compare; both flags stay false
            // and FormDiff_Load disables the client panel.
            if ((UnitTestRunner.TargetStmtRunner == null) || (UnitTestRunner.ReferStmtRunner == null))
            {
                return;
            }

            bool isTargetOK;
            object targetResultset;
            List<String> targetFields;
            List<FieldMetaData> targetFieldMetas;
            bool isTargetRecordset;
            int targetResultIndex;
            // Each TryGetAssertionResultset returns a success flag plus the resultset object, its
            // field names, field metadata, whether it is a recordset, and an index; only the first
            // four are used here.
            isTargetOK = UnitTestRunner.TargetStmtRunner.TryGetAssertionResultset(out targetResultset,
                out targetFields, out targetFieldMetas,
                out isTargetRecordset, out targetResultIndex);
            // The reference side is queried only after the target side succeeds, so either failure
            // leaves the fields untouched and both flags false.
            if (isTargetOK == true)
            {
                bool isReferOK;
                object referResultset;
                List<String> referFields;
                List<FieldMetaData> referFieldMetas;
                bool isReferRecordset;
                int referResultIndex;
                isReferOK = UnitTestRunner.ReferStmtRunner.TryGetAssertionResultset(out referResultset,
                     out referFields, out referFieldMetas,
                     out isReferRecordset, out referResultIndex);
                // Only when both sides succeed are the resultsets stored and m_ResultsetAvailable
                // set to true.
                if (isReferOK == true)
                {
                    // Set-diff buttons are switched on only when both sides are recordsets, while
                    // the sequence-diff button is switched on in both branches because text diff
                    // works on any resultset; a field mismatch is handled later by disabling the
                    // whole set-style toolbar in FormDiff_Load.
                    if (isTargetRecordset & isReferRecordset)
                    {
                        this.EnableSetDiffOperateButtons(true);
                        this.EnableSequenceDiffOperateButtons(true);
                    }
                    else
                    {
                        this.EnableSetDiffOperateButtons(false);
                        this.EnableSequenceDiffOperateButtons(true);
                    }

                    // These fields are read by every diff procedure for the rest of the form's
                    // life; nothing reloads them after load.
                    this.m_TargetResultset = targetResultset;
                    this.m_TargetResultsetIsRecordset = isTargetRecordset;
                    this.m_ListTargetRecordsetFieldName = targetFields;
                    
                    this.m_ReferResultset = referResultset;
                    this.m_ReferResultsetIsRecordset = isReferRecordset;
                    this.m_ListReferRecordsetFieldName = referFields;

                    // Marks that both resultsets exist, which is the only requirement
                    // CreateTextLineDiffFile checks.
                    this.m_ResultsetAvailable = true;
                    // Set-style diff requires both sides to be recordsets whose field-name lists match. The
                    // hint chosen below reports why it is off: field mismatch when both sides are
                    // recordsets, otherwise a side that is not a recordset.
                    this.m_CanPerformSetDiff = isTargetRecordset && isReferRecordset && VerifyRecordsetsHaveSameFields(this.m_ListTargetRecordsetFieldName, this.m_ListReferRecordsetFieldName);
                    // Example: target fields [ID, NAME] and reference fields [ID, NAME] give "Set
                    // style diff is enabled."; [ID, NAME] against [NAME, ID] gives the
                    // fields-must-be-identical hint.
                    if (this.m_CanPerformSetDiff == false)
                    {
                        if (isReferRecordset && isTargetRecordset)
                        {
                            this.label_Hint.Text = "Set style diff is disabled. Fields name and amount in target resultset and reference resultset must be identical.";
                        }
                        else
                        {
                            this.label_Hint.Text = "Set style diff is disabled. Both target resultset and reference resultset must be recordset.";
                        }
                    }
                    else
                    {
                        this.label_Hint.Text = "Set style diff is enabled.";
                    }
                }
            }
        }
        /// <summary>
        /// 验证字段列表是否一致
        /// </summary>
        /// <param name="actualFieldList">实际的字段列表</param>
        /// <param name="expectedFieldList">期待的字段列表</param>
        /// <returns>如果字段一致，则返回true，否则返回false</returns>
        private Boolean VerifyRecordsetsHaveSameFields(List<String> actualFieldList, List<String> expectedFieldList)
        {
            // Each list is turned into one text with a line break after every name, and the two
            // texts are compared, so names, their count and their order must all match.
            StringBuilder actualTextBuilder = new StringBuilder();
            StringBuilder expectedTextBuilder = new StringBuilder();
            // Worked example: [ID, NAME] becomes "ID" + newline + "NAME" + newline; [ID] becomes
            // "ID" + newline, so the extra field makes the texts differ.
            foreach (String actualFieldLine in actualFieldList)
            {
                actualTextBuilder.AppendLine(actualFieldLine);
            }
            foreach (String expectFieldLine in expectedFieldList)
            {
                expectedTextBuilder.AppendLine(expectFieldLine);
            }
            // Ordinal comparison is case-sensitive and culture-independent, so "Id" and "ID" count
            // as different fields.
            return string.Equals(actualTextBuilder.ToString(), expectedTextBuilder.ToString(), StringComparison.Ordinal);
        }
        /// <summary>
        /// 使版本差异工具条上的按钮可用或不可用
        /// </summary>
        /// <param name="enabled">可用状态，值为True表示可用，值为False表示不可用</param>
        private void EnableSequenceDiffOperateButtons(Boolean enabled)
        {
            // The text-line toolbar has only one action button, so this one assignment controls
            // all of it.
            this.toolStripButtonSequenceDiff.Enabled = enabled;
        }
        /// <summary>
        /// 使集合同集差工具条上的按钮可用或不可用
        /// </summary>
        /// <param name="enabled">可用状态，值为True表示可用，值为False表示不可用</param>
        private void EnableSetDiffOperateButtons(Boolean enabled)
        {
            // All five set-style actions are switched together; the format combo is not touched
            // here and is disabled only with the whole toolbar.
            this.toolStripButtonShowSurplus.Enabled = enabled;
            this.toolStripButtonShowChanged.Enabled = enabled;
            this.toolStripButtonShowCommon.Enabled = enabled;
            this.toolStripButtonShowAbsence.Enabled = enabled;
            this.toolStripButtonShowUnion.Enabled = enabled;
        }

        /// <summary>
        /// 窗体打开事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormDiff_Load(object sender, EventArgs e)
        {
            // With no runner, LoadAssertionResultsets never runs, so both availability flags keep
            // their default false and the checks below disable the panels as well.
            if (this.UnitTestRunner == null)
            {
                this.Enabled = false; 
            }
            else
            {
                String caseNameWithAssertionStringFormat = "{0}[{1}]";
                // Example: case name "Q1" with assertion "=" gives "Q1[=]", which becomes the
                // window title "Diff-Q1[=]" and the prefix of every workbook or page title.
                this.m_CaseNameWithAssertion = String.Format(caseNameWithAssertionStringFormat, this.UnitTestRunner.CaseName, this.UnitTestRunner.TestCase.Assertion);

                this.Text = "Diff-" + this.m_CaseNameWithAssertion;

                //禁用集合差异计算相关的按钮，直到加载数据后，并调用计算之后才有效
                this.EnableSequenceDiffOperateButtons(false);
                // Both toolbars start disabled, and LoadAssertionResultsets switches them back on
                // only when the resultsets load.
                this.EnableSetDiffOperateButtons(false);

                // The view items must exist before any diff is created, because the create
                // procedures return silently when LocateSetStyleDiffViewItem or
                // LocateTextLineDiffViewItem finds no row.
                this.LoadSetStyleEmptyDiffItems();
                this.LoadTextLineEmptyDiffItems();

                //结果集导出文件
                this.LoadExportedFiles();
                // Must run after the buttons are disabled above, because it re-enables them
                // according to which resultsets loaded.
                this.LoadAssertionResultsets();
            }

            // Disabling the grid and toolbar here also blocks the grid's create and view cells
            // when field lists differ, even though EnableSetDiffOperateButtons may have left the
            // buttons enabled.
            if (this.m_CanPerformSetDiff == false)
            {
                this.setStyleDiffFilesGrid.Enabled = false;
                this.toolStrip_SetStyleDiff.Enabled = false;
            }
            // When no resultsets are available, the whole client panel is disabled, so neither
            // diff kind nor the export panel can be used.
            if (this.m_ResultsetAvailable == false)
            {
                this.panelClient.Enabled = false;
                this.toolStrip_SetStyleDiff.Enabled = false;
                this.toolStrip_TextLineDiff.Enabled = false;
            }

            //装载Diff文件格式，并选定默认的Diff文件格式
            this.LoadSetStyleDiffFileFormat();
            // Runs even when the form is disabled, so a format is always selected; index 0 assumes
            // SetStyleDiffFileFormat has at least one member.
            this.toolStripComboBoxDiffFormat.SelectedIndex = 0;
        }
        /// <summary>
        /// 启动外部差异工具按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonLaunchDiffTool_Click(object sender, EventArgs e)
        {
            //打开一个外部差异工具比较
  
            String diffToolPath = Properties.Settings.Default.DiffToolPath;
            // The tool path comes from the application settings; a missing or empty path fails
            // this check and only shows the info message.
            if (System.IO.File.Exists(diffToolPath) == false)
            {
                MessageBox.Show("Please specify one external diff tool firstly in Menu tools/options.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // The paths come from the text boxes, not from the runner, so they are whatever
            // LoadExportedFiles last filled in or the user typed.
            String targetFilePath = this.textBoxTargetExportedFile.Text;
            String referFilePath = this.textBoxReferExportedFile.Text;

            //假设路径中有空白，所以必须打引号
            String argumentsStringFormat = "\"{0}\"  \"{1}\" ";
            // Each path is wrapped in quotes so spaces survive; for example target "My
            // Files\t.xml" and refer "My Files\r.xml" become "\"My Files\t.xml\"  \"My
            // Files\r.xml\" ", with target first.
            String argumentsString = string.Format(argumentsStringFormat, targetFilePath, referFilePath);
            // The last argument is passed as false to the launcher; the method returns right after
            // the call.
            ProcessLauncher.OpenFileByApp(diffToolPath, argumentsString, false);
            return;
        }
        /// <summary>
        /// 获取当前选定的Diff文件格式枚举值
        /// </summary>
        /// <returns>当前选定的Diff文件格式枚举值</returns>
        private SetStyleDiffFileFormat GetCurrentSetStyleDiffFormat()
        {
            // If there is no selection, or the item is not the enum type, the cast throws and the
            // method falls back to Excel2007.
            try
            {
                return (SetStyleDiffFileFormat)this.toolStripComboBoxDiffFormat.SelectedItem;
            }
            catch
            {
                return SetStyleDiffFileFormat.Excel2007;
            }
        }
        /// <summary>
        /// 获取集合同集差输出器
        /// </summary>
        /// <param name="diffFormat">指定的Diff文件格式</param>
        /// <returns>返回的集合同集差输出器</returns>
        private ISetDiffOutputer GetSetStyleDiffOutputer(SetStyleDiffFileFormat diffFormat)
        {
            // Maps the chosen format to a fresh outputer on every call, so each diff run gets a
            // new instance.
            ISetDiffOutputer setDiffOutputer;
            switch (diffFormat)
            {
                // Excel2007 and Excel share one outputer type; only the file name from
                // GetDiffFileName tells the two outputs apart.
                case SetStyleDiffFileFormat.Excel2007:
                    setDiffOutputer = new DiffExcelOutputer();
                    break;
                case SetStyleDiffFileFormat.Excel:
                    setDiffOutputer = new DiffExcelOutputer();
                    break;
                case SetStyleDiffFileFormat.Html:
                    setDiffOutputer = new HtmlSetDiffOutputer();
                    break;
                // Any other format yields null, and each create procedure then returns without
                // writing anything or touching its view item.
                default:
                    setDiffOutputer = null;
                    break;
            }

            return setDiffOutputer;
        }
        /// <summary>
        /// 获取文本行差异输出器
        /// </summary>
        /// <returns>返回的文本行差异输出器</returns>
        private ITextLineDiffOutputer GetTextLineDiffOutputer()
        {
            // Created on first use and then kept, so every sequence diff in this form reuses the
            // same HTML outputer.
            if (this.m_TextLineDiffOutputer == null)
            {
                this.m_TextLineDiffOutputer = new HtmlTextLineDiffOutputer();
            }
            return this.m_TextLineDiffOutputer;
        }
        /// <summary>
        /// 搜寻指定的差异条目
        /// </summary>
        /// <param name="diffMode">差异条目类型</param>
        /// <returns>找到的差异条目，如果没有找到，返回Null</returns>
        private SetStyleDiffViewItem LocateSetStyleDiffViewItem(SetStyleDiffMode diffMode)
        {
            // Linear scan over the bound list; the first row whose DiffMode matches is returned,
            // and null means no such row exists.
            SetStyleDiffViewItem resultItem = null;
            foreach (SetStyleDiffViewItem eachItem in this.m_ListSetStyleDiffViewItem)
            {
                if (eachItem.DiffMode == diffMode)
                {
                    resultItem = eachItem;
                    break;
                }
            }
            return resultItem;
        }
        /// <summary>
        /// 搜寻指定的差异条目
        /// </summary>
        /// <param name="diffMode">差异条目类型</param>
        /// <returns>找到的差异条目，如果没有找到，返回Null</returns>
        private TextLineDiffViewItem LocateTextLineDiffViewItem(TextLineDiffMode diffMode)
        {
            // Same lookup over the text-line rows; there is one row per TextLineDiffMode member
            // after LoadTextLineEmptyDiffItems.
            TextLineDiffViewItem resultItem = null;
            foreach (TextLineDiffViewItem eachItem in this.m_ListTextLineDiffViewItem)
            {
                if (eachItem.DiffMode == diffMode)
                {
                    resultItem = eachItem;
                    break;
                }
            }
            return resultItem;
        }
        /// <summary>
        /// 获取Diff文件名称
        /// </summary>
        /// <param name="diffFormat">Diff文件格式</param>
        /// <param name="diffModeText">Diff模式名称</param>
        /// <returns>Diff文件名称</returns>
        private String GetDiffFileName(SetStyleDiffFileFormat diffFormat, String diffModeText)
        {
            // The name comes from StorageNameMaker per format, with the mode text such as
            // "UnionDiff" passed in; the diff methods also use this for the sequence diff by
            // passing Html.
            String diffFileName;
            switch (diffFormat)
            {
                case SetStyleDiffFileFormat.Excel2007:
                    StorageNameMaker.PrepareExcel2007DiffFileName(diffModeText, out diffFileName);
                    break;
                case SetStyleDiffFileFormat.Excel:
                    StorageNameMaker.PrepareExcelDiffFileName(diffModeText, out diffFileName);
                    break;
                case SetStyleDiffFileFormat.Html:
                    StorageNameMaker.PrepareHtmlDiffFileName(diffModeText, out diffFileName);
                    break;
                // Unknown formats get an Excel2007-style name.
                default:
                    StorageNameMaker.PrepareExcel2007DiffFileName(diffModeText, out diffFileName);
                    break;
            }
            return diffFileName;
        }
        /// <summary>
        /// 获取结果集字符串
        /// </summary>
        /// <param name="resultset">结果集</param>
        /// <param name="isRecordset">是否是记录集</param>
        /// <returns>结果集字符串</returns>
        private String GetResultsetText(object resultset, bool isRecordset)
        {
            // Produces the text compared line by line in the sequence diff.
            String resultsetText;
            if (isRecordset)
            {
                // Recordsets are rendered by RecordsetXElmtTextWriter from the XElement rows, with
                // the constructor's other arguments fixed at true and -1, and the result is read
                // from its StringBuilder.
                RecordsetXElmtTextWriter recordsetWriter = new RecordsetXElmtTextWriter((IEnumerable<XElement>)resultset, true, -1);
                resultsetText = recordsetWriter.StringBuilder.ToString();
            }
            else
            {
                // A resultset that is not a recordset is compared as its ToString() text.
                resultsetText = resultset.ToString();
            }
            return resultsetText;
        }
        /// <summary>
        /// 将界面设置繁忙状态
        /// </summary>
        private void SetBusyStatus()
        {
            // The diff procedures run on the UI thread, so the wait cursor and disabled form are
            // the only signal of work in progress and also block repeated clicks.
            this.Cursor = Cursors.WaitCursor;
            this.Enabled = false;
        }
        /// <summary>
        /// 将界面设置正常状态
        /// </summary>
        private void ResetBusyStatus()
        {
            // Always re-enables the whole form, whatever its enabled state was before
            // SetBusyStatus.
            this.Cursor = Cursors.Default;
            this.Enabled = true;
        }
        /// <summary>
        /// 生成集合同集差<see cref="System.IO.File">文件</see>
        /// </summary>
        /// <param name="specifiedCreateProcedure">指定的生成过程，代码形式为：
        /// <code>()=>{this.CreateXXDiffFile();}</code></param>
        private void CreateSetDiffFile(Action specifiedCreateProcedure)
        {
            //根据结果集来判断是否可以调用CreateDiffFile，否则虽然不会Crash，
            //会成空操作，但是界面上可能会出错误
            if (this.m_CanPerformSetDiff == false)
            {//无效，不可以进行集合比较，则退出
                // Every set-style procedure casts both resultsets to IEnumerable<XElement>, and
                // this flag is true only when both are recordsets with matching fields, so the
                // guard keeps those casts valid.
                return;
            }

            // Busy state is set only after the guard, so a rejected call leaves the cursor and
            // form unchanged.
            SetBusyStatus();

            // The finally block restores the form even if the procedure throws; errors while
            // writing are caught inside each procedure, but failures before that, such as in the
            // diff calculation, propagate after the reset.
            try
            {
                if (specifiedCreateProcedure != null)
                {
                    specifiedCreateProcedure();
                }
            }
            finally
            {
                ResetBusyStatus();
            }
        }
        /// <summary>
        /// 生成文本行差异<see cref="System.IO.File">文件</see>
        /// </summary>
        /// <param name="specifiedCreateProcedure">指定的生成过程，代码形式为：
        /// <code>()=>{this.CreateXXDiffFile();}</code></param>
        private void CreateTextLineDiffFile(Action specifiedCreateProcedure)
        {
            //根据结果集来判断是否可以调用CreateDiffFile，否则虽然不会Crash，
            //会成空操作，但是界面上可能会出错误
            if (this.m_ResultsetAvailable == false)
            {//无效，不可以进行文本行比较，则退出
                // Text-line diff needs only that both resultsets loaded; recordset shape and field
                // names do not matter here.
                return;
            }

            // Same busy, run and reset pattern as CreateSetDiffFile, with the reset in a finally
            // block.
            SetBusyStatus();

            try
            {
                if (specifiedCreateProcedure != null)
                {
                    specifiedCreateProcedure();
                }
            }
            finally
            {
                ResetBusyStatus();
            }
        }
        /// <summary>
        /// 检查高级差异比较功能是否可用
        /// </summary>
        /// <returns>如果可用则返回True，否则返回False</returns>
        private bool CheckAdvDiffEnabled()
        {
            //检查高级Diff功能是否可用
            bool bAvailable = RuntimeInfo.GetInstance().AdvancedDiffEnabled;
            // The check reads a flag from the RuntimeInfo instance; when it is false an error box
            // is shown and no busy state is entered.
            if (bAvailable == false)
            {
                MessageBox.Show(SensitiveMessage.SetDiffNotSupportedMsg, SensitiveMessage.MsgboxInfoTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return bAvailable;
        }
        /// <summary>
        /// 创建差异文件，所有差异中变化的数据同集
        /// </summary>
        private void CreateChangedDiffFile()
        {
            // Runs before CreateSetDiffFile, so the message box appears while the form is still
            // enabled.
            if (this.CheckAdvDiffEnabled() == false)
            {
                return;
            }
            //生成Changed类型的差异文件
            CreateSetDiffFile(() =>
            {
                // The format is read at click time, so changing the combo between runs changes
                // both the outputer and the file name.
                SetStyleDiffFileFormat diffFormat = this.GetCurrentSetStyleDiffFormat();
                // Stored in the field, but each set-style procedure overwrites it before use.
                this.m_SetDiffOutputer = GetSetStyleDiffOutputer(diffFormat);
                if (this.m_SetDiffOutputer == null)
                {
                    return;
                }
                // The diff object is built on the first set-style request and reused by all five
                // modes afterwards; it is never rebuilt, which matches the resultsets being loaded
                // only once.
                if (this.m_RecordsetDiff == null)
                {
                    this.m_RecordsetDiff = new XmlRecordsetDiff((IEnumerable<XElement>)this.m_TargetResultset, (IEnumerable<XElement>)this.m_ReferResultset);
                }

                // Without the matching view row there is nowhere to record the file name, so the
                // procedure stops before computing anything.
                SetStyleDiffViewItem diffViewItem = this.LocateSetStyleDiffViewItem(SetStyleDiffMode.Set_Changed);
                if (diffViewItem == null)
                {
                    return;
                }

                //获取XML记录集差异信息，并生成对应集合同集差输出
                IEnumerable<XElement> actualRows;
                IEnumerable<XElement> expectedRows;
                // Changed mode gets two row sets from the diff, handed to the outputer as actual
                // rows and expected rows.
                this.m_RecordsetDiff.ShowChanged(out actualRows, out expectedRows);
                // Changed output enables both the Surplus and Absence legends, matching the two
                // row sets it writes.
                HashSet<LegendDisplayFlag> displayFlags = new HashSet<LegendDisplayFlag>();
                displayFlags.Add(LegendDisplayFlag.Surplus);
                displayFlags.Add(LegendDisplayFlag.Absence);
                //生成同集差表文件
                String diffModeText = "ChangedDiff";
                // Example: for "Q1[=]" the workbook is titled "Q1[=]-ChangedDiff".
                String workBookName = this.m_CaseNameWithAssertion + "-" + diffModeText;
                String diffFileName = this.GetDiffFileName(diffFormat, diffModeText);
                // Writing errors are shown to the user and do not escape, so CreateSetDiffFile's
                // finally block always ends the busy state normally.
                try
                {
                    this.m_SetDiffOutputer.WriteChangedLines(diffFileName, workBookName, displayFlags,
                                                        this.m_ListTargetRecordsetFieldName,
                                                        actualRows,
                                                        expectedRows);
                    // The path is stored only after a successful write, so "View Diff" opens a
                    // file this run produced.
                    diffViewItem.FileName = diffFileName;
                }
                catch (Exception ex)
                {
                    // Clearing the name makes the "View Diff" cell do nothing, because File.Exists
                    // is false for an empty path.
                    diffViewItem.FileName = string.Empty;
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            });
        }
        /// <summary>
        /// 显示变化类型的差异处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButtonShowChanged_Click(object sender, EventArgs e)
        {
            // The toolbar click goes straight to the same procedure the grid's create cell uses.
            CreateChangedDiffFile();
        }
        /// <summary>
        /// 创建差异文件，所有差异中的共同数据同集
        /// </summary>
        private void CreateCommonDiffFile()
        {
            // Common mode follows the same guard, outputer choice and lazy diff setup as Changed
            // mode.
            if (this.CheckAdvDiffEnabled() == false)
            {
                return;
            }
            //生成Common类型的差异文件
            CreateSetDiffFile(() =>
            {
                SetStyleDiffFileFormat diffFormat = this.GetCurrentSetStyleDiffFormat();
                this.m_SetDiffOutputer = GetSetStyleDiffOutputer(diffFormat);
                if (this.m_SetDiffOutputer == null)
                {
                    return;
                }
                if (this.m_RecordsetDiff == null)
                {
                    this.m_RecordsetDiff = new XmlRecordsetDiff((IEnumerable<XElement>)this.m_TargetResultset, (IEnumerable<XElement>)this.m_ReferResultset);
                }

                SetStyleDiffViewItem diffViewItem = this.LocateSetStyleDiffViewItem(SetStyleDiffMode.Set_Common);
                if (diffViewItem == null)
                {
                    return;
                }

                IEnumerable<XElement> commonRows;
                // Only the rows shared by both sides are requested, and only the Common legend is
                // shown for them.
                this.m_RecordsetDiff.ShowCommon(out commonRows);

                HashSet<LegendDisplayFlag> displayFlags = new HashSet<LegendDisplayFlag>();
                displayFlags.Add(LegendDisplayFlag.Common);
                //生成同集差表文件
                String diffModeText = "CommonDiff";
                String workBookName = this.m_CaseNameWithAssertion + "-" + diffModeText;
                String diffFileName = this.GetDiffFileName(diffFormat, diffModeText);
                try
                {
                    // Column names always come from the target list; under the same-fields guard
                    // they equal the reference list.
                    this.m_SetDiffOutputer.WriteCommonLines(diffFileName, workBookName, displayFlags, 
                        this.m_ListTargetRecordsetFieldName, commonRows);
                    diffViewItem.FileName = diffFileName;
                }
                catch (Exception ex)
                {
                    // A failed write clears the row's file name, as in the other modes.
                    diffViewItem.FileName = string.Empty;
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            });
        }
        /// <summary>
        /// 显示共同类型的差异处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButtonShowCommon_Click(object sender, EventArgs e)
        {
            CreateCommonDiffFile();
        }
        /// <summary>
        /// 创建差异文件，所有差异中的增项数据同集
        /// </summary>
        private void CreateSurplusDiffFile()
        {
            // Surplus mode reuses the Changed writer with only one side filled in.
            if (this.CheckAdvDiffEnabled() == false)
            {
                return;
            }
            //生成Surplus类型的差异文件
            CreateSetDiffFile(() =>
            {
                SetStyleDiffFileFormat diffFormat = this.GetCurrentSetStyleDiffFormat();
                this.m_SetDiffOutputer = GetSetStyleDiffOutputer(diffFormat);
                if (this.m_SetDiffOutputer == null)
                {
                    return;
                }
                if (this.m_RecordsetDiff == null)
                {
                    this.m_RecordsetDiff = new XmlRecordsetDiff((IEnumerable<XElement>)this.m_TargetResultset, (IEnumerable<XElement>)this.m_ReferResultset);
                }

                SetStyleDiffViewItem diffViewItem = this.LocateSetStyleDiffViewItem(SetStyleDiffMode.Set_Surplus);
                if (diffViewItem == null)
                {
                    return;
                }

                //获取XML记录集差异信息，并生成对应集合同集差输出
                IEnumerable<XElement> addedRows;
                // Added rows are passed as the actual rows, and null as the expected rows, so the
                // output holds only the surplus side.
                this.m_RecordsetDiff.ShowAdded(out addedRows);
                HashSet<LegendDisplayFlag> displayFlags = new HashSet<LegendDisplayFlag>();
                displayFlags.Add(LegendDisplayFlag.Surplus);
                //生成同集差表文件
                String diffModeText = "SurplusDiff";
                String workBookName = this.m_CaseNameWithAssertion + "-" + diffModeText;
                String diffFileName = this.GetDiffFileName(diffFormat, diffModeText);
                try
                {
                    // Only the Surplus legend is enabled, so the file shows just the added rows
                    // under that legend.
                    this.m_SetDiffOutputer.WriteChangedLines(diffFileName, workBookName, displayFlags,
                                                this.m_ListTargetRecordsetFieldName, addedRows, null);
                    diffViewItem.FileName = diffFileName;
                }
                catch (Exception ex)
                {
                    diffViewItem.FileName = string.Empty;
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            });
        }
        /// <summary>
        /// 显示增项类型的差异处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButtonShowSurplus_Click(object sender, EventArgs e)
        {
            CreateSurplusDiffFile();
        }
        /// <summary>
        /// 创建差异文件，所有差异中的缺项数据同集
        /// </summary>
        private void CreateAbsenceDiffFile()
        {
            // Absence mode mirrors Surplus mode, with the sides swapped.
            if (this.CheckAdvDiffEnabled() == false)
            {
                return;
            }
            //生成Absence类型的差异文件
            CreateSetDiffFile(() =>
            {
                SetStyleDiffFileFormat diffFormat = this.GetCurrentSetStyleDiffFormat();
                this.m_SetDiffOutputer = GetSetStyleDiffOutputer(diffFormat);
                if (this.m_SetDiffOutputer == null)
                {
                    return;
                }
                if (this.m_RecordsetDiff == null)
                {
                    this.m_RecordsetDiff = new XmlRecordsetDiff((IEnumerable<XElement>)this.m_TargetResultset, (IEnumerable<XElement>)this.m_ReferResultset);
                }

                SetStyleDiffViewItem diffViewItem = this.LocateSetStyleDiffViewItem(SetStyleDiffMode.Set_Absence);
                if (diffViewItem == null)
                {
                    return;
                }

                IEnumerable<XElement> deletedRows;
                // Deleted rows go in the expected position and null in the actual position, the
                // reverse of Surplus mode.
                this.m_RecordsetDiff.ShowDeleted(out deletedRows);
                HashSet<LegendDisplayFlag> displayFlags = new HashSet<LegendDisplayFlag>();
                displayFlags.Add(LegendDisplayFlag.Absence);
                //生成同集差表文件
                String diffModeText = "AbsenceDiff";
                String workBookName = this.m_CaseNameWithAssertion + "-" + diffModeText;
                String diffFileName = this.GetDiffFileName(diffFormat, diffModeText);
                try
                {
                    // Only the Absence legend is enabled, matching the single row set written.
                    this.m_SetDiffOutputer.WriteChangedLines(diffFileName, workBookName, displayFlags,
                                                this.m_ListTargetRecordsetFieldName, null, deletedRows);
                    diffViewItem.FileName = diffFileName;
                }
                catch (Exception ex)
                {
                    diffViewItem.FileName = string.Empty;
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            });
        }
        /// <summary>
        /// 显示缺项类型的差异处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButtonShowAbsence_Click(object sender, EventArgs e)
        {
            CreateAbsenceDiffFile();
        }
        /// <summary>
        /// 创建差异文件，所有的差异表格同集
        /// </summary>
        private void CreateUnionDiffFile()
        {
            // Union mode combines the three row sets that the other modes write separately.
            if (this.CheckAdvDiffEnabled() == false)
            {
                return;
            }
            //生成Union类型的差异文件
            CreateSetDiffFile(() =>
            {
                SetStyleDiffFileFormat diffFormat = this.GetCurrentSetStyleDiffFormat();
                this.m_SetDiffOutputer = GetSetStyleDiffOutputer(diffFormat);
                if (this.m_SetDiffOutputer == null)
                {
                    return;
                }
                if (this.m_RecordsetDiff == null)
                {
                    this.m_RecordsetDiff = new XmlRecordsetDiff((IEnumerable<XElement>)this.m_TargetResultset, (IEnumerable<XElement>)this.m_ReferResultset);
                }

                SetStyleDiffViewItem diffViewItem = this.LocateSetStyleDiffViewItem(SetStyleDiffMode.Set_Union);
                if (diffViewItem == null)
                {
                    return;
                }

                //获取XML记录集差异信息，并生成对应集合同集差输出
                IEnumerable<XElement> addedRows;
                IEnumerable<XElement> deletedRows;
                IEnumerable<XElement> commonRows;
                // All three sets come from the same cached diff object, so they describe the same
                // pair of resultsets.
                this.m_RecordsetDiff.ShowDeleted(out deletedRows);
                this.m_RecordsetDiff.ShowAdded(out addedRows);
                this.m_RecordsetDiff.ShowCommon(out commonRows);

                // All three legends are enabled because common, added and deleted rows appear
                // together in one file.
                HashSet<LegendDisplayFlag> displayFlags = new HashSet<LegendDisplayFlag>();
                displayFlags.Add(LegendDisplayFlag.Surplus);
                displayFlags.Add(LegendDisplayFlag.Absence);
                displayFlags.Add(LegendDisplayFlag.Common);
                //生成同集差表文件
                String diffModeText = "UnionDiff";
                String workBookName = this.m_CaseNameWithAssertion + "-" + diffModeText;
                String diffFileName = this.GetDiffFileName(diffFormat, diffModeText);

                try
                {
                    // The writer takes the sets in the order common, added, deleted, which differs
                    // from the order they were fetched above.
                    this.m_SetDiffOutputer.WriteUnionLines(diffFileName, workBookName, displayFlags,
                            this.m_ListTargetRecordsetFieldName,
                            commonRows, addedRows, deletedRows);
                    diffViewItem.FileName = diffFileName;
                }
                catch (Exception ex)
                {
                    diffViewItem.FileName = string.Empty;
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            });
        }
        /// <summary>
        /// 显示并集类型的差异处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButtonShowUnion_Click(object sender, EventArgs e)
        {
            CreateUnionDiffFile();
        }
        /// <summary>
        /// 创建差异文件，目标和参考结果集生成的文本进行按行比较
        /// </summary>
        private void CreateSequenceDiffFile()
        {
            // Sequence diff does not check CheckAdvDiffEnabled and ignores the format combo; it
            // always writes an HTML file.
            this.CreateTextLineDiffFile(() =>
            {
                //获取文本行版本差异输出器
                this.m_TextLineDiffOutputer = this.GetTextLineDiffOutputer();
                // The one Sequence_Diff row receives the file name; if it is missing, nothing is
                // computed.
                TextLineDiffViewItem diffViewItem= this.LocateTextLineDiffViewItem(TextLineDiffMode.Sequence_Diff);
                if (diffViewItem == null)
                {
                    return;
                }
                //获取目标和参考结果集字符串
                String referResulsetText = this.GetResultsetText(this.m_ReferResultset, this.m_ReferResultsetIsRecordset);
                // Each side is rendered by its own recordset flag, so a recordset can be compared
                // line by line with a scalar's text.
                String targetResulsetText = this.GetResultsetText(this.m_TargetResultset, this.m_TargetResultsetIsRecordset);

                //生成HTML差异文件
                String diffModeText = "SequenceDiff";
                String htmlPageTitle = this.m_CaseNameWithAssertion + "-" + diffModeText;
                // The name is always built for the Html format, whatever format is selected in the
                // set-style toolbar.
                String diffFileName = this.GetDiffFileName(SetStyleDiffFileFormat.Html, diffModeText);

                try
                {
                    // The reference text is passed before the target text, the reverse of the
                    // external tool's argument order.
                    this.m_TextLineDiffOutputer.WriteRevisionsDiff(diffFileName, htmlPageTitle, referResulsetText, targetResulsetText);
                    diffViewItem.FileName = diffFileName;
                }
                catch (Exception ex)
                {
                    diffViewItem.FileName = string.Empty;
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            });
        } 
        /// <summary>
        /// 显示序列差一类型的差异处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButtonSequenceDiff_Click(object sender, EventArgs e)
        {
            CreateSequenceDiffFile();
        }
        /// <summary>
        /// 点击某条差异处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void setStyleDiffFilesGrid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // The row comes from CurrentRow rather than the event's row index, so the action
            // applies to whichever row is current when the cell is clicked.
            SetStyleDiffViewItem diffViewItem = (SetStyleDiffViewItem)this.setStyleDiffFilesGrid.CurrentRow.DataBoundItem;
            if (diffViewItem == null)
            {
                return;
            }
            // Column 2 is the "Create Diff" button column and column 3 is "View Diff", following
            // the column order set in InitializeComponent.
            if (e.ColumnIndex == 2)
            {//Create DiffViewItem
                // Each case first checks that its toolbar button is enabled, so the grid cannot
                // create a diff the toolbar would refuse.
                switch (diffViewItem.DiffMode)
                {
                    case SetStyleDiffMode.Set_Changed://变化
                        if (this.toolStripButtonShowChanged.Enabled)
                        {
                            this.CreateChangedDiffFile();
                        }
                        break;
                    case SetStyleDiffMode.Set_Common://共同
                        if (this.toolStripButtonShowCommon.Enabled)
                        {
                            this.CreateCommonDiffFile();
                        }
                        break;
                    case SetStyleDiffMode.Set_Surplus://增项
                        if (this.toolStripButtonShowSurplus.Enabled)
                        {
                            this.CreateSurplusDiffFile();
                        }
                        break;
                    case SetStyleDiffMode.Set_Absence://缺项
                        if (this.toolStripButtonShowAbsence.Enabled)
                        {
                            this.CreateAbsenceDiffFile();
                        }
                        break;
                    case SetStyleDiffMode.Set_Union://并集
                        if (this.toolStripButtonShowUnion.Enabled)
                        {
                            this.CreateUnionDiffFile();
                        }
                        break;
                }
            }
            // Opening is left to the operating system's file association, and only when the stored
            // path points to an existing file.
            if (e.ColumnIndex == 3)
            {//Open Diff File
                if (System.IO.File.Exists(diffViewItem.FileName))
                {
                    ProcessLauncher.OpenFileByOS(diffViewItem.FileName, false);
                }
            }
        }
        /// <summary>
        /// 点击某条差异处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textLineDiffFilesGrid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Same dispatch as the set-style grid, with one create case for the sequence diff.
            TextLineDiffViewItem diffViewItem = (TextLineDiffViewItem)this.textLineDiffFilesGrid.CurrentRow.DataBoundItem;
            if (diffViewItem == null)
            {
                return;
            }
            // Column 2 creates the diff and column 3 opens it, as in the set-style grid.
            if (e.ColumnIndex == 2)
            {//Create Diff
                switch (diffViewItem.DiffMode)
                {
                    case TextLineDiffMode.Sequence_Diff:
                        if (this.toolStripButtonSequenceDiff.Enabled)
                        {
                            this.CreateSequenceDiffFile();
                        }
                        break;
                }
            }
            if (e.ColumnIndex == 3)
            {//Open Diff File
                if (System.IO.File.Exists(diffViewItem.FileName))
                {
                    ProcessLauncher.OpenFileByOS(diffViewItem.FileName, false);
                }
            }
        }
        /// <summary>
        /// 执行结果集导出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonExportXml_Click(object sender, EventArgs e)
        {
            //仅导出当前所选取的测试用例的结果集
            CaseRunType runCase = CaseRunType.OnlyExport;
            // The export runs synchronously on the UI thread, and LoadExportedFiles then reads the
            // updated ExportedFlag and paths to swap which button is enabled.
            this.UnitTestRunner.Run(runCase, this.TestStatusNotify);
            //重新装载
            this.LoadExportedFiles();
        }

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为true；否则为false</param>
        protected override void Dispose(bool disposing)
        {
            // components is released only during an explicit dispose and only if it was created.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 初始化窗体上的控件
        /// </summary>
        private void InitializeComponent()
        {
            FormResources resources = new FormResources(typeof(FormDiff));
            this.toolStrip_SetStyleDiff = new ToolStrip();
            this.toolStripLabel1 = new ToolStripLabel();
            this.toolStripComboBoxDiffFormat = new ToolStripComboBox();
            this.toolStripButtonShowChanged = new ToolStripButton();
            this.toolStripButtonShowSurplus = new ToolStripButton();
            this.toolStripButtonShowAbsence = new ToolStripButton();
            this.toolStripButtonShowCommon = new ToolStripButton();
            this.toolStripButtonShowUnion = new ToolStripButton();
            this.panelClient = new Panel();
            this.groupBox_Bottom = new GroupBox();
            this.richTextBox1 = new RichTextBox();
            this.panel1 = new Panel();
            this.label_Hint = new Label();
            this.panel_Top = new Panel();
            this.groupBox_TextLineDiff = new GroupBox();
            this.groupBox_ExternalTextLineDiff = new GroupBox();
            this.panel2 = new Panel();
            this.buttonExportXml = new Button();
            this.buttonLaunchDiffTool = new Button();
            this.label2 = new Label();
            this.label1 = new Label();
            this.textBoxReferExportedFile = new TextBox();
            this.textBoxTargetExportedFile = new TextBox();
            this.groupBox_BuiltInTextLineDiff = new GroupBox();
            this.textLineDiffFilesGrid = new DataGridView();
            this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            this.dataGridViewButtonColumn1 = new DataGridViewButtonColumn();
            this.dataGridViewButtonColumn2 = new DataGridViewButtonColumn();
            this.toolStrip_TextLineDiff = new ToolStrip();
            this.toolStripButtonSequenceDiff = new ToolStripButton();
            this.groupBox_SetStyleDiff = new GroupBox();
            this.setStyleDiffFilesGrid = new DataGridView();
            this.dataGridViewTextBoxColumn3 = new DataGridViewTextBoxColumn();
            this.Column12 = new DataGridViewTextBoxColumn();
            this.CreateDiff = new DataGridViewButtonColumn();
            this.dataGridViewButtonColumn3 = new DataGridViewButtonColumn();
            this.toolStrip_SetStyleDiff.SuspendLayout();
            this.panelClient.SuspendLayout();
            this.groupBox_Bottom.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel_Top.SuspendLayout();
            this.groupBox_TextLineDiff.SuspendLayout();
            this.groupBox_ExternalTextLineDiff.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox_BuiltInTextLineDiff.SuspendLayout();
            ((ISupportInitialize)(this.textLineDiffFilesGrid)).BeginInit();
            this.toolStrip_TextLineDiff.SuspendLayout();
            this.groupBox_SetStyleDiff.SuspendLayout();
            ((ISupportInitialize)(this.setStyleDiffFilesGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip_SetStyleDiff
            // 
            this.toolStrip_SetStyleDiff.Items.AddRange(new ToolStripItem[] {
                this.toolStripLabel1,
                this.toolStripComboBoxDiffFormat,
                this.toolStripButtonShowChanged,
                this.toolStripButtonShowSurplus,
                this.toolStripButtonShowAbsence,
                this.toolStripButtonShowCommon,
                this.toolStripButtonShowUnion});
            this.toolStrip_SetStyleDiff.Location = new Point(3, 19);
            this.toolStrip_SetStyleDiff.Name = "toolStrip_SetStyleDiff";
            this.toolStrip_SetStyleDiff.Size = new Size(817, 25);
            this.toolStrip_SetStyleDiff.TabIndex = 1;
            this.toolStrip_SetStyleDiff.Text = "toolStrip1";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new Size(92, 22);
            this.toolStripLabel1.Text = "Diff file format";
            // 
            // toolStripComboBoxDiffFormat
            // 
            this.toolStripComboBoxDiffFormat.Items.AddRange(new object[] {
                "Excel2007",
                "Excel",
                "Html"});
            this.toolStripComboBoxDiffFormat.Name = "toolStripComboBoxDiffFormat";
            this.toolStripComboBoxDiffFormat.Size = new Size(90, 25);
            // 
            // toolStripButtonShowChanged
            // 
            this.toolStripButtonShowChanged.Image = ((Image)(resources.GetObject("toolStripButtonShowChanged.Image")));
            this.toolStripButtonShowChanged.ImageTransparentColor = Color.Black;
            this.toolStripButtonShowChanged.Name = "toolStripButtonShowChanged";
            this.toolStripButtonShowChanged.Size = new Size(103, 22);
            this.toolStripButtonShowChanged.Tag = "1";
            this.toolStripButtonShowChanged.Text = "Changed diff";
            this.toolStripButtonShowChanged.ToolTipText = "Create changed diff file";
            this.toolStripButtonShowChanged.Click += new EventHandler(this.toolStripButtonShowChanged_Click);
            // 
            // toolStripButtonShowSurplus
            // 
            this.toolStripButtonShowSurplus.Image = ((Image)(resources.GetObject("toolStripButtonShowSurplus.Image")));
            this.toolStripButtonShowSurplus.ImageTransparentColor = Color.Black;
            this.toolStripButtonShowSurplus.Name = "toolStripButtonShowSurplus";
            this.toolStripButtonShowSurplus.Size = new Size(94, 22);
            this.toolStripButtonShowSurplus.Tag = "1";
            this.toolStripButtonShowSurplus.Text = "Surplus diff";
            this.toolStripButtonShowSurplus.ToolTipText = "Create surplus diff file";
            this.toolStripButtonShowSurplus.Click += new EventHandler(this.toolStripButtonShowSurplus_Click);
            // 
            // toolStripButtonShowAbsence
            // 
            this.toolStripButtonShowAbsence.Image = ((Image)(resources.GetObject("toolStripButtonShowAbsence.Image")));
            this.toolStripButtonShowAbsence.ImageTransparentColor = Color.Black;
            this.toolStripButtonShowAbsence.Name = "toolStripButtonShowAbsence";
            this.toolStripButtonShowAbsence.Size = new Size(100, 22);
            this.toolStripButtonShowAbsence.Tag = "1";
            this.toolStripButtonShowAbsence.Text = "Absence diff";
            this.toolStripButtonShowAbsence.ToolTipText = "Create absence diff file";
            this.toolStripButtonShowAbsence.Click += new EventHandler(this.toolStripButtonShowAbsence_Click);
            // 
            // toolStripButtonShowCommon
            // 
            this.toolStripButtonShowCommon.Image = ((Image)(resources.GetObject("toolStripButtonShowCommon.Image")));
            this.toolStripButtonShowCommon.ImageTransparentColor = Color.Black;
            this.toolStripButtonShowCommon.Name = "toolStripButtonShowCommon";
            this.toolStripButtonShowCommon.Size = new Size(104, 22);
            this.toolStripButtonShowCommon.Tag = "1";
            this.toolStripButtonShowCommon.Text = "Common diff";
            this.toolStripButtonShowCommon.ToolTipText = "Create common diff file";
            this.toolStripButtonShowCommon.Click += new EventHandler(this.toolStripButtonShowCommon_Click);
            // 
            // toolStripButtonShowUnion
            // 
            this.toolStripButtonShowUnion.Image = ((Image)(resources.GetObject("toolStripButtonShowUnion.Image")));
            this.toolStripButtonShowUnion.ImageTransparentColor = Color.Black;
            this.toolStripButtonShowUnion.Name = "toolStripButtonShowUnion";
            this.toolStripButtonShowUnion.Size = new Size(85, 22);
            this.toolStripButtonShowUnion.Tag = "1";
            this.toolStripButtonShowUnion.Text = "Union diff";
            this.toolStripButtonShowUnion.ToolTipText = "Create union diff file";
            this.toolStripButtonShowUnion.Click += new EventHandler(this.toolStripButtonShowUnion_Click);
            // 
            // panelClient
            // 
            this.panelClient.Controls.Add(this.groupBox_Bottom);
            this.panelClient.Controls.Add(this.panel_Top);
            this.panelClient.Dock = DockStyle.Fill;
            this.panelClient.Location = new Point(0, 0);
            this.panelClient.Name = "panelClient";
            this.panelClient.Size = new Size(823, 567);
            this.panelClient.TabIndex = 2;
            // 
            // groupBox_Bottom
            // 
            this.groupBox_Bottom.Controls.Add(this.richTextBox1);
            this.groupBox_Bottom.Controls.Add(this.panel1);
            this.groupBox_Bottom.Dock = DockStyle.Fill;
            this.groupBox_Bottom.Location = new Point(0, 442);
            this.groupBox_Bottom.Name = "groupBox_Bottom";
            this.groupBox_Bottom.Size = new Size(823, 125);
            this.groupBox_Bottom.TabIndex = 3;
            this.groupBox_Bottom.TabStop = false;
            this.groupBox_Bottom.Text = "Hint and help";
            // 
            // richTextBox1
            // 
            this.richTextBox1.Dock = DockStyle.Fill;
            this.richTextBox1.Location = new Point(3, 53);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ScrollBars = RichTextBoxScrollBars.ForcedBoth;
            this.richTextBox1.Size = new Size(817, 69);
            this.richTextBox1.TabIndex = 1;
            this.richTextBox1.Text = "If you always fail to perform set style diff in Office 2007 format, the most possible reason is that the Microsoft Office Access database engine 2007 has not been installed on your computer. ";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label_Hint);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(3, 17);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(817, 36);
            this.panel1.TabIndex = 0;
            // 
            // label_Hint
            // 
            this.label_Hint.AutoSize = true;
            this.label_Hint.ForeColor = SystemColors.HotTrack;
            this.label_Hint.Location = new Point(13, 12);
            this.label_Hint.Name = "label_Hint";
            this.label_Hint.Size = new Size(161, 12);
            this.label_Hint.TabIndex = 0;
            this.label_Hint.Text = "Set style diff is enabled.";
            // 
            // panel_Top
            // 
            this.panel_Top.Controls.Add(this.groupBox_TextLineDiff);
            this.panel_Top.Controls.Add(this.groupBox_SetStyleDiff);
            this.panel_Top.Dock = DockStyle.Top;
            this.panel_Top.Location = new Point(0, 0);
            this.panel_Top.Name = "panel_Top";
            this.panel_Top.Size = new Size(823, 442);
            this.panel_Top.TabIndex = 2;
            // 
            // groupBox_TextLineDiff
            // 
            this.groupBox_TextLineDiff.Controls.Add(this.groupBox_ExternalTextLineDiff);
            this.groupBox_TextLineDiff.Controls.Add(this.groupBox_BuiltInTextLineDiff);
            this.groupBox_TextLineDiff.Dock = DockStyle.Fill;
            this.groupBox_TextLineDiff.Font = new Font("Microsoft YaHei", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.groupBox_TextLineDiff.Location = new Point(0, 210);
            this.groupBox_TextLineDiff.Name = "groupBox_TextLineDiff";
            this.groupBox_TextLineDiff.Size = new Size(823, 232);
            this.groupBox_TextLineDiff.TabIndex = 34;
            this.groupBox_TextLineDiff.TabStop = false;
            this.groupBox_TextLineDiff.Text = "Text line diff";
            // 
            // groupBox_ExternalTextLineDiff
            // 
            this.groupBox_ExternalTextLineDiff.Controls.Add(this.panel2);
            this.groupBox_ExternalTextLineDiff.Dock = DockStyle.Fill;
            this.groupBox_ExternalTextLineDiff.Location = new Point(3, 125);
            this.groupBox_ExternalTextLineDiff.Name = "groupBox_ExternalTextLineDiff";
            this.groupBox_ExternalTextLineDiff.Size = new Size(817, 104);
            this.groupBox_ExternalTextLineDiff.TabIndex = 35;
            this.groupBox_ExternalTextLineDiff.TabStop = false;
            this.groupBox_ExternalTextLineDiff.Text = "External text line diff";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.buttonExportXml);
            this.panel2.Controls.Add(this.buttonLaunchDiffTool);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.textBoxReferExportedFile);
            this.panel2.Controls.Add(this.textBoxTargetExportedFile);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new Point(3, 19);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(811, 82);
            this.panel2.TabIndex = 32;
            // 
            // buttonExportXml
            // 
            this.buttonExportXml.Location = new Point(594, 13);
            this.buttonExportXml.Name = "buttonExportXml";
            this.buttonExportXml.Size = new Size(70, 56);
            this.buttonExportXml.TabIndex = 6;
            this.buttonExportXml.Text = "Export XML";
            this.buttonExportXml.UseVisualStyleBackColor = true;
            this.buttonExportXml.Click += new EventHandler(this.buttonExportXml_Click);
            // 
            // buttonLaunchDiffTool
            // 
            this.buttonLaunchDiffTool.Location = new Point(670, 13);
            this.buttonLaunchDiffTool.Name = "buttonLaunchDiffTool";
            this.buttonLaunchDiffTool.Size = new Size(121, 56);
            this.buttonLaunchDiffTool.TabIndex = 4;
            this.buttonLaunchDiffTool.Text = "Launch external diff tool";
            this.buttonLaunchDiffTool.UseVisualStyleBackColor = true;
            this.buttonLaunchDiffTool.Click += new EventHandler(this.buttonLaunchDiffTool_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(9, 48);
            this.label2.Name = "label2";
            this.label2.Size = new Size(176, 17);
            this.label2.TabIndex = 3;
            this.label2.Text = "Refer Resultset exported file:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(9, 18);
            this.label1.Name = "label1";
            this.label1.Size = new Size(183, 17);
            this.label1.TabIndex = 2;
            this.label1.Text = "Target Resultset exported file:";
            // 
            // textBoxReferExportedFile
            // 
            this.textBoxReferExportedFile.Location = new Point(200, 48);
            this.textBoxReferExportedFile.Name = "textBoxReferExportedFile";
            this.textBoxReferExportedFile.Size = new Size(388, 23);
            this.textBoxReferExportedFile.TabIndex = 1;
            // 
            // textBoxTargetExportedFile
            // 
            this.textBoxTargetExportedFile.Location = new Point(200, 17);
            this.textBoxTargetExportedFile.Name = "textBoxTargetExportedFile";
            this.textBoxTargetExportedFile.Size = new Size(388, 23);
            this.textBoxTargetExportedFile.TabIndex = 0;
            // 
            // groupBox_BuiltInTextLineDiff
            // 
            this.groupBox_BuiltInTextLineDiff.Controls.Add(this.textLineDiffFilesGrid);
            this.groupBox_BuiltInTextLineDiff.Controls.Add(this.toolStrip_TextLineDiff);
            this.groupBox_BuiltInTextLineDiff.Dock = DockStyle.Top;
            this.groupBox_BuiltInTextLineDiff.Location = new Point(3, 19);
            this.groupBox_BuiltInTextLineDiff.Name = "groupBox_BuiltInTextLineDiff";
            this.groupBox_BuiltInTextLineDiff.Size = new Size(817, 106);
            this.groupBox_BuiltInTextLineDiff.TabIndex = 34;
            this.groupBox_BuiltInTextLineDiff.TabStop = false;
            this.groupBox_BuiltInTextLineDiff.Text = "Built-in text line diff";
            // 
            // textLineDiffFilesGrid
            // 
            this.textLineDiffFilesGrid.AllowUserToAddRows = false;
            this.textLineDiffFilesGrid.AllowUserToDeleteRows = false;
            this.textLineDiffFilesGrid.BackgroundColor = SystemColors.Window;
            this.textLineDiffFilesGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.textLineDiffFilesGrid.Columns.AddRange(new DataGridViewColumn[] {
                this.dataGridViewTextBoxColumn1,
                this.dataGridViewTextBoxColumn2,
                this.dataGridViewButtonColumn1,
                this.dataGridViewButtonColumn2});
            this.textLineDiffFilesGrid.Cursor = Cursors.Default;
            this.textLineDiffFilesGrid.Dock = DockStyle.Fill;
            this.textLineDiffFilesGrid.Location = new Point(3, 44);
            this.textLineDiffFilesGrid.MultiSelect = false;
            this.textLineDiffFilesGrid.Name = "textLineDiffFilesGrid";
            this.textLineDiffFilesGrid.RowHeadersWidth = 24;
            this.textLineDiffFilesGrid.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.textLineDiffFilesGrid.RowTemplate.Height = 23;
            this.textLineDiffFilesGrid.Size = new Size(811, 59);
            this.textLineDiffFilesGrid.TabIndex = 35;
            this.textLineDiffFilesGrid.CellContentClick += new DataGridViewCellEventHandler(this.textLineDiffFilesGrid_CellContentClick);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "DiffMode";
            this.dataGridViewTextBoxColumn1.HeaderText = "Diff mode";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.Width = 115;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "FileName";
            this.dataGridViewTextBoxColumn2.HeaderText = "File name";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.Width = 500;
            // 
            // dataGridViewButtonColumn1
            // 
            this.dataGridViewButtonColumn1.HeaderText = "Create Diff";
            this.dataGridViewButtonColumn1.Name = "dataGridViewButtonColumn1";
            this.dataGridViewButtonColumn1.Width = 80;
            // 
            // dataGridViewButtonColumn2
            // 
            this.dataGridViewButtonColumn2.HeaderText = "View Diff";
            this.dataGridViewButtonColumn2.Name = "dataGridViewButtonColumn2";
            this.dataGridViewButtonColumn2.Width = 80;
            // 
            // toolStrip_TextLineDiff
            // 
            this.toolStrip_TextLineDiff.Items.AddRange(new ToolStripItem[] {
                this.toolStripButtonSequenceDiff});
            this.toolStrip_TextLineDiff.Location = new Point(3, 19);
            this.toolStrip_TextLineDiff.Name = "toolStrip_TextLineDiff";
            this.toolStrip_TextLineDiff.Size = new Size(811, 25);
            this.toolStrip_TextLineDiff.TabIndex = 34;
            this.toolStrip_TextLineDiff.Text = "toolStrip2";
            // 
            // toolStripButtonSequenceDiff
            // 
            this.toolStripButtonSequenceDiff.Image = ((Image)(resources.GetObject("toolStripButtonSequenceDiff.Image")));
            this.toolStripButtonSequenceDiff.ImageTransparentColor = Color.Black;
            this.toolStripButtonSequenceDiff.Name = "toolStripButtonSequenceDiff";
            this.toolStripButtonSequenceDiff.Size = new Size(107, 22);
            this.toolStripButtonSequenceDiff.Tag = "2";
            this.toolStripButtonSequenceDiff.Text = "Sequence diff";
            this.toolStripButtonSequenceDiff.ToolTipText = "Create sequence diiff file";
            this.toolStripButtonSequenceDiff.Click += new EventHandler(this.toolStripButtonSequenceDiff_Click);
            // 
            // groupBox_SetStyleDiff
            // 
            this.groupBox_SetStyleDiff.Controls.Add(this.setStyleDiffFilesGrid);
            this.groupBox_SetStyleDiff.Controls.Add(this.toolStrip_SetStyleDiff);
            this.groupBox_SetStyleDiff.Dock = DockStyle.Top;
            this.groupBox_SetStyleDiff.Font = new Font("Microsoft YaHei", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.groupBox_SetStyleDiff.Location = new Point(0, 0);
            this.groupBox_SetStyleDiff.Name = "groupBox_SetStyleDiff";
            this.groupBox_SetStyleDiff.Size = new Size(823, 210);
            this.groupBox_SetStyleDiff.TabIndex = 33;
            this.groupBox_SetStyleDiff.TabStop = false;
            this.groupBox_SetStyleDiff.Text = "Set style diff";
            // 
            // setStyleDiffFilesGrid
            // 
            this.setStyleDiffFilesGrid.AllowUserToAddRows = false;
            this.setStyleDiffFilesGrid.AllowUserToDeleteRows = false;
            this.setStyleDiffFilesGrid.BackgroundColor = SystemColors.Window;
            this.setStyleDiffFilesGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.setStyleDiffFilesGrid.Columns.AddRange(new DataGridViewColumn[] {
                this.dataGridViewTextBoxColumn3,
                this.Column12,
                this.CreateDiff,
                this.dataGridViewButtonColumn3});
            this.setStyleDiffFilesGrid.Cursor = Cursors.Default;
            this.setStyleDiffFilesGrid.Dock = DockStyle.Fill;
            this.setStyleDiffFilesGrid.Location = new Point(3, 44);
            this.setStyleDiffFilesGrid.MultiSelect = false;
            this.setStyleDiffFilesGrid.Name = "setStyleDiffFilesGrid";
            this.setStyleDiffFilesGrid.RowHeadersWidth = 24;
            this.setStyleDiffFilesGrid.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.setStyleDiffFilesGrid.RowTemplate.Height = 23;
            this.setStyleDiffFilesGrid.Size = new Size(817, 163);
            this.setStyleDiffFilesGrid.TabIndex = 32;
            this.setStyleDiffFilesGrid.CellContentClick += new DataGridViewCellEventHandler(this.setStyleDiffFilesGrid_CellContentClick);
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DataPropertyName = "DiffMode";
            this.dataGridViewTextBoxColumn3.HeaderText = "Diff mode";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.Width = 115;
            // 
            // Column12
            // 
            this.Column12.DataPropertyName = "FileName";
            this.Column12.HeaderText = "File name";
            this.Column12.Name = "Column12";
            this.Column12.Width = 500;
            // 
            // CreateDiff
            // 
            this.CreateDiff.HeaderText = "Create Diff";
            this.CreateDiff.Name = "CreateDiff";
            this.CreateDiff.Width = 80;
            // 
            // dataGridViewButtonColumn3
            // 
            this.dataGridViewButtonColumn3.HeaderText = "View Diff";
            this.dataGridViewButtonColumn3.Name = "dataGridViewButtonColumn3";
            this.dataGridViewButtonColumn3.Width = 80;
            // 
            // FormDiff
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(823, 567);
            this.Controls.Add(this.panelClient);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new Size(760, 278);
            this.Name = "FormDiff";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Diff";
            this.Load += new EventHandler(this.FormDiff_Load);
            this.toolStrip_SetStyleDiff.ResumeLayout(false);
            this.toolStrip_SetStyleDiff.PerformLayout();
            this.panelClient.ResumeLayout(false);
            this.groupBox_Bottom.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel_Top.ResumeLayout(false);
            this.groupBox_TextLineDiff.ResumeLayout(false);
            this.groupBox_ExternalTextLineDiff.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.groupBox_BuiltInTextLineDiff.ResumeLayout(false);
            this.groupBox_BuiltInTextLineDiff.PerformLayout();
            ((ISupportInitialize)(this.textLineDiffFilesGrid)).EndInit();
            this.toolStrip_TextLineDiff.ResumeLayout(false);
            this.toolStrip_TextLineDiff.PerformLayout();
            this.groupBox_SetStyleDiff.ResumeLayout(false);
            this.groupBox_SetStyleDiff.PerformLayout();
            ((ISupportInitialize)(this.setStyleDiffFilesGrid)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
