/*
 * Declares reading the evaluation track info and trying to replace it, reporting success.
 */
namespace BravaNor.Framework.ReleaseManage
{
    public interface IEvaluationTrackService
    {
        EvaluationTrackInfo GetEvaluationTrackInfo();

        bool TryToSetEvaluationTrackInfo(EvaluationTrackInfo newTrackInfo);
    }
}
