using BravaNor.Framework.Driver;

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
    }
}
