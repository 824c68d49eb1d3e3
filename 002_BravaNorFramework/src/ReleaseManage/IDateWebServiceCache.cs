/*
 * Declares storing and reading back the last request time, in ticks.
 */
namespace BravaNor.Framework.ReleaseManage
{
    public interface IDateWebServiceCache
    {
        void CacheRequestTimeTicks(long requestTimeTicks);

        long GetLastRequestTimeTicks();
    }
}
