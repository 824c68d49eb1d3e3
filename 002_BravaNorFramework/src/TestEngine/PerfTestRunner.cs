/*
 * Runs one performance test case: a single statement between optional setup and teardown actions,
 * inside a TransactionController that uses a sandbox when the case asks for one. Run skips
 * everything once RuntimeInfo is interrupted; otherwise it resets the previous result and reports
 * each phase to the status notifier. Every outcome, including refusals by the edition and
 * interruptions, ends in caseTestResult rather than as an exception.
 */
using System;
using BravaNor.Framework.CaseFile;
using BravaNor.Framework.DbObject;


namespace BravaNor.Framework.TestEngine
{
    public class PerfTestRunner : TestRunnerBase
    {
        private PerformanceTestCase testCase;

        public PerformanceTestCase TestCase { get { return testCase; } }

        public PerfTestRunner(PerformanceTestCase testCase)
        {
            this.testCase = testCase;
            this.CaseName = testCase.TestCaseName;
            // Null tags become an empty string.
            this.Tags = testCase.TagsValue ?? string.Empty;
        }

        /// <summary>
        /// Setup, the case's statement (timed; its result is ListStatementResult[0]; stored and
        /// exported only in an export run), teardown. Errors end in the result, never here.
        /// </summary>
        public override void Run(CaseRunType runType, ITestCaseStatusNotify statusNotifier)
        {
            // Set before any Notify, so the notifier knows this runner even when the case is
            // skipped.
            statusNotifier.TestRunner = this;
            // After a Stop the cases still queued are left as they are.
            if (RuntimeInfo.GetInstance().Interrupted)
            {
                Notify(statusNotifier, CaseRunPhase.AfterTestOver, null);
                return;
            }
            caseTestResult.ResetForRun();
            // An ignored case stays NotRunYet and still gets the AfterTestOver notification.
            if (!testCase.IgnoreThis)
                RunCase(PerfCaseRunEnv.GetRuntimeEnvironment(runType), statusNotifier);
            Notify(statusNotifier, CaseRunPhase.AfterTestOver, caseTestResult.ErrorMessage);
        }

        private void RunCase(PerfCaseRunEnv env, ITestCaseStatusNotify statusNotifier)
        {
            // The sandbox and setup/teardown needs are checked against the edition before any
            // database work; a refusal makes the case Uncertain, not Failed.
            string refusal = CheckEdition(testCase.TestInSandbox, testCase.ListSetupAction.Count + testCase.ListTeardownAction.Count);
            if (refusal != null)
            {
                caseTestResult.TestState = CaseTestState.Uncertain;
                caseTestResult.ErrorMessage = refusal;
                return;
            }

            try
            {
                // A Stop that arrived before this point throws RunInterruptedException, which the
                // first catch turns into Uncertain.
                CheckInterrupted();
                // The using block disposes the controller after teardown, also when an exception
                // is on its way out.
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
                        StatementRunner runner = new StatementRunner(transController, testCase.StatementDeclaration, testCase.ResultsetSection, env.StorageFactory, null);
                        runner.Run(statusNotifier);
                        caseTestResult.ListStatementResult.Add(runner.ExecutionResult);
                        // Successful only means the statement ran without error; a performance
                        // case makes no assertion.
                        caseTestResult.TestState = CaseTestState.Successful;

                        if (env.WillExport)
                        {
                            Notify(statusNotifier, CaseRunPhase.Export, null);
                            // ExportResult returns null when nothing was stored; the flag then
                            // stays false and the file name empty.
                            string fileName = ExportResult(runner, testCase.ResultsetSection, "Target");
                            caseTestResult.TargetRsltsetExportFile = fileName ?? string.Empty;
                            caseTestResult.ExportedFlag = fileName != null;
                        }
                    }
                    finally
                    {
                        // Teardown runs even when setup or the statement threw. An exception still
                        // propagating then sets the state and message in the catches below,
                        // overriding what teardown set.
                        RunTeardown(testCase.ListTeardownAction, transController, statusNotifier);
                    }
                }
            }
            catch (RunInterruptedException ex)
            {
                // A stop is not a failure, so the case becomes Uncertain.
                caseTestResult.TestState = CaseTestState.Uncertain;
                caseTestResult.ErrorMessage = ex.Message;
            }
            catch (Exception ex)
            {
                // Any other error, from opening the transaction, setup, the statement or export,
                // makes the case Failed with the exception's message.
                caseTestResult.TestState = CaseTestState.Failed;
                caseTestResult.ErrorMessage = ex.Message;
            }
        }
    }
}
