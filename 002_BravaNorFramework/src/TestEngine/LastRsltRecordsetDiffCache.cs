namespace BravaNor.Framework.TestEngine
{
    /// <summary>
    /// The target and refer results of a unit case's last run, kept so a later export or diff can
    /// use them without running the case again.
    /// </summary>
    internal class LastRsltRecordsetDiffCache
    {
        public LastRsltRecordsetDiffCache(object targetResultset, object referResultset)
        {
            TargetResultset = targetResultset;
            ReferResultset = referResultset;
        }

        public object TargetResultset { get; private set; }

        public object ReferResultset { get; private set; }
    }
}
