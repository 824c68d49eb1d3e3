// Stand-in for Devart dotConnect for Oracle's interval types (the package is not served here):
// parses Oracle's interval literals "[-]D HH:MI:SS[.FF]" and "[-]Y-M".
using System;
using System.Globalization;

namespace Devart.Data.Oracle
{
    public struct OracleIntervalDS
    {
        private readonly TimeSpan value;

        public OracleIntervalDS(TimeSpan value)
        {
            this.value = value;
        }

        public TimeSpan Value
        {
            get { return value; }
        }

        public static OracleIntervalDS Parse(string s)
        {
            if (s == null) throw new ArgumentNullException("s");
            string text = s.Trim();
            bool negative = text.StartsWith("-");
            text = text.TrimStart('-', '+');
            string[] dayAndTime = text.Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
            int days = int.Parse(dayAndTime[0], CultureInfo.InvariantCulture);
            TimeSpan time = dayAndTime.Length > 1
                ? TimeSpan.Parse(dayAndTime[1], CultureInfo.InvariantCulture)
                : TimeSpan.Zero;
            TimeSpan total = TimeSpan.FromDays(days) + time;
            return new OracleIntervalDS(negative ? total.Negate() : total);
        }

        public override string ToString()
        {
            TimeSpan abs = value.Duration();
            return string.Format(CultureInfo.InvariantCulture, "{0}{1} {2:00}:{3:00}:{4:00}.{5:000}",
                value < TimeSpan.Zero ? "-" : "+", abs.Days, abs.Hours, abs.Minutes, abs.Seconds, abs.Milliseconds);
        }
    }

    public struct OracleIntervalYM
    {
        private readonly int totalMonths;

        public OracleIntervalYM(int years, int months)
        {
            totalMonths = years * 12 + months;
        }

        public int TotalMonths
        {
            get { return totalMonths; }
        }

        public static OracleIntervalYM Parse(string s)
        {
            if (s == null) throw new ArgumentNullException("s");
            string text = s.Trim();
            bool negative = text.StartsWith("-");
            string[] parts = text.TrimStart('-', '+').Split('-');
            int years = int.Parse(parts[0], CultureInfo.InvariantCulture);
            int months = parts.Length > 1 ? int.Parse(parts[1], CultureInfo.InvariantCulture) : 0;
            if (months < 0 || months > 11) throw new FormatException("Month of an interval must be between 0 and 11.");
            int total = years * 12 + months;
            return new OracleIntervalYM(0, 0).WithMonths(negative ? -total : total);
        }

        private OracleIntervalYM WithMonths(int months)
        {
            return new OracleIntervalYM(months / 12, months % 12);
        }

        public override string ToString()
        {
            int abs = Math.Abs(totalMonths);
            return string.Format(CultureInfo.InvariantCulture, "{0}{1}-{2}", totalMonths < 0 ? "-" : "+", abs / 12, abs % 12);
        }
    }
}
