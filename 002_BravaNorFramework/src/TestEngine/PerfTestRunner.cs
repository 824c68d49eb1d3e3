using System;
using BravaNor.Framework.CaseFile;


namespace BravaNor.Framework.TestEngine
{
    public class PerfTestRunner : TestRunnerBase
    {
        /// <summary>
        /// Read-only outside the class; this runner holds a performance case.
        /// </summary>
        private PerformanceTestCase testCase;

        public PerformanceTestCase TestCase { get { return testCase; } }

        public PerfTestRunner(PerformanceTestCase testCase)
        {
            this.testCase = testCase;
            this.CaseName = testCase.TestCaseName;
            this.Tags = testCase.TagsValue ?? string.Empty;
        }

        public override void Run(CaseRunType runType, ITestCaseStatusNotify statusNotifier)
        {
            throw new NotImplementedException("issue 5");
        }
    }
}
