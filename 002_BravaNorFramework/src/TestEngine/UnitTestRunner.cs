/*
 * Runs one unit test case. The steps are optional setup, the target statement, an optional refer
 * statement, the assertion of target (actual) against refer (expected), then teardown, all in a
 * TransactionController that uses a sandbox when the case asks for one. The statement runners are
 * kept after a run so that export runs can write the last results without running again.
 * isFirstRun and isExecuted decide whether a run is needed. Every error ends in caseTestResult.
 */
using System;
using System.Collections.Generic;
using BravaNor.Framework.Common;
using BravaNor.Framework.Driver;
using BravaNor.Framework.Storage;
using BravaNor.Framework.Assertion;
using BravaNor.Framework.Assertion.Xml;
using BravaNor.Framework.CaseFile;
using BravaNor.Framework.DbObject;

namespace BravaNor.Framework.TestEngine
{
	public class UnitTestRunner : TestRunnerBase
	{
		/// <summary>
		/// Stays true until the first RunCase, which forces a run on the first call of any run
		/// type.
		/// </summary>
		private bool isFirstRun = true;
		/// <summary>
		/// Set only after the target and any refer statement have both finished; export is skipped
		/// while it is false.
		/// </summary>
		private bool isExecuted = false;
		private UnitTestCase testCase;
		/// <summary>
		/// Kept between Run calls for export and for the public properties; RunCase sets it to null
		/// until a new statement runner is created.
		/// </summary>
		private StatementRunner targetStmtRunner;
		private StatementRunner referStmtRunner;
		private IStatementDeclaration targetStmtDeclaration;
		private IStatementDeclaration referStmtDeclaration;
		private LastRsltRecordsetDiffCache diffCache = null;

		public UnitTestCase TestCase { get { return testCase; } }

		public UnitTestRunner(UnitTestCase testCase)
		{
			this.testCase = testCase;
			this.CaseName = testCase.TestCaseName;
			this.Tags = testCase.TagsValue ?? string.Empty;
		}

		/// <summary>
		/// Normal runs the case; ExportedRun runs it (unless it ran before and ForceRunBeforeExport
		/// is off) and exports the target and refer results; OnlyExport exports the last run's
		/// results, running first only if the case never ran. Errors end in the result, never here.
		/// </summary>
		public override void Run(CaseRunType runType, ITestCaseStatusNotify statusNotifier)
		{
			statusNotifier.TestRunner = this;
			// After a Stop the cases still queued are left as they are.
			if (RuntimeInfo.GetInstance().Interrupted)
			{
				Notify(statusNotifier, CaseRunPhase.AfterTestOver, null);
				return;
			}
			// For OnlyExport after a finished run, all four terms are false, so the case is only
			// exported. ExportedRun with ForceRunBeforeExport on runs again first.
			bool runNeeded = runType == CaseRunType.Normal || isFirstRun || !isExecuted
				|| (runType == CaseRunType.ExportedRun && ForceRunBeforeExport);
			try
			{
				if (runNeeded)
				{
					RunCase(statusNotifier);
				}
				// Any run type but Normal exports, but only after a finished execution; a run that
				// stopped before its statements finished exports nothing.
				if (runType != CaseRunType.Normal && isExecuted)
				{
					Notify(statusNotifier, CaseRunPhase.Export, null);
					ExportResults();
				}
			}
			catch (Exception ex)
			{
				// Mostly export errors end up here; the case state stays as the run set it.
				caseTestResult.ErrorMessage = ex.Message;
			}
			Notify(statusNotifier, CaseRunPhase.AfterTestOver, caseTestResult.ErrorMessage);
		}

		private void RunCase(ITestCaseStatusNotify statusNotifier)
		{
			// These are cleared before anything can fail, so an ignored, refused or failed run
			// never exports runners from an earlier run.
			isFirstRun = false;
			isExecuted = false;
			targetStmtRunner = null;
			referStmtRunner = null;
			caseTestResult.ResetForRun();
			// Set even for an ignored case, so the detail text shows its assertion.
			caseTestResult.AssertionType = testCase.Assertion;
			// An ignored case stays NotRunYet with isExecuted false, so it is not exported.
			if (testCase.IgnoreThis)
				return;

			// The sandbox and setup/teardown needs are checked against the edition before any
			// database work; a refusal makes the case Uncertain.
			string refusal = CheckEdition(testCase.TestInSandbox, testCase.ListSetupAction.Count + testCase.ListTeardownAction.Count);
			if (refusal != null)
			{
				caseTestResult.TestState = CaseTestState.Uncertain;
				caseTestResult.ErrorMessage = refusal;
				return;
			}

			try
			{
				CheckInterrupted();
				using (TransactionController transController = new TransactionController(testCase.TestInSandbox))
				{
					try
					{
						if (testCase.ListSetupAction.Count > 0)
						{
							Notify(statusNotifier, CaseRunPhase.Setup, null);
							RunSetupActions(testCase.ListSetupAction, transController, true);
						}

						CheckInterrupted();
						Notify(statusNotifier, CaseRunPhase.Execution, null);
						targetStmtDeclaration = testCase.TargetResultsetSection.StatementDeclaration;
						targetStmtRunner = new StatementRunner(transController, targetStmtDeclaration, testCase.TargetResultsetSection, UnitCaseRunEnv.GetRuntimeEnvironment().StorageFactory, null);
						targetStmtRunner.Run(statusNotifier);
						caseTestResult.ListStatementResult.Add(targetStmtRunner.ExecutionResult);
						// The refer section is optional; without it, the assertion gets a null
						// expected value.
						if (testCase.ReferResultsetSection != null)
						{
							CheckInterrupted();
							referStmtDeclaration = testCase.ReferResultsetSection.StatementDeclaration;
							referStmtRunner = new StatementRunner(transController, referStmtDeclaration, testCase.ReferResultsetSection, UnitCaseRunEnv.GetRuntimeEnvironment().StorageFactory, null);
							referStmtRunner.Run(statusNotifier);
							caseTestResult.ListStatementResult.Add(referStmtRunner.ExecutionResult);
						}
						// Set before the assertion, so export still works when the assertion
						// throws.
						isExecuted = true;

						CheckInterrupted();
						Notify(statusNotifier, CaseRunPhase.Assertion, null);
						// Claim returning true gives Successful and false gives Failed; an
						// exception from Claim makes the case Failed through the catch below.
						caseTestResult.TestState = Claim() ? CaseTestState.Successful : CaseTestState.Failed;
					}
					finally
					{
						// Teardown runs even when setup or a statement threw; an exception still
						// propagating then sets the state and message in the catches below.
						RunTeardown(testCase.ListTeardownAction, transController, statusNotifier);
					}
				}
			}
			catch (RunInterruptedException ex)
			{
				caseTestResult.TestState = CaseTestState.Uncertain;
				caseTestResult.ErrorMessage = ex.Message;
			}
			catch (Exception ex)
			{
				caseTestResult.TestState = CaseTestState.Failed;
				caseTestResult.ErrorMessage = ex.Message;
			}
		}

		/// <summary>
		/// The case's assertion (XmlAssertionFactory, "!" negates) of the target's result (actual)
		/// against the refer's (expected).
		/// </summary>
		private bool Claim()
		{
			// expected and its metadata stay null when there is no refer statement.
			object actual, expected = null;
			List<string> actualFields, expectedFields;
			List<FieldMetaData> actualMetaData, expectedMetaData = null;
			bool isRecordset;
			int index;
			// Without an output for the target, the case cannot be asserted; the BravaNorException
			// ends as a Failed case with this message.
			if (!targetStmtRunner.TryGetAssertionResultset(out actual, out actualFields, out actualMetaData, out isRecordset, out index))
				throw new BravaNorException(string.Format("outputArgument of {0} section in Test Case {1} does not exist.", "targetResultset", CaseName));
			// Without a refer runner, the target's data source also serves the expected side.
			ITestDataSource expectedPlugin = targetStmtRunner.TestDataSource;
			if (referStmtRunner != null)
			{
				// isRecordset and index are overwritten here; only the values, field data and data
				// source are passed on.
				if (!referStmtRunner.TryGetAssertionResultset(out expected, out expectedFields, out expectedMetaData, out isRecordset, out index))
					throw new BravaNorException(string.Format("outputArgument of {0} section in Test Case {1} does not exist.", "referResultset", CaseName));
				expectedPlugin = referStmtRunner.TestDataSource;
			}
			IAssertion assertion = new XmlAssertionFactory().CreateAssertion(testCase.Assertion);
			return assertion.Claim(actual, expected, actualMetaData, expectedMetaData, targetStmtRunner.TestDataSource, expectedPlugin);
		}

		private void ExportResults()
		{
			string targetFile = ExportResult(targetStmtRunner, testCase.TargetResultsetSection, "Target");
			// ExportResult returns null for a null runner, so a case without a refer statement
			// gets an empty refer file name.
			string referFile = ExportResult(referStmtRunner, testCase.ReferResultsetSection, "Refer");
			caseTestResult.TargetRsltsetExportFile = targetFile ?? string.Empty;
			caseTestResult.ReferRsltsetExportFile = referFile ?? string.Empty;
			// Only the target file decides whether the case counts as exported.
			caseTestResult.ExportedFlag = targetFile != null;
		}

		/// <summary>
		/// Read only for ExportedRun; OnlyExport runs the case only when it has never finished a
		/// run.
		/// </summary>
		public bool ForceRunBeforeExport { get; set; }

		/// <summary>
		/// Null before the first run, and after a run that failed before the target statement was
		/// created.
		/// </summary>
		public StatementRunner TargetStmtRunner { get { return targetStmtRunner; } }

		public StatementRunner ReferStmtRunner
		{
			get { return referStmtRunner; }
		}
	}
}
