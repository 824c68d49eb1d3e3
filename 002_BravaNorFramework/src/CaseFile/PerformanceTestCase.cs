/*
 * Holds one parsed performance test case, which is the statement call it times. It also holds the
 * setup and teardown actions, the tags and the flags read from the case file. The constructor
 * takes StatementDeclaration, its Alias and the OutputSetting out of the given ResultsetSection
 * once. Later assignments to the section's properties therefore do not show through these members.
 * The name, remark and flag properties are filled in by the caller after construction.
 */
namespace BravaNor.Framework.CaseFile
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Xml.Linq;
    using System.ComponentModel;
    using BravaNor.Framework.DbObject;

    /// <summary>
    /// 表征一个性能测试案例
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class PerformanceTestCase
    {
        /// <summary>
        /// Stored as passed in, not copied; ListSetupAction and ListTeardownAction wrap these
        /// lists.
        /// </summary>
        List<SetupAction> listSetupAction;
        List<SetupAction> listTeardownAction;
        /// <summary>
        /// The XML element this case was read from.
        /// </summary>
        XElement caseElement;
        /// <summary>
        /// Alias of the tested statement, taken from its declaration at construction.
        /// </summary>
        string statementAlias;
        IResultsetOutputSetting outputSetting;

        /// <summary>
        /// resultsetSection is the case's own statement call; the lists are filled by the case
        /// extractor and none is null.
        /// </summary>
        internal PerformanceTestCase(XElement caseElement,
                                     ResultsetSection resultsetSection,
                                     List<SetupAction> setupActions,
                                     List<SetupAction> teardownActions,
                                     List<string> tags)
        {
            this.caseElement = caseElement;
            this.ResultsetSection = resultsetSection;
            // resultsetSection and its StatementDeclaration must be non-null, otherwise
            // construction throws NullReferenceException.
            this.StatementDeclaration = resultsetSection.StatementDeclaration;
            this.statementAlias = resultsetSection.StatementDeclaration.Alias;
            this.outputSetting = resultsetSection.OutputSetting;
            listSetupAction = setupActions;
            listTeardownAction = teardownActions;
            // Tags returns this same list object, so a caller that changes it changes the case's
            // tags.
            tagList = tags;
        }
        /// <summary>
        /// 数据获取方式 - 通过此实例可以得知有哪些参数及改参数的方向，类型，长度等信息
        /// </summary>
        public ResultsetSection ResultsetSection { get; private set; }
        /// <summary>
        /// 被测试SQL语句实例 - 由当前的参数值生成动态SQL查询
        /// </summary>
        public IStatementDeclaration StatementDeclaration { get; private set; }
        /// <summary>
        /// 测试案例名称
        /// </summary>
        public string TestCaseName { get; set; }
        /// <summary>
        /// 测试案例备注
        /// </summary>
        public string TestCaseRemark { get; set; }
        /// <summary>
        /// 忽略此测试案例
        /// </summary>
        public bool IgnoreThis { get; set; }
        /// <summary>
        /// 此案例放在沙盒里测试
        /// </summary>
        public bool TestInSandbox { get; set; }
        /// <summary>
        /// Raw text of the tags attribute; Tags holds the split form.
        /// </summary>
        public string TagsValue { get; set; }
        List<string> tagList;
        /// <summary>
        /// 标签集合
        /// </summary>
        public List<string> Tags
        {
            get
            {
                return tagList;
            }
        }
        /// <summary>
        /// 结果集输出设置
        /// </summary>
        public IResultsetOutputSetting OutputSetting
        {
            get
            {
                return outputSetting;
            }
        }
        /// <summary>
        /// 测试之前要执行的准备性操作
        /// </summary>
        public ReadOnlyCollection<SetupAction> ListSetupAction
        {
            get
            {
                // Each call makes a new read-only wrapper over the same list, so later changes to
                // the list are visible through it.
                return listSetupAction.AsReadOnly();
            }
        }
        /// <summary>
        /// 测试结束后要执行的清理操作
        /// </summary>
        public ReadOnlyCollection<SetupAction> ListTeardownAction
        {
            get
            {
                return listTeardownAction.AsReadOnly();
            }
        }
    }
}
