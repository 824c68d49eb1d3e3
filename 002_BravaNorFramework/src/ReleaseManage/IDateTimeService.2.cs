/*
 * Supplies the current date and time for release checks.
 */
using System;

namespace BravaNor.Framework.ReleaseManage
{
    interface IDateTimeService
    {
        DateTime GetCurrentTime();
    }
}
