/*
 * Holds a target and a reference result-set section through plain get and set properties with no
 * checks. Both start null.
 */
using BravaNor.Framework.Diff;
using BravaNor.Framework.Storage;

namespace BravaNor.Framework.PropertySpecs
{
    internal class CsvRsltView
    {
        private BravaNor.Framework.CaseFile.ResultsetSection targetResultset;
        private BravaNor.Framework.CaseFile.ResultsetSection referResultset;

        public BravaNor.Framework.CaseFile.ResultsetSection TargetResultset
        {
            get { return targetResultset; }
            set { targetResultset = value; }
        }

        public BravaNor.Framework.CaseFile.ResultsetSection ReferResultset
        {
            get { return referResultset; }
            set { referResultset = value; }
        }
    }
}
