/*
 * Turns a case file into read-only lists of connections, statement declarations, and unit and
 * performance test cases. The constructor opens the file through CaseFileNavigator and then runs
 * Parse. Parse reads connections first, inline or from the external file, because the SQL and
 * procedure extractors resolve connection names through that extractor. The test case extractors
 * then look up statements in the statement list that is already filled. Any exception empties all
 * four lists, marks the file invalid and records the message, and the notify callback then
 * receives the load report with either the counts or the error.
 */
namespace BravaNor.Framework.CaseFile.Parser
{
  using System;
using BravaNor.Framework.ReleaseManage;
  using System.Collections.Generic;
  using System.Linq;
  using BravaNor.Framework.Common;
  using BravaNor.Framework.DbObject;
  using BravaNor.Framework.TestEngine;

  public class CaseFileParser
  {
    /// <summary>
    /// Stays null when the file loads; after a failure it holds the exception message without the
    /// file path, which only the report's CaseFileError carries.
    /// </summary>
    public string ValidationError { get; private set; }
    public bool XmlIsValid { get; private set; }

    #region Private Field
    private string caseFilePath;
    
    private CaseFileNavigator fileNavigator;
    private List<DbConnectionConfig> dbConnConfigList = new List<DbConnectionConfig>();
    private List<PerformanceTestCase> perfTestCaseList = new List<PerformanceTestCase>();
    private List<UnitTestCase> unitTestCaseList = new List<UnitTestCase>();
    private List<IStatementDeclaration> statementList = new List<IStatementDeclaration>();
    #endregion

    /// <summary>
    /// Loads the case file. It never throws: a missing or invalid file (not well-formed, a
    /// missing required attribute, an unknown connection or statement alias, a missing external
    /// connection file, more connections than the edition allows) leaves XmlIsValid false, the
    /// lists empty and the reason in ValidationError. Cases beyond the edition's limits are not
    /// loaded. Either way notify gets the load report.
    /// </summary>
    public CaseFileParser(ICaseFileLoadedNotify notify, string caseFilePath)
    {
      this.caseFilePath = caseFilePath;
      // The read-only views wrap the private lists, so they show what Parse adds later and the
      // clearing in the catch block; the lists themselves are never replaced.
      ListDbConnCofig = dbConnConfigList.AsReadOnly();
      ListPerfTestCase = perfTestCaseList.AsReadOnly();
      ListUnitTestCase = unitTestCaseList.AsReadOnly();
      ListStatement = statementList.AsReadOnly();

      CaseFileLoadedReport report = new CaseFileLoadedReport();
      try
      {
        fileNavigator = new CaseFileNavigator(caseFilePath);
        Parse(report);
        XmlIsValid = true;
      }
      catch (Exception ex)
      {
        // Parse can fail after filling some lists, for example when a case names an unknown
        // statement, so every list is cleared and a failed load exposes no partial data.
        dbConnConfigList.Clear();
        perfTestCaseList.Clear();
        unitTestCaseList.Clear();
        statementList.Clear();
        // The counts are reset too, so a failed file reports zero total and zero loaded cases
        // rather than the counts reached before the failure.
        report.TotalPerfCaseCount = report.TotalUnitCaseCount = 0;
        report.LoadedPerfCaseCount = report.LoadedUnitCaseCount = 0;
        XmlIsValid = false;
        ValidationError = ex.Message;
        report.CaseFileError = string.Format("{0}: {1}", caseFilePath, ex.Message);
      }

      if (notify != null)
      {
        notify.UpdateStatus(report);
      }
    }

    private void Parse(CaseFileLoadedReport report)
    {
      RuntimeInfo runtimeInfo = RuntimeInfo.GetInstance();

      DbConnectionConfigExtractor connConfigExtractor = fileNavigator.ExternalDbCfgFile == null
        ? new DbConnectionConfigExtractor(fileNavigator.SelectDbConnsRoot())
        : new DbConnectionConfigExtractor(fileNavigator.ExternalDbCfgFile);
      // The connection limit is checked before anything is added, so an over-limit file throws
      // with every list still empty; for example, 6 connections against a limit of 5 fail here.
      if (connConfigExtractor.ListDbConnConfig.Count > runtimeInfo.MaxDbConnConfigCount)
      {
        throw new BravaNorException(string.Format(SensitiveMessage.DbConnectionCountOverflowMsgFmt,
          connConfigExtractor.ListDbConnConfig.Count, runtimeInfo.MaxDbConnConfigCount));
      }
      dbConnConfigList.AddRange(connConfigExtractor.ListDbConnConfig);

      SqlDeclarationExtractor sqlExtractor = new SqlDeclarationExtractor(fileNavigator.SelectSqlDeclsRoot(), connConfigExtractor);
      ProcedureDeclarationExtractor procExtractor = new ProcedureDeclarationExtractor(fileNavigator.SelectProcDeclsRoot(), connConfigExtractor);
      statementList.AddRange(sqlExtractor.ListSqlDeclaration);
      statementList.AddRange(procExtractor.ListProcDeclaration);

      // Both case extractors get statementList only after SQL and procedure declarations are both
      // added, so a case can refer to either kind of alias.
      UnitTestCaseExtractor unitExtractor = new UnitTestCaseExtractor(fileNavigator.SelectRootElement(), fileNavigator.SelectUnitTestsRoot(), statementList);
      PerfTestCaseExtractor perfExtractor = new PerfTestCaseExtractor(fileNavigator.SelectPerfTestsRoot(), fileNavigator.SelectGlobalSetting(), statementList);

      // The edition's limits: the first cases of the file up to the limit are loaded.
      report.TotalUnitCaseCount = unitExtractor.ListCase.Count;
      // Math.Max turns a negative limit into zero, which loads no cases; for example, 12 unit
      // cases with a limit of 10 give TotalUnitCaseCount 12 and LoadedUnitCaseCount 10, and only
      // the first 10 in file order are kept.
      unitTestCaseList.AddRange(unitExtractor.ListCase.Take(Math.Max(0, runtimeInfo.MaxUnitTestCaseCount)));
      report.LoadedUnitCaseCount = unitTestCaseList.Count;

      report.TotalPerfCaseCount = perfExtractor.ListCase.Count;
      perfTestCaseList.AddRange(perfExtractor.ListCase.Take(Math.Max(0, runtimeInfo.MaxPerfTestCaseCount)));
      report.LoadedPerfCaseCount = perfTestCaseList.Count;
    }

    /// <summary>
    /// Null when CaseFileNavigator's constructor threw, because the field is then never assigned.
    /// </summary>
    public CaseFileNavigator FileNavigator { get { return fileNavigator; } }

    public System.Collections.ObjectModel.ReadOnlyCollection<DbConnectionConfig> ListDbConnCofig { get; }
    
    public System.Collections.ObjectModel.ReadOnlyCollection<PerformanceTestCase> ListPerfTestCase { get; }

    public System.Collections.ObjectModel.ReadOnlyCollection<UnitTestCase> ListUnitTestCase { get; }

    public System.Collections.ObjectModel.ReadOnlyCollection<IStatementDeclaration> ListStatement { get; }
  }
}
