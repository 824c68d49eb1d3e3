namespace BravaNor.Framework.CaseFile
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using BravaNor.Framework.DbObject;
    using BravaNor.Framework.Assertion;

    /// <summary>
    /// 表征一个功能测试类
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class UnitTestCase
    {
        List<SetupAction> listSetupAction;
        List<SetupAction> listTeardownAction;
        List<string> tagList;

        /// <summary>
        /// The lists are filled by the case extractor; none is null.
        /// </summary>
        internal UnitTestCase(List<SetupAction> setupActions, List<SetupAction> teardownActions, List<string> tags)
        {
            listSetupAction = setupActions;
            listTeardownAction = teardownActions;
            tagList = tags;
        }

        /// <summary>
        /// 标靶结果集
        /// </summary>
        public ResultsetSection TargetResultsetSection { get; set; }
        /// <summary>
        /// 参考结果集
        /// </summary>
        public ResultsetSection ReferResultsetSection { get; set; }
        /// <summary>
        /// 测试用例名称
        /// </summary>
        public string TestCaseName { get; set; }
        /// <summary>
        /// 测试用例备注
        /// </summary>
        public string TestCaseRemark { get; set; }
        /// <summary>
        /// 是否创建沙盘进行测试
        /// </summary>
        public bool TestInSandbox { get; set; }
        /// <summary>
        /// 是否忽略此测试案例
        /// </summary>
        public bool IgnoreThis { get; set; }
        /// <summary>
        /// 断言类型 - 默认为强类型断言
        /// </summary>
        public AssertionType Assertion { get; set; }
        /// <summary>
        /// 本案例的标签字符串
        /// </summary>
        public string TagsValue { get; set; }
        /// <summary>
        /// 标签集合
        /// </summary>
        public List<string> Tags
        {
            get
            {
                // Returns the live tag list without copying, so edits by callers change this
                // case's tags; TagsValue is not updated to match.
                return tagList;
            }
        }
        /// <summary>
        /// 测试之前首先要执行的准备性操作
        /// </summary>
        public ReadOnlyCollection<SetupAction> ListSetupAction
        {
            get
            {
                // A new read-only wrapper over the backing list on each access; it throws if the
                // list was never created.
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
                // Teardown actions keep their stored order; callers cannot add or remove them
                // through this view.
                return listTeardownAction.AsReadOnly();
            }
        }
    }
}
