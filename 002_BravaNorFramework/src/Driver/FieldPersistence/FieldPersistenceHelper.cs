using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;

namespace BravaNor.Framework.Driver.FieldPersistence
{
    public static class FieldPersistenceHelper
    {
        /// <summary>
        /// A field value as text; never throws. null and DBNull give "". Numbers and dates are
        /// written in the invariant culture, the one OracleNumber.Parse and ConvertFromString read;
        /// a bit string (BitArray) as its 0/1 digits; binary (byte[]) as hex digits; other values (TimeSpan, Guid, IPAddress,
        /// DateTimeOffset...) as their own ToString().
        /// </summary>
        public static string SafeConvertToString(object value)
        {
            try
            {
                if (value == null || value is DBNull)
                    return string.Empty;
                BitArray bits = value as BitArray;
                if (bits != null)
                {
                    StringBuilder sb = new StringBuilder(bits.Length);
                    foreach (bool bit in bits)
                        sb.Append(bit ? '1' : '0');
                    return sb.ToString();
                }
                byte[] bytes = value as byte[];
                if (bytes != null)
                    return BitConverter.ToString(bytes).Replace("-", string.Empty);
                return Convert.ToString(value, CultureInfo.InvariantCulture) ?? string.Empty;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Case-file text as a value of clrType (invariant culture, as dates are parsed); a null,
        /// object or string type keeps the text.
        /// </summary>
        public static object ConvertFromString(string value, Type clrType)
        {
            if (clrType == null || clrType == typeof(object) || clrType == typeof(string) || value == null)
                return value;
            if (clrType == typeof(Guid))
                return new Guid(value.Trim());
            if (clrType == typeof(TimeSpan))
                return TimeSpan.Parse(value.Trim(), CultureInfo.InvariantCulture);
            if (clrType == typeof(DateTimeOffset))
                return DateTimeOffset.Parse(value.Trim(), CultureInfo.InvariantCulture);
            if (clrType == typeof(IPAddress))
                return IPAddress.Parse(value.Trim());
            if (clrType == typeof(BitArray))
                return new BitArray(value.Trim().Select(c => c == '1').ToArray());
            return Convert.ChangeType(value.Trim(), clrType, CultureInfo.InvariantCulture);
        }
    }
}
