/*
 * A plain mutable record of evaluation state, passed between a track service and
 * EditionFuncControlOption. A new instance has a count of zero, a time of DateTime.MinValue
 * (evaluation not begun) and Expired false.
 */
using System;

namespace BravaNor.Framework.ReleaseManage
{
    public class EvaluationTrackInfo
    {
        private int trialExtendCount;
        private DateTime firstEvaluationTime;
        private bool expired;

        public int TrialExtendCount
        {
            get { return trialExtendCount; }
            set { trialExtendCount = value; }
        }

        public DateTime FirstEvaluationTime
        {
            get { return firstEvaluationTime; }
            set { firstEvaluationTime = value; }
        }

        public bool Expired
        {
            get { return expired; }
            set { expired = value; }
        }
    }
}
