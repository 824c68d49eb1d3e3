/*
 * Translates an NpgsqlDbType code, passed as an int, into the CLR type for that PostgreSQL value.
 * Several targets here, namely TimeSpan, DateTimeOffset, IPAddress, BitArray and Guid, are the
 * types FieldPersistenceHelper.ConvertFromString parses by hand. A value stored as text therefore
 * comes back as its own type.
 */
using System;
using System.Collections;
using System.Net;
using NpgsqlTypes;

namespace BravaNor.Framework.Driver.FieldPersistence
{
    /// <summary>
    /// The CLR type Npgsql reads and writes for an NpgsqlDbType code; object when it has none here.
    /// </summary>
    public class PostgresDataTypeToClrType : IDataTypeToClrType
    {
        public Type ToClrType(int dataType)
        {
            // A number that names no member, or a code with extra bits OR-ed in, matches no case
            // and gives object.
            switch ((NpgsqlDbType)dataType)
            {
                case NpgsqlDbType.Bigint: return typeof(long);
                case NpgsqlDbType.Integer: return typeof(int);
                case NpgsqlDbType.Smallint: return typeof(short);
                case NpgsqlDbType.Boolean: return typeof(bool);
                case NpgsqlDbType.Double: return typeof(double);
                case NpgsqlDbType.Real: return typeof(float);
                // Money is read as decimal, like Numeric.
                case NpgsqlDbType.Money:
                case NpgsqlDbType.Numeric: return typeof(decimal);
                case NpgsqlDbType.Char:
                case NpgsqlDbType.Text:
                case NpgsqlDbType.Varchar:
                case NpgsqlDbType.Name:
                // Refcursor holds a cursor name, so it reads as string.
                case NpgsqlDbType.Refcursor: return typeof(string);
                case NpgsqlDbType.Date:
                case NpgsqlDbType.Timestamp:
                case NpgsqlDbType.TimestampTz: return typeof(DateTime);
                case NpgsqlDbType.Time:
                case NpgsqlDbType.Interval: return typeof(TimeSpan);
                // Only TimeTz keeps its offset, as DateTimeOffset; TimestampTz maps to DateTime
                // above.
                case NpgsqlDbType.TimeTz: return typeof(DateTimeOffset);
                case NpgsqlDbType.Inet: return typeof(IPAddress);
                case NpgsqlDbType.Bit:
                // Bit and Varbit both give BitArray, which the helper writes as 0/1 digits and
                // reads back the same way.
                case NpgsqlDbType.Varbit: return typeof(BitArray);
                case NpgsqlDbType.Uuid: return typeof(Guid);
                case NpgsqlDbType.Bytea: return typeof(byte[]);
                default: return typeof(object);
            }
        }
    }
}
