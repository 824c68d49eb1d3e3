using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using BravaNor.Framework.CaseFile;
using BravaNor.Framework.Common;
using BravaNor.Framework.DbObject;
using BravaNor.Framework.Driver;
using BravaNor.Framework.Storage;
using BravaNor.Framework.Storage.Export;
using BravaNor.Framework.Storage.XmlStorage;

namespace BravaNor.Framework.TestEngine
{
    public abstract class TestRunnerBase
    {
        /// <summary>
        /// Every runner creates its own result object, which is exposed through CaseExecuteResult.
        /// </summary>
        protected CaseTestResult caseTestResult = new CaseTestResult();

        /// <summary>
        /// Subclasses run the case and report their progress through statusNotifier.
        /// </summary>
        public abstract void Run(CaseRunType runType, ITestCaseStatusNotify statusNotifier);

        private string caseName = null;

        public string CaseName
        {
            get { return caseName; }
            set { caseName = value; }
        }

        /// <summary>
        /// Tags start as an empty string, while CaseName starts as null.
        /// </summary>
        private string tags = string.Empty;

        public string Tags
        {
            get { return tags; }
            set { tags = value; }
        }

        public CaseTestResult CaseExecuteResult { get { return caseTestResult; } }

        /// <summary>
        /// Thrown between steps once RuntimeInfo.Interrupted is set (the GUI's Stop).
        /// </summary>
        protected class RunInterruptedException : Exception
        {
            public RunInterruptedException() : base("The run was stopped.")
            {
            }
        }

        protected void Notify(ITestCaseStatusNotify statusNotifier, CaseRunPhase phase, string errorMessage)
        {
            TestCaseStatusNotifyEventArgs arg = new TestCaseStatusNotifyEventArgs();
            arg.TestRunner = this;
            arg.TestPhase = phase;
            arg.ErrorMessage = errorMessage;
            statusNotifier.UpdateStatus(arg);
        }

        protected static void CheckInterrupted()
        {
            if (RuntimeInfo.GetInstance().Interrupted)
                throw new RunInterruptedException();
        }

        /// <summary>
        /// The edition's refusal of a case, or null: a sandbox needs the edition's sandbox option,
        /// setup and teardown its setup option. The message is the edition's own text.
        /// </summary>
        protected static string CheckEdition(bool testInSandbox, int setupTeardownCount)
        {
            RuntimeInfo runtime = RuntimeInfo.GetInstance();
            if (testInSandbox && !runtime.TestInSandboxSupported)
                return BravaNor.Framework.ReleaseManage.SensitiveMessage.SandboxNotSupportedMsg ?? string.Empty;
            if (setupTeardownCount > 0 && !runtime.SetupTeardownSupported)
                return BravaNor.Framework.ReleaseManage.SensitiveMessage.UnitTestSetupNotSupportedMsg ?? string.Empty;
            return null;
        }

        /// <summary>
        /// Runs setup or teardown actions in order: plain statements and data pumps. Their results
        /// are kept in XML storage so a pump can read its source. A teardown is not stopped.
        /// </summary>
        protected void RunSetupActions(ReadOnlyCollection<SetupAction> actions, TransactionController transController, bool stopWhenInterrupted)
        {
            IStorageFactory storageFactory = new XmlStorageFactory();
            foreach (SetupAction action in actions)
            {
                if (stopWhenInterrupted)
                    CheckInterrupted();
                if (action.ActionType == SetupActionType.DataPumpAction)
                {
                    new DataPumpActionRunner((DataPumpSection)action.Action).Run(CaseName, transController, storageFactory);
                }
                else
                {
                    ResultsetSection section = (ResultsetSection)action.Action;
                    new StatementRunner(transController, section.StatementDeclaration, section, storageFactory, null).Run(null);
                }
            }
        }

        /// <summary>
        /// Runs the teardown whatever happened before; its own error is reported when nothing
        /// failed earlier.
        /// </summary>
        protected void RunTeardown(ReadOnlyCollection<SetupAction> actions, TransactionController transController, ITestCaseStatusNotify statusNotifier)
        {
            if (actions.Count == 0)
                return;
            Notify(statusNotifier, CaseRunPhase.Teardown, null);
            try
            {
                RunSetupActions(actions, transController, false);
            }
            catch (Exception ex)
            {
                if (caseTestResult.ErrorMessage == null)
                    caseTestResult.ErrorMessage = ex.Message;
                caseTestResult.TestState = CaseTestState.Failed;
            }
        }

        /// <summary>
        /// Writes the statement's output result to a fresh XML file (StorageNameMaker) and returns
        /// its name, or null when the statement has no stored result.
        /// </summary>
        protected string ExportResult(StatementRunner runner, ResultsetSection section, string resultsetRole)
        {
            object data;
            List<string> fieldNames;
            List<FieldMetaData> fieldsMetaData;
            bool isRecordset;
            int index;
            if (runner == null || !runner.TryGetAssertionResultset(out data, out fieldNames, out fieldsMetaData, out isRecordset, out index))
                return null;
            string fileName;
            StorageNameMaker.PrepareXmlExportFileName(CaseName, resultsetRole, out fileName);
            IExportWriter writer = new XmlExportWriter();
            if (isRecordset)
            {
                writer.Export(fileName, data, section.OutputSetting.ExportRecordCount);
                runner.ExecutionResult.ListRecordsetExecutionResult[index].ExportedFileName = fileName;
            }
            else
            {
                ScalarExecutionResult scalar = runner.ExecutionResult.ListScalarExecutionResult[index];
                writer.Export(fileName, scalar.ScalarValueXElement, section.OutputSetting.ExportRecordCount);
                scalar.ExportedFileName = fileName;
            }
            return fileName;
        }
    }
}
