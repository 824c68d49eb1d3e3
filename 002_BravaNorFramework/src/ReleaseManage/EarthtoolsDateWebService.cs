/*
 * Returns a current time that never falls behind the timestamp cached by the previous call. At
 * construction, the later of the cached time and the local clock is fixed, and that value is
 * returned unchanged by later calls. A remote time service is queried only when at least a day
 * separates that value from the cached request. Every answer is written back to the cache, and
 * network, parse and cache failures fall back to the local figure instead of throwing.
 */
using System;
using System.Net;
using System.Xml.Linq;
using System.Linq;
using System.Xml.XPath;
using System.Globalization;

namespace BravaNor.Framework.ReleaseManage
{
    class EarthtoolsDateWebService : IDateTimeService
    {
        long m_LastRequestTimeTicks;
        long m_OneDayTicks;
        DateTime m_ActualTodayTime;
        IDateWebServiceCache m_localCache;

        /// <summary>
        /// DateTime.AddDays adds exactly 24 hours with no time-zone adjustment, so this is always
        /// 864,000,000,000 ticks.
        /// </summary>
        private long GetOneDayTicks()
        {
            DateTime currentDateTime = DateTime.Today;
            DateTime nextDay = currentDateTime.AddDays(1);
            return nextDay.Ticks - currentDateTime.Ticks;
        }
        
        private DateTime GetWebTime()
        {
            //When error occurred, should return the local machine date instead of throwing exception.
            DateTime currentTime = m_ActualTodayTime;
            try
            {
                using (WebClient client = new WebClient())
                {
                    string reply = client.DownloadString("http://www.earthtools.org/timezone/40.71417/-74.00639");
                    var doc = XDocument.Parse(reply);
                    // First() throws when the reply has no utctime element; the empty catch below
                    // turns that, like any network error, into the fallback value.
                    string rawTime = doc.Descendants("utctime").First().Value;
                    string format = @"yyyy-MM-dd HH:mm:ss";
                    const DateTimeStyles styles = DateTimeStyles.AllowWhiteSpaces;
                    DateTime webDateTime;
                    if (!DateTime.TryParseExact(rawTime, format, null, styles, out webDateTime))
                    {
                        return currentTime;
                    }
                    // The web reading can only raise the result; a reading earlier than the stored
                    // time is ignored.
                    if (currentTime.CompareTo(webDateTime) < 0) currentTime = webDateTime;
                    return currentTime;
                }
            }
            catch { }

            return currentTime;
        }

        public EarthtoolsDateWebService(IDateWebServiceCache localCache)
        {
            m_OneDayTicks = GetOneDayTicks();
            m_localCache = localCache;
            m_LastRequestTimeTicks = m_localCache.GetLastRequestTimeTicks();
            try
            {
                // Ticks outside DateTime's range throw ArgumentOutOfRangeException, and the local
                // clock is used instead.
                m_ActualTodayTime = new DateTime(m_LastRequestTimeTicks);
            }
            catch
            {
                m_ActualTodayTime = DateTime.Now;
            }
            // After this, the field holds the later of the cached time and the local clock. A
            // cache two days old gives Now, while a cache ahead of a clock that was set back is
            // kept.
            if (m_ActualTodayTime.CompareTo(DateTime.Now) < 0)
            {
                m_ActualTodayTime = DateTime.Now;
            }
        }
        
        public DateTime GetCurrentTime()
        {
            DateTime currentTime = m_ActualTodayTime;
            // Neither field changes after construction, so every call makes the same choice. With
            // a cache two days old the gap is about two days and the web is queried; with a cache
            // ahead of Now the gap is zero and the stored time is returned.
            if (m_ActualTodayTime.Ticks - m_LastRequestTimeTicks >= m_OneDayTicks)
            {
                currentTime = GetWebTime();
            }
            try
            {
                // Cache write failures are swallowed so that the time already found is still
                // returned.
                m_localCache.CacheRequestTimeTicks(currentTime.Ticks);
            }
            catch { }

            return currentTime;
        }
    }
}
