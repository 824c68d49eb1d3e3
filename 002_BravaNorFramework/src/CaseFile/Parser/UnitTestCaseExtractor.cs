/*
 * Turns the unitTest children of a case file's unitTests element into UnitTestCase objects, all at
 * construction time. For each case it reads the name, flags, tags and assertion attributes. It
 * builds the setup and teardown action lists through SetupActionExtractor, and it parses the
 * targetResultset and optional referResultset elements with DataPumpStatementParser. Both receive
 * the root's globalSetting element and the known statement declarations. The cases are kept in
 * document order in one list, exposed read-only through ListCase and searchable by name through
 * the indexer.
 */
namespace BravaNor.Framework.CaseFile.Parser
{
    using System.Xml.Linq;
    using System.Xml.Serialization;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using BravaNor.Framework.Assertion;
    using BravaNor.Framework.Common;
    using BravaNor.Framework.DbObject;
    /// <summary>
    /// 从案例文件里提取出所有测试案例
    /// </summary>
    public class UnitTestCaseExtractor
    {
        XElement unitTestsElement;
        XElement anyDatabaseTestElement;
        IEnumerable<IStatementDeclaration> stmtDeclarations;
        /// <summary>
        /// Filled by Extract; ListCase wraps this same list, so every case added to it shows
        /// through ListCase.
        /// </summary>
        List<UnitTestCase> listTestCase = new List<UnitTestCase>();

        /// <summary>
        /// anyDatabaseTestElement is the case file's root, unitTestsElement its unitTests element
        /// (may be null); each unitTest child becomes one case.
        /// </summary>
        public UnitTestCaseExtractor(XElement anyDatabaseTestElement, XElement unitTestsElement, IEnumerable<IStatementDeclaration> stmtDeclarations)
        {
            this.anyDatabaseTestElement = anyDatabaseTestElement;
            this.unitTestsElement = unitTestsElement;
            this.stmtDeclarations = stmtDeclarations;
            // ListCase is set before Extract runs, so it is non-null even when there is no
            // unitTests element or extraction throws part way.
            ListCase = listTestCase.AsReadOnly();
            Extract();
        }

        private void Extract()
        {
            // With no unitTests element the case list simply stays empty.
            if (unitTestsElement == null)
                return;
            // Read once and shared by every case; XElement.Element gives null when the root has no
            // globalSetting child.
            XElement globalSettingElement = anyDatabaseTestElement.Element("globalSetting");
            foreach (XElement caseElement in unitTestsElement.Elements("unitTest"))
            {
                // Names are not checked for duplicates here, so with two cases of the same name
                // the indexer finds the first.
                string caseName = CaseFileXmlHelper.RequiredAttribute(caseElement, "name");
                XElement targetElement = caseElement.Element("targetResultset");
                if (targetElement == null)
                {
                    // Throwing here stops the whole constructor, so one case without a target
                    // loses every case of the file.
                    throw new BravaNorException(string.Format("Test Case '{0}' has no targetResultset.", caseName));
                }
                // Kept raw as TagsValue and also split into the Tags list.
                string tagsValue = CaseFileXmlHelper.OptionalAttribute(caseElement, "tags");
                // An absent setup or teardown element reaches SetupActionExtractor.Extract as
                // null.
                UnitTestCase testCase = new UnitTestCase(
                    SetupActionExtractor.Extract(caseName, stmtDeclarations, globalSettingElement, caseElement.Element("setup")),
                    SetupActionExtractor.Extract(caseName, stmtDeclarations, globalSettingElement, caseElement.Element("teardown")),
                    CaseFileXmlHelper.SplitTags(tagsValue));
                testCase.TestCaseName = caseName;
                testCase.TestCaseRemark = CaseFileXmlHelper.OptionalAttribute(caseElement, "remark");
                testCase.IgnoreThis = CaseFileXmlHelper.FlagAttribute(caseElement, "ignoreThis");
                testCase.TestInSandbox = CaseFileXmlHelper.FlagAttribute(caseElement, "testInSandbox");
                testCase.TagsValue = tagsValue;
                // The assertion attribute may be absent; AssertionType.Parse gets whatever
                // OptionalAttribute returns for it.
                testCase.Assertion = AssertionType.Parse(CaseFileXmlHelper.OptionalAttribute(caseElement, "assertion"));

                testCase.TargetResultsetSection = new DataPumpStatementParser(caseName, stmtDeclarations, globalSettingElement, targetElement).StatementSection;
                // StatementRunner copies this flag into its execution result, which is how the
                // target run is told apart from the reference run.
                testCase.TargetResultsetSection.IsTargetResultset = true;
                XElement referElement = caseElement.Element("referResultset");
                if (referElement != null)
                {
                    // ReferResultsetSection stays null when the case has no referResultset
                    // element.
                    testCase.ReferResultsetSection = new DataPumpStatementParser(caseName, stmtDeclarations, globalSettingElement, referElement).StatementSection;
                }
                listTestCase.Add(testCase);
            }
        }

        /// <summary>
        /// 返回一个有序的所有测试案例的集合
        /// </summary>
        public ReadOnlyCollection<UnitTestCase> ListCase
        {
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
                // Linear search with case-sensitive string equality; the first match wins and null
                // means no case has that name.
                foreach (UnitTestCase c in this.ListCase)
                    if (c.TestCaseName == testCaseName)
                        return c;
                return null;
            }
        }
    }
}
