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
        /// The evaluation period, counted in days from the first start.
        /// </summary>
        public const int EvaluationPeriodDays = 30;
        /// <summary>
        /// The limits that hold during the evaluation period.
        /// </summary>
        public const int EvaluationMaxDbConnConfigCount = 100;
        public const int EvaluationMaxPerfTestCaseCount = 100;
        public const int EvaluationMaxUnitTestCaseCount = 100;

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
        private bool expired;

        /// <summary>
        /// Runs the check: the licence first; without a licence, the evaluation track, whose first
        /// start is recorded with today's date. Inside the evaluation period every job is available
        /// with the evaluation limits; past it the option is expired and allows nothing.
        /// </summary>
        public EditionFuncControlOption(ILicenseAuth licenseAuth, IDateTimeService dateTimeService, IEvaluationTrackService evaluationTrackService)
        {
            this.licenseAuth = licenseAuth;
            this.dateTimeService = dateTimeService;
            this.evaluationTrackService = evaluationTrackService;
            Check();
        }

        /// <summary>
        /// True when there is no licence and the evaluation period is over.
        /// </summary>
        public bool Expired { get { return expired; } }

        private void Check()
        {
            DateTime now = dateTimeService.GetCurrentTime();
            licenseAuth.RetrieveLicenseData();
            if (licenseAuth.Authenticate())
            {
                SetEdition(true, int.MaxValue, int.MaxValue, int.MaxValue);
            }
            else
            {
                EvaluationTrackInfo trackInfo = evaluationTrackService.GetEvaluationTrackInfo();
                if (!trackInfo.Expired && trackInfo.FirstEvaluationTime == DateTime.MinValue)
                {
                    trackInfo.FirstEvaluationTime = now;
                    // A first start that cannot be recorded would begin the period again at every
                    // start, so it counts as expired.
                    trackInfo.Expired = !evaluationTrackService.TryToSetEvaluationTrackInfo(trackInfo);
                }
                if (!trackInfo.Expired && now >= trackInfo.FirstEvaluationTime.AddDays(EvaluationPeriodDays))
                {
                    trackInfo.Expired = true;
                    evaluationTrackService.TryToSetEvaluationTrackInfo(trackInfo);
                }
                if (trackInfo.Expired)
                {
                    SetEdition(false, 0, 0, 0);
                }
                else
                {
                    SetEdition(true, EvaluationMaxDbConnConfigCount, EvaluationMaxPerfTestCaseCount, EvaluationMaxUnitTestCaseCount);
                }
                expired = trackInfo.Expired;
            }
            lastCheckedTime = now;
            initialized = true;
        }

        private void SetEdition(bool jobsEnabled, int dbConnConfigCount, int perfTestCaseCount, int unitTestCaseCount)
        {
            advancedDiffEnabled = jobsEnabled;
            testInSandboxEnabled = jobsEnabled;
            unitTestSetupEnabled = jobsEnabled;
            maxDbConnConfigCount = dbConnConfigCount;
            maxPerfTestCaseCount = perfTestCaseCount;
            maxUnitTestCaseCount = unitTestCaseCount;
        }

        public bool AdvancedDiffEnabled { get { return advancedDiffEnabled; } set { advancedDiffEnabled = value; } }
        public bool TestInSandboxEnabled { get { return testInSandboxEnabled; } set { testInSandboxEnabled = value; } }
        public bool UnitTestSetupEnabled { get { return unitTestSetupEnabled; } set { unitTestSetupEnabled = value; } }
        /// <summary>
        /// The Max counts are plain ints with no range check here; the constructor assigns them.
        /// </summary>
        public int MaxDbConnConfigCount { get { return maxDbConnConfigCount; } set { maxDbConnConfigCount = value; } }
        public int MaxPerfTestCaseCount { get { return maxPerfTestCaseCount; } set { maxPerfTestCaseCount = value; } }
        public int MaxUnitTestCaseCount { get { return maxUnitTestCaseCount; } set { maxUnitTestCaseCount = value; } }
    }
}
