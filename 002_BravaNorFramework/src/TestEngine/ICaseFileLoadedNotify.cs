/*
 * Declares a receiver for the summary report of a loaded case file.
 */
namespace BravaNor.Framework.TestEngine
{
    public interface ICaseFileLoadedNotify
    {
        void UpdateStatus(CaseFileLoadedReport summary);
    }
}
