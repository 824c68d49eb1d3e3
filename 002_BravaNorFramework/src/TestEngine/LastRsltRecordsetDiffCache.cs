namespace BravaNor.Framework.TestEngine
{
    /// <summary>
    /// The type of UnitTestRunner's diffCache field; the runner keeps its last results in its
    /// statement runners, so nothing is cached here.
    /// </summary>
    internal class LastRsltRecordsetDiffCache
    {
    }
}
