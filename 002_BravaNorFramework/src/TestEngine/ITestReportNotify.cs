/*
 * Declares a receiver for the summary report of a test run.
 */
namespace BravaNor.Framework.TestEngine
{
    public interface ITestReportNotify
    {
        void UpdateStatus(TestReport summary);
    }
}
