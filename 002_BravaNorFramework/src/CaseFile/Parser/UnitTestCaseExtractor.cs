namespace BravaNor.Framework.CaseFile.Parser
{
    using System.Xml.Linq;
    using System.Xml.Serialization;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using BravaNor.Framework.Assertion;
    using BravaNor.Framework.DbObject;
    /// <summary>
    /// 从案例文件里提取出所有测试案例
    /// </summary>
    public class UnitTestCaseExtractor
    {
        XElement dataSourceElement;
        XElement anyDatabaseTestElement;
        IEnumerable<IStatementDeclaration> stmtDeclarations;
        List<UnitTestCase> listTestCase;
        /// <summary>
        /// 返回一个有序的所有测试案例的集合
        /// </summary>
        public ReadOnlyCollection<UnitTestCase> ListCase
        {
            // Only this class can assign the list, so callers see a read-only view whose order
            // matches the case order.
            get;
            private set;
        }
        /// <summary>
        /// 根据测试案例名称找出该测试案例
        /// </summary>
        public UnitTestCase this[string testCaseName]
        {
            get
            {
                // Linear scan in list order; with duplicate names the first match wins, and an
                // unknown name returns null rather than throwing.
                foreach (UnitTestCase c in this.ListCase)
                    if (c.TestCaseName == testCaseName)
                        return c;
                return null;
            }
        }
    }
}
