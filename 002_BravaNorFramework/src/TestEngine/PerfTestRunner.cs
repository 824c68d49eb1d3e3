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
    }
}
