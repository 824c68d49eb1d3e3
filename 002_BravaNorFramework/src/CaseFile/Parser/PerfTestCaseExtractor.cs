/*
 * Builds the performance test cases from each perfTest element, in file order. Each case element
 * is parsed as its own statement call together with the globalSetting element, and that section is
 * marked as the target resultset. Its setup and teardown children become action lists the same
 * way, and then the name, remark, flags and tags are set on the case. Statement aliases resolve
 * against statementList, so it must already hold every declaration.
 */
namespace BravaNor.Framework.CaseFile.Parser
{
  using System.Collections.Generic;
  using System.Xml.Linq;
  using BravaNor.Framework.DbObject;

  public class PerfTestCaseExtractor
  {
    /// <summary>
    /// Each read returns a new read-only wrapper over the same list.
    /// </summary>
    public System.Collections.ObjectModel.ReadOnlyCollection<PerformanceTestCase> ListCase { get { return caseList.AsReadOnly(); } }

    private XElement casesRootElement;
    private XElement setupElement;

    private IEnumerable<IStatementDeclaration> statementList;
    private List<PerformanceTestCase> caseList = new List<PerformanceTestCase>();

    /// <summary>
    /// casesRootElement is the perfTests element (may be null), setupElement the globalSetting
    /// element. Each perfTest child is one case and is itself the call of its statement
    /// (statementAlias, inputArguments, outputArgument, outputSetting).
    /// </summary>
    public PerfTestCaseExtractor(XElement casesRootElement, XElement setupElement, IEnumerable<IStatementDeclaration> statementList)
    {
      this.casesRootElement = casesRootElement;
      this.setupElement = setupElement;
      this.statementList = statementList;
      Extract();
    }

    private void Extract()
    {
      // Without a perfTests element the case list stays empty, which is not an error.
      if (casesRootElement == null)
        return;
      foreach (XElement caseElement in casesRootElement.Elements("perfTest"))
      {
        // The name is read first, so a case without one throws before its statement, setup or
        // teardown is parsed.
        string caseName = CaseFileXmlHelper.RequiredAttribute(caseElement, "name");
        string tagsValue = CaseFileXmlHelper.OptionalAttribute(caseElement, "tags");
        ResultsetSection section = new DataPumpStatementParser(caseName, statementList, setupElement, caseElement).StatementSection;
        // Only the case's own statement section gets this flag; setup and teardown actions are
        // built separately.
        section.IsTargetResultset = true;
        PerformanceTestCase testCase = new PerformanceTestCase(
          caseElement,
          section,
          SetupActionExtractor.Extract(caseName, statementList, setupElement, caseElement.Element("setup")),
          SetupActionExtractor.Extract(caseName, statementList, setupElement, caseElement.Element("teardown")),
          CaseFileXmlHelper.SplitTags(tagsValue));
        // TagsValue keeps the raw tags attribute text, while the constructor received the split
        // form from SplitTags.
        testCase.TestCaseName = caseName;
        testCase.TestCaseRemark = CaseFileXmlHelper.OptionalAttribute(caseElement, "remark");
        testCase.IgnoreThis = CaseFileXmlHelper.FlagAttribute(caseElement, "ignoreThis");
        testCase.TestInSandbox = CaseFileXmlHelper.FlagAttribute(caseElement, "testInSandbox");
        testCase.TagsValue = tagsValue;
        caseList.Add(testCase);
      }
    }
  }
}
