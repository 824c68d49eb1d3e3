using System;

namespace BravaNor.Framework.ReleaseManage
{
    /// <summary>
    /// Edition limits, meaning feature switches and maximum counts of connections and cases, which
    /// RuntimeInfo exposes through its own properties.
    /// </summary>
    public class EditionFuncControlOption
    {
        /// <summary>
        /// DateTime.MinValue marks that no check has been done yet.
        /// </summary>
        private DateTime lastCheckedTime = DateTime.MinValue;
        private bool initialized = false;
        private IDateTimeService dateTimeService;
        private ILicenseAuth licenseAuth;
        private IEvaluationTrackService evaluationTrackService;
        private bool advancedDiffEnabled;
        private bool testInSandboxEnabled;
        private bool unitTestSetupEnabled;
        private int maxDbConnConfigCount;
        private int maxPerfTestCaseCount;
        private int maxUnitTestCaseCount;

        public bool AdvancedDiffEnabled { get { return advancedDiffEnabled; } set { advancedDiffEnabled = value; } }
        public bool TestInSandboxEnabled { get { return testInSandboxEnabled; } set { testInSandboxEnabled = value; } }
        public bool UnitTestSetupEnabled { get { return unitTestSetupEnabled; } set { unitTestSetupEnabled = value; } }
        /// <summary>
        /// The Max counts are plain ints with no range check here; they start at zero until
        /// something assigns them.
        /// </summary>
        public int MaxDbConnConfigCount { get { return maxDbConnConfigCount; } set { maxDbConnConfigCount = value; } }
        public int MaxPerfTestCaseCount { get { return maxPerfTestCaseCount; } set { maxPerfTestCaseCount = value; } }
        public int MaxUnitTestCaseCount { get { return maxUnitTestCaseCount; } set { maxUnitTestCaseCount = value; } }
    }
}
