/*
 * Declares one method that returns the current time.
 */
using System;

namespace BravaNor.Framework.ReleaseManage
{
    public interface IDateTimeService
    {
        DateTime GetCurrentTime();
    }
}
