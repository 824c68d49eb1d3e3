namespace BravaNor.Framework.CaseFile.Parser
{
  using System.Collections.Generic;
  using System.Xml.Linq;
  using BravaNor.Framework.DbObject;

  /// <summary>
  /// Builds performance test cases from the cases root element, using the setup element and
  /// declared statements.
  /// </summary>
  public class PerfTestCaseExtractor
  {
    public System.Collections.ObjectModel.ReadOnlyCollection<PerformanceTestCase> ListCase { get; }

    private XElement casesRootElement;
    private XElement setupElement;

    private IEnumerable<IStatementDeclaration> statementList;
    private List<PerformanceTestCase> caseList;
  }
}
