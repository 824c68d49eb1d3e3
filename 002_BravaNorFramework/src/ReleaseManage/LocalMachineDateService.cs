/*
 * Answers with the local machine clock, with no caching and no remote lookup.
 */
using System;

namespace BravaNor.Framework.ReleaseManage
{
    public class LocalMachineDateService:IDateTimeService
    {
        #region IDateTimeService Members

        public DateTime GetCurrentTime()
        {
            return DateTime.Now;
        }

        #endregion
    }
}
