namespace BravaNor.Framework.CaseFile.Parser
{
  using System.Collections.Generic;
  using BravaNor.Framework.DbObject;

  /// <summary>
  /// Reads a case file and exposes its connections, statements and test cases as read-only
  /// collections, plus the validation outcome.
  /// </summary>
  public class CaseFileParser
  {
    /// <summary>
    /// Holds the validation message, paired with XmlIsValid below.
    /// </summary>
    public string ValidationError { get; private set; }
    public bool XmlIsValid { get; private set; }

    #region Private Field
    private string caseFilePath;
    
    private CaseFileNavigator fileNavigator;
    private List<DbConnectionConfig> dbConnConfigList;
    private List<PerformanceTestCase> perfTestCaseList;
    private List<UnitTestCase> unitTestCaseList;
    private List<IStatementDeclaration> statementList;
    #endregion

    public CaseFileNavigator FileNavigator { get; }

    /// <summary>
    /// Read-only view, so callers cannot add or remove parsed connection configs.
    /// </summary>
    public System.Collections.ObjectModel.ReadOnlyCollection<DbConnectionConfig> ListDbConnCofig { get; }
    
    public System.Collections.ObjectModel.ReadOnlyCollection<PerformanceTestCase> ListPerfTestCase { get; }

    public System.Collections.ObjectModel.ReadOnlyCollection<UnitTestCase> ListUnitTestCase { get; }

    public System.Collections.ObjectModel.ReadOnlyCollection<IStatementDeclaration> ListStatement { get; }

    private string validationMessage;
    private bool isXmlValid;
  }
}
