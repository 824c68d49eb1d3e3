/*
 * Checks the edition decision made by EditionFuncControlOption from a licence provider, a clock
 * and a file-based evaluation track. Each test instance has its own track file in a GUID-named
 * temp directory. Successive Start calls with later dates against that same file stand for later
 * application starts. Dispose deletes the directory, if it exists, after each test.
 */
using System;
using System.IO;
using System.Text;
using BravaNor.Framework.PropertySpecs;
using BravaNor.Framework.ReleaseManage;
using Xunit;

namespace BravaNor.Tests.Licence
{
    public class EditionCheckTests : IDisposable
    {
        /// <summary>
        /// Returns the same moment on every call, so each start sees only the date it was given.
        /// </summary>
        private sealed class FixedDateService : IDateTimeService
        {
            private readonly DateTime now;
            public FixedDateService(DateTime now) { this.now = now; }
            public DateTime GetCurrentTime() { return now; }
        }

        // An afternoon time: a 12-hour track date would read it back in the morning.
        private static readonly DateTime FirstStart = new DateTime(2026, 3, 2, 15, 30, 0);
        /// <summary>
        /// The GUID makes the directory unique to one test instance.
        /// </summary>
        private readonly string trackFilePath = Path.Combine(Path.GetTempPath(), "lic-test-" + Guid.NewGuid().ToString("N"), "evaluation.trk");

        public void Dispose()
        {
            if (Directory.Exists(Path.GetDirectoryName(trackFilePath)))
            {
                Directory.Delete(Path.GetDirectoryName(trackFilePath), true);
            }
        }

        private EditionFuncControlOption Start(DateTime now)
        {
            return new EditionFuncControlOption(new LicenseActivationProvider(), new FixedDateService(now), new EvaluationTrackBasedOnFile(trackFilePath));
        }

        [Fact]
        public void FirstStartBeginsTheEvaluationInTheEncryptedTrackFile()
        {
            // A first start writes the track file. Its bytes must not contain the plain text
            // "<dt>", and reading it back must return the exact start time, including 15:30.
            EditionFuncControlOption option = Start(FirstStart);

            Assert.False(option.Expired);
            Assert.DoesNotContain("<dt>", Encoding.UTF8.GetString(File.ReadAllBytes(trackFilePath)));
            EvaluationTrackInfo trackInfo = new EvaluationTrackBasedOnFile(trackFilePath).GetEvaluationTrackInfo();
            Assert.Equal(FirstStart, trackInfo.FirstEvaluationTime);
            Assert.False(trackInfo.Expired);
        }

        [Fact]
        public void StartInsideThePeriodEnablesEveryJobWithTheEvaluationLimits()
        {
            Start(FirstStart);
            // One day before the period's end still counts as inside the period. The second start
            // must leave the first evaluation time unchanged rather than reset it.
            EditionFuncControlOption option = Start(FirstStart.AddDays(EditionFuncControlOption.EvaluationPeriodDays - 1));

            Assert.False(option.Expired);
            Assert.True(option.AdvancedDiffEnabled && option.TestInSandboxEnabled && option.UnitTestSetupEnabled);
            Assert.Equal(EditionFuncControlOption.EvaluationMaxDbConnConfigCount, option.MaxDbConnConfigCount);
            Assert.Equal(EditionFuncControlOption.EvaluationMaxUnitTestCaseCount, option.MaxUnitTestCaseCount);
            Assert.Equal(EditionFuncControlOption.EvaluationMaxPerfTestCaseCount, option.MaxPerfTestCaseCount);
            Assert.Equal(FirstStart, new EvaluationTrackBasedOnFile(trackFilePath).GetEvaluationTrackInfo().FirstEvaluationTime);
        }

        [Fact]
        public void StartPastThePeriodIsExpiredAndStaysExpiredWhenTheClockGoesBack()
        {
            Start(FirstStart);
            // Exactly EvaluationPeriodDays after the first start is the first expired day. A later
            // start dated only one day after the first must still report expired, so moving the
            // clock back does not lift the expiry.
            EditionFuncControlOption option = Start(FirstStart.AddDays(EditionFuncControlOption.EvaluationPeriodDays));

            Assert.True(option.Expired);
            Assert.False(option.AdvancedDiffEnabled || option.TestInSandboxEnabled || option.UnitTestSetupEnabled);
            Assert.Equal(0, option.MaxUnitTestCaseCount);
            Assert.True(Start(FirstStart.AddDays(1)).Expired);
        }

        [Fact]
        public void UnreadableTrackFileGivesTheExpiredState()
        {
            Start(FirstStart);
            byte[] data = File.ReadAllBytes(trackFilePath);
            // Inverting every bit of the last byte corrupts the stored track. The next start is
            // expected to treat it as expired, not as a new evaluation.
            data[data.Length - 1] ^= 0xFF;
            File.WriteAllBytes(trackFilePath, data);

            Assert.True(Start(FirstStart.AddDays(1)).Expired);
        }

        [Fact]
        public void LicenceIsRefusedSoTheEvaluationTrackDecides()
        {
            // This user and key are expected to fail authentication. The option must then take the
            // evaluation limits and create the track file.
            LicenseActivationProvider licence = new LicenseActivationProvider { UserName = "user", LicenseKey = "ABCD-EFGH-IJKL" };
            licence.RetrieveLicenseData();
            Assert.False(licence.Authenticate());

            EditionFuncControlOption option = new EditionFuncControlOption(licence, new FixedDateService(FirstStart), new EvaluationTrackBasedOnFile(trackFilePath));

            Assert.Equal(EditionFuncControlOption.EvaluationMaxUnitTestCaseCount, option.MaxUnitTestCaseCount);
            Assert.True(File.Exists(trackFilePath));
        }
    }
}
