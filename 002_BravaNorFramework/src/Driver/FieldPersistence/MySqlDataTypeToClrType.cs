/*
 * Translates a MySqlDbType code, passed as an int, into the CLR type that values of such a column
 * are held as, so FieldPersistenceHelper.ConvertFromString can turn case-file text back into a
 * typed value. The whole lookup is one switch with no state, so a single instance can serve any
 * number of calls.
 */
using System;
using MySql.Data.MySqlClient;

namespace BravaNor.Framework.Driver.FieldPersistence
{
    /// <summary>
    /// The CLR type MySql.Data reads for a MySqlDbType code; object when it has none here.
    /// </summary>
    public class MySqlDataTypeToClrType : IDataTypeToClrType
    {
        public Type ToClrType(int dataType)
        {
            // The int is cast straight to the enum. A number that names no member falls to the
            // default branch and gives object, which ConvertFromString then returns as plain text.
            switch ((MySqlDbType)dataType)
            {
                case MySqlDbType.Decimal:
                case MySqlDbType.NewDecimal: return typeof(decimal);
                case MySqlDbType.Byte: return typeof(sbyte);
                case MySqlDbType.Int16: return typeof(short);
                // A 24-bit column fits in 32 bits, so Int24 shares int with Int32. Year also reads
                // as int, e.g. 2024.
                case MySqlDbType.Int24:
                case MySqlDbType.Int32:
                case MySqlDbType.Year: return typeof(int);
                case MySqlDbType.Int64: return typeof(long);
                case MySqlDbType.UByte: return typeof(byte);
                case MySqlDbType.UInt16: return typeof(ushort);
                case MySqlDbType.UInt24:
                case MySqlDbType.UInt32: return typeof(uint);
                // Bit shares ulong with UInt64, since a MySQL BIT column holds at most 64 bits.
                case MySqlDbType.UInt64:
                case MySqlDbType.Bit: return typeof(ulong);
                case MySqlDbType.Float: return typeof(float);
                case MySqlDbType.Double: return typeof(double);
                case MySqlDbType.Timestamp:
                case MySqlDbType.Date:
                case MySqlDbType.DateTime:
                case MySqlDbType.Newdate: return typeof(DateTime);
                case MySqlDbType.Time: return typeof(TimeSpan);
                case MySqlDbType.VarString:
                case MySqlDbType.VarChar:
                case MySqlDbType.String:
                case MySqlDbType.TinyText:
                case MySqlDbType.MediumText:
                case MySqlDbType.LongText:
                case MySqlDbType.Text:
                case MySqlDbType.Enum:
                case MySqlDbType.Set:
                case MySqlDbType.JSON: return typeof(string);
                case MySqlDbType.Guid: return typeof(Guid);
                case MySqlDbType.TinyBlob:
                case MySqlDbType.MediumBlob:
                case MySqlDbType.LongBlob:
                case MySqlDbType.Blob:
                case MySqlDbType.Binary:
                case MySqlDbType.VarBinary: return typeof(byte[]);
                default: return typeof(object);
            }
        }
    }
}
