/*
 * Translates a System.Data.OracleClient OracleType code, passed as an int, into the CLR type its
 * values are held as, for turning case-file text back into typed values. A single stateless switch
 * does the whole mapping.
 */
using System;
using System.Data.OracleClient;

namespace BravaNor.Framework.Driver.FieldPersistence
{
    /// <summary>
    /// The CLR type System.Data.OracleClient reads for an OracleType code; object when it has none
    /// here.
    /// </summary>
    public class OracleDataTypeToClrType : IDataTypeToClrType
    {
        public Type ToClrType(int dataType)
        {
            // A number that names no OracleType member reaches the default branch and yields
            // object, so the text stays as it is.
            switch ((OracleType)dataType)
            {
                case OracleType.Char:
                case OracleType.NChar:
                case OracleType.VarChar:
                case OracleType.NVarChar:
                case OracleType.LongVarChar:
                case OracleType.Clob:
                case OracleType.NClob:
                // RowId reads as text, like the character and CLOB types.
                case OracleType.RowId: return typeof(string);
                case OracleType.Number: return typeof(decimal);
                // All four date and timestamp codes, with or without a time zone, map to DateTime.
                case OracleType.DateTime:
                case OracleType.Timestamp:
                case OracleType.TimestampLocal:
                case OracleType.TimestampWithTZ: return typeof(DateTime);
                case OracleType.IntervalDayToSecond: return typeof(TimeSpan);
                // IntervalYearToMonth shares int with Int32, so such a value is held as a single
                // whole number.
                case OracleType.IntervalYearToMonth:
                case OracleType.Int32: return typeof(int);
                case OracleType.UInt32: return typeof(uint);
                case OracleType.Int16: return typeof(short);
                case OracleType.UInt16: return typeof(ushort);
                case OracleType.Byte: return typeof(byte);
                case OracleType.SByte: return typeof(sbyte);
                case OracleType.Float: return typeof(float);
                case OracleType.Double: return typeof(double);
                case OracleType.Raw:
                case OracleType.LongRaw:
                case OracleType.Blob:
                // BFile joins the raw and BLOB codes as byte[].
                case OracleType.BFile: return typeof(byte[]);
                default: return typeof(object);
            }
        }
    }
}
