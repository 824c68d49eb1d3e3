/*
 * Parses date and time strings with the invariant culture, treating any value that has no zone or
 * offset as UTC.
 */
using System;
using System.Globalization;

namespace BravaNor.Framework.Common
{
    /// <summary>
    /// helper functions to parse a date or time string and interpret it as UTC.
    /// ref: http://stackoverflow.com/questions/5291735/parse-date-and-interpret-as-utc
    /// </summary>
    internal static class DateTimeParser
    {
        public static DateTime ParseExactUtc(string s, string format)
        {
            // http://stackoverflow.com/questions/5291735/parse-date-and-interpret-as-utc
            DateTimeStyles styles =
               DateTimeStyles.AllowLeadingWhite |
               DateTimeStyles.AllowTrailingWhite |
               DateTimeStyles.AllowInnerWhite |
               DateTimeStyles.NoCurrentDateDefault |
               DateTimeStyles.AssumeUniversal;

            // Throws FormatException when the text does not match format. Whitespace is allowed
            // anywhere, and because of NoCurrentDateDefault a time-only format gets the minimum
            // date instead of today.
            return DateTime.ParseExact(s, format, System.Globalization.CultureInfo.InvariantCulture, styles);
        }

        public static DateTimeOffset ParseExactUtcOffset(string s, string format)
        {
            DateTimeStyles styles =
               DateTimeStyles.AllowLeadingWhite |
               DateTimeStyles.AllowTrailingWhite |
               DateTimeStyles.AllowInnerWhite |
               DateTimeStyles.NoCurrentDateDefault |
               DateTimeStyles.AssumeUniversal;

            // Uses the same styles as ParseExactUtc, but keeps the result as an offset value,
            // which is zero when the text carried no offset.
            return DateTimeOffset.ParseExact(s, format, System.Globalization.CultureInfo.InvariantCulture, styles);
        }

        public static DateTime ParseUtc(string s)
        {
            DateTimeStyles styles =
               DateTimeStyles.NoCurrentDateDefault |
               DateTimeStyles.AssumeUniversal;

            // Accepts any form the invariant culture can parse, not just one fixed format, and
            // otherwise throws FormatException.
            return DateTime.Parse(s, System.Globalization.CultureInfo.InvariantCulture, styles);
        }
    }
}
