/*
 * Holds a process-wide single instance with the run flags, the test data source factory and the
 * edition option. Its capability and limit properties read through to SoftwareEditionOption.
 */
using BravaNor.Framework.Driver;
using BravaNor.Framework.ReleaseManage;

namespace BravaNor.Framework.TestEngine
{
    public class RuntimeInfo
    {
        private EditionFuncControlOption _softwareEditionOption = null;

        private object syncObject;

        private bool syncFlag;

        private object batchSyncObject = new object();
        private bool batchTestEnabled = true;

        private TestDataSourceFactory testDataSourceFactory = new TestDataSourceFactory();

        public TestDataSourceFactory TestDataSourceFactory
        {
            get { return testDataSourceFactory; }
        }

        public bool TestInProcess { get; set; }
        /// <summary>
        /// The runners read this between steps: once it is true, queued cases are skipped and
        /// running ones end Uncertain. Nothing here resets it.
        /// </summary>
        public bool Interrupted { get; set; }

        public EditionFuncControlOption SoftwareEditionOption
        {
            get { return _softwareEditionOption; }
            set { _softwareEditionOption = value; }
        }

        /// <summary>
        /// These read-through properties dereference SoftwareEditionOption with no null check, so
        /// they throw NullReferenceException until it is assigned.
        /// </summary>
        public int MaxDbConnConfigCount { get { return _softwareEditionOption.MaxDbConnConfigCount; } }
        public int MaxPerfTestCaseCount { get { return _softwareEditionOption.MaxPerfTestCaseCount; } }
        public int MaxUnitTestCaseCount { get { return _softwareEditionOption.MaxUnitTestCaseCount; } }

        public bool AdvancedDiffEnabled { get { return _softwareEditionOption.AdvancedDiffEnabled; } }
        public bool TestInSandboxSupported { get { return _softwareEditionOption.TestInSandboxEnabled; } }
        public bool SetupTeardownSupported { get { return _softwareEditionOption.UnitTestSetupEnabled; } }

        /// <summary>
        /// Created when the type is initialised; the private constructor allows no other instance.
        /// </summary>
        private static readonly RuntimeInfo instance = new RuntimeInfo();

        private RuntimeInfo()
        {
        }

        /// <summary>
        /// The one RuntimeInfo of the process.
        /// </summary>
        public static RuntimeInfo GetInstance()
        {
            return instance;
        }
    }
}
