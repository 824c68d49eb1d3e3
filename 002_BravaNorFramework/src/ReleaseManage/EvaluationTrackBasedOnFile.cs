namespace BravaNor.Framework.ReleaseManage
{
    /// <summary>
    /// Evaluation tracking based on a file; tracking starts switched on.
    /// </summary>
    public class EvaluationTrackBasedOnFile : LocalEvaluationTrackBase
    {
        private readonly string trackFilePath;
        private bool detectCommonUserEvaluation;
        private bool trackEnabled = true;

        /// <summary>
        /// Set this to turn detection of common user evaluation on or off.
        /// </summary>
        public bool DetectCommonUserEvaluation
        {
            get { return detectCommonUserEvaluation; }
            set { detectCommonUserEvaluation = value; }
        }
    }
}
