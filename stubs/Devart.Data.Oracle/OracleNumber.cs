// Stand-in for Devart dotConnect for Oracle's OracleNumber (the package is not served here):
// a decimal number (.NET decimal: 28-29 significant digits, fewer than Oracle's 38), parsed with
// the invariant culture and compared by value.
using System;
using System.Globalization;

namespace Devart.Data.Oracle
{
    public struct OracleNumber : IComparable
    {
        public static readonly OracleNumber MinValue = new OracleNumber(decimal.MinValue);
        public static readonly OracleNumber MaxValue = new OracleNumber(decimal.MaxValue);

        private readonly decimal value;

        public OracleNumber(decimal value)
        {
            this.value = value;
        }

        public decimal Value
        {
            get { return value; }
        }

        public static OracleNumber Parse(string s)
        {
            if (s == null) throw new ArgumentNullException("s");
            return new OracleNumber(decimal.Parse(s.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture));
        }

        public int CompareTo(OracleNumber other)
        {
            return value.CompareTo(other.value);
        }

        public int CompareTo(object obj)
        {
            if (!(obj is OracleNumber)) throw new ArgumentException("Object is not an OracleNumber.", "obj");
            return CompareTo((OracleNumber)obj);
        }

        public override bool Equals(object obj)
        {
            return obj is OracleNumber && ((OracleNumber)obj).value == value;
        }

        public override int GetHashCode()
        {
            return value.GetHashCode();
        }

        public override string ToString()
        {
            return value.ToString(CultureInfo.InvariantCulture);
        }

        public static implicit operator OracleNumber(int value)
        {
            return new OracleNumber(value);
        }

        public static implicit operator OracleNumber(long value)
        {
            return new OracleNumber(value);
        }

        public static implicit operator OracleNumber(decimal value)
        {
            return new OracleNumber(value);
        }
    }
}
