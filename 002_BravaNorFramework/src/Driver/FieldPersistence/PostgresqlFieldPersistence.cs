/*
 * Does for PostgreSQL what the Oracle persistence class does for Oracle, with NpgsqlDbType codes
 * carried as ints. A type code comes from Npgsql's column schema or from a parameter. It then
 * decides how a value is rendered as text, how text is parsed back into a decimal or a Devart
 * OracleNumber, and whether the value counts as text. Refcursor is the lone recordset type, and
 * ConvertToString throws for any code outside the scalar list. Numeric parsing covers the integer,
 * floating-point, money and numeric types, plus Interval, which is turned into a count of seconds.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Data.Common;
using Npgsql;
using NpgsqlTypes;
using Devart.Data.Oracle;

namespace BravaNor.Framework.Driver.FieldPersistence
{
    internal class PostgresqlFieldPersistence : IFieldPersistence
    {
        #region IFieldPersistence Members

        /// <summary>
        /// A new list is built on each read. Bytea, Inet, Uuid and Bit are accepted as scalars and
        /// rendered as text by ConvertToString, although IsStringType and RestoreStringToDecimal
        /// treat them as neither text nor numbers.
        /// </summary>
        public List<int> ListSupportedScalarDataType
        {
            get
            {
                return new List<int>
                {
                      (int)NpgsqlDbType.Bigint,
                      (int)NpgsqlDbType.Boolean,
                      (int)NpgsqlDbType.Char,
                      (int)NpgsqlDbType.Date,
                      (int)NpgsqlDbType.Double,
                      (int)NpgsqlDbType.Integer,
                      (int)NpgsqlDbType.Money,
                      (int)NpgsqlDbType.Numeric,
                      (int)NpgsqlDbType.Real,
                      (int)NpgsqlDbType.Smallint,
                      (int)NpgsqlDbType.Text,
                      (int)NpgsqlDbType.Time,
                      (int)NpgsqlDbType.Timestamp,
                      (int)NpgsqlDbType.Varchar,
                      (int)NpgsqlDbType.Inet,
                      (int)NpgsqlDbType.Bit,
                      (int)NpgsqlDbType.TimestampTZ,
                      (int)NpgsqlDbType.Uuid,
                      (int)NpgsqlDbType.Interval,
                      (int)NpgsqlDbType.TimeTZ,
                      (int)NpgsqlDbType.Name,
                      (int)NpgsqlDbType.Varchar,
                      (int)NpgsqlDbType.Bytea
                };
            }
        }

        public List<int> ListSupportedRecordsetDataType
        {
            // Refcursor alone marks a column or parameter as returning rows rather than a single
            // value.
            get { return new List<int> { (int)NpgsqlDbType.Refcursor }; }
        }

        public string ConvertToString(object value, int valueType)
        {
            NpgsqlDbType dbType = (NpgsqlDbType)valueType;
            const string strExceptionMsg = "{0} type is not supported.";
            // The message is built before the check, so a rejected Refcursor code gives "Refcursor
            // type is not supported."
            string notSupportedMessage = string.Format(strExceptionMsg, dbType.ToString());

            if (!ListSupportedScalarDataType.Contains(valueType))
            {
                throw new NotSupportedException(notSupportedMessage);
            }

            // Every code in the scalar list has a case here, so every value that passes the check
            // above goes to SafeConvertToString.
            switch (dbType)
            {
                case NpgsqlDbType.Bigint:
                case NpgsqlDbType.Boolean:
                case NpgsqlDbType.Char:
                case NpgsqlDbType.Date:
                case NpgsqlDbType.Double:
                case NpgsqlDbType.Integer:
                case NpgsqlDbType.Money:
                case NpgsqlDbType.Numeric:
                case NpgsqlDbType.Real:
                case NpgsqlDbType.Smallint:
                case NpgsqlDbType.Text:
                case NpgsqlDbType.Time:
                case NpgsqlDbType.Timestamp:
                case NpgsqlDbType.Varchar:
                case NpgsqlDbType.Inet:
                case NpgsqlDbType.Bit:
                case NpgsqlDbType.TimestampTZ:
                case NpgsqlDbType.Uuid:
                case NpgsqlDbType.Interval:
                case NpgsqlDbType.TimeTZ:
                case NpgsqlDbType.Name:
                case NpgsqlDbType.Bytea:
                    return FieldPersistenceHelper.SafeConvertToString(value);
                default:
                    throw new NotSupportedException(notSupportedMessage);
            }
        }

        /// <summary>
        /// Interval is listed as numeric here: Npgsql reads it as a TimeSpan, whose text
        /// ("1.00:00:00") counts as its number of seconds.
        /// </summary>
        public decimal RestoreStringToDecimal(string valueStr, int valueType)
        {
            NpgsqlDbType dbType = (NpgsqlDbType)valueType;

            switch (dbType)
            {
                case NpgsqlDbType.Bigint:
                case NpgsqlDbType.Double:
                case NpgsqlDbType.Integer:
                case NpgsqlDbType.Money:
                case NpgsqlDbType.Numeric:
                case NpgsqlDbType.Real:
                case NpgsqlDbType.Smallint:
                    // Parses in the invariant culture, the one values are stored in.
                    return Convert.ToDecimal(valueStr, CultureInfo.InvariantCulture);
                case NpgsqlDbType.Interval:
                    // TimeSpan.Parse with the invariant culture reads the [d.]hh:mm:ss[.ff] form;
                    // for example, "00:01:30.5" gives 90.5. Text in any other form raises
                    // FormatException.
                    return (decimal)TimeSpan.Parse(valueStr, CultureInfo.InvariantCulture).TotalSeconds;
                // Boolean, date, time, text, binary and other non-numeric codes reach this branch
                // and throw.
                default:
                    throw new NotSupportedException(string.Format("{0} type is not supported.", dbType.ToString()));
            }
        }

        /// <summary>
        /// Numeric codes are parsed directly by Devart's OracleNumber.Parse. Interval instead
        /// reuses RestoreStringToDecimal, so its result is again in seconds; for example,
        /// "02:00:00" gives 7200.
        /// </summary>
        public Devart.Data.Oracle.OracleNumber RestoreStringToLargeDecimal(string valueStr, int valueType)
        {
            NpgsqlDbType dbType = (NpgsqlDbType)valueType;

            switch (dbType)
            {
                case NpgsqlDbType.Bigint:
                case NpgsqlDbType.Double:
                case NpgsqlDbType.Integer:
                case NpgsqlDbType.Money:
                case NpgsqlDbType.Numeric:
                case NpgsqlDbType.Real:
                case NpgsqlDbType.Smallint:
                    return Devart.Data.Oracle.OracleNumber.Parse(valueStr);
                case NpgsqlDbType.Interval:
                    return new Devart.Data.Oracle.OracleNumber(RestoreStringToDecimal(valueStr, valueType));
                default:
                    throw new NotSupportedException(string.Format("{0} type is not supported.", dbType.ToString()));
            }
        }

        /// <summary>
        /// The reader must be an NpgsqlDataReader. The code comes straight from Npgsql, -1 when it
        /// has no type for the column, as in the Oracle version.
        /// </summary>
        public int GetSpecificDbType(DbDataReader dataReader, int columnIndex)
        {
            // Any reader other than Npgsql's raises InvalidCastException here.
            NpgsqlDataReader npgsqlReader = (NpgsqlDataReader)dataReader;
            // Npgsql 4.1 gives the column's type through its schema (null when it has no mapping).
            NpgsqlDbType? columnDbType = npgsqlReader.GetColumnSchema()[columnIndex].NpgsqlDbType;
            // -1 is in neither supported list, so ConvertToString rejects a column without a
            // mapping.
            return columnDbType.HasValue ? (int)columnDbType.Value : -1;
        }


        public int GetSpecificDbType(DbParameter dbParam)
        {
            // Reads back the NpgsqlDbType set on the parameter; a parameter from another provider
            // raises InvalidCastException.
            return (int)((NpgsqlParameter)dbParam).NpgsqlDbType;
        }

        /// <summary>
        /// Numeric literals are typed as Numeric, which both restore methods accept.
        /// </summary>
        public int NumberTypeWhenParseLiteral { get { return (int)NpgsqlDbType.Numeric; } }

        /// <summary>
        /// Char, Text, Varchar and Name count as strings. Uuid, Inet and Bytea do not, even though
        /// ConvertToString renders them as text.
        /// </summary>
        public bool IsStringType(int valueType)
        {
            bool isStringTye = false;
            NpgsqlDbType dbType = (NpgsqlDbType)valueType;
            switch (dbType)
            {
                case NpgsqlDbType.Char:
                case NpgsqlDbType.Text:
                case NpgsqlDbType.Varchar:
                case NpgsqlDbType.Name:
                    isStringTye = true;
                    break;
                default:
                    isStringTye = false;
                    break;
            }
            return isStringTye;
        }
        #endregion
    }
}
