/*
 * Maps Oracle types, carried as int casts of System.Data.OracleClient's OracleType, to the
 * conversions the driver applies to field values. A type code comes either from a reader column,
 * looked up by its Oracle type name, or from a parameter. That code then decides how a value is
 * turned into text, how stored text is parsed back into a decimal or a Devart OracleNumber, and
 * whether the value counts as character data. The two supported lists act as the gate:
 * ConvertToString rejects any code outside the scalar list, and Cursor is kept apart as the only
 * recordset type.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Data.OracleClient;
using System.Data.Common;

namespace BravaNor.Framework.Driver.FieldPersistence
{
    internal class OracleFieldPersistence : IFieldPersistence
    {
        #region IFieldPersistence Members

        /// <summary>
        /// A new list is built on each read, so a caller may change it without affecting later
        /// reads. It holds fifteen scalar codes; BLOB, CLOB, NCLOB, raw, LONG, BFile and UInt32 are
        /// absent even though GetSpecificDbType can return them.
        /// </summary>
        public List<int> ListSupportedScalarDataType
        {
            get
            {
                return new List<int>
                {
                    (int)OracleType.Char,
                    (int)OracleType.VarChar,
                    (int)OracleType.NChar,
                    (int)OracleType.NVarChar,
                    (int)OracleType.Number,
                    (int)OracleType.DateTime,
                    (int)OracleType.Timestamp,
                    (int)OracleType.TimestampLocal,
                    (int)OracleType.TimestampWithTZ,
                    (int)OracleType.IntervalDayToSecond,
                    (int)OracleType.IntervalYearToMonth,
                    (int)OracleType.Int32,
                    (int)OracleType.Float,
                    (int)OracleType.Double,
                    (int)OracleType.RowId,
                };
            }
        }

        /// <summary>
        /// Cursor alone counts as a recordset type, so ref-cursor results are kept apart from
        /// scalar values.
        /// </summary>
        public List<int> ListSupportedRecordsetDataType
        {
            get { return new List<int>{(int)OracleType.Cursor }; }
        }

        public string ConvertToString(object value, int valueType)
        {
            OracleType ot = (OracleType)valueType;
            const string strExceptionMsg = "{0} type is not supported.";
            // The message is formatted before the check, so it is built even when the type is
            // supported; a Cursor code, for example, yields "Cursor type is not supported."
            string notSupportedMessage = string.Format(strExceptionMsg, ot.ToString());
            if (!ListSupportedScalarDataType.Contains(valueType))
            {
                throw new NotSupportedException(notSupportedMessage);
            }

            // The cases cover the same fifteen codes as the scalar list, so every code that passes
            // the check above is rendered through SafeConvertToString.
            switch (ot)
            {
                case OracleType.Char:
                case OracleType.DateTime:
                case OracleType.IntervalDayToSecond:
                case OracleType.IntervalYearToMonth:
                case OracleType.NChar:
                case OracleType.Number:
                case OracleType.NVarChar:
                case OracleType.RowId:
                case OracleType.Timestamp:
                case OracleType.TimestampLocal:
                case OracleType.TimestampWithTZ:
                case OracleType.VarChar:
                case OracleType.Int32:
                case OracleType.Float:
                case OracleType.Double:
                    return FieldPersistenceHelper.SafeConvertToString(value);
                default:
                    throw new NotSupportedException(notSupportedMessage);
            }
        }

        /// <summary>
        /// Accepts only Number, IntervalYearToMonth, Int32, Float and Double. Character, date,
        /// timestamp, day-to-second interval and RowId codes throw NotSupportedException here even
        /// though ConvertToString accepts them.
        /// </summary>
        public decimal RestoreStringToDecimal(string valueStr, int valueType)
        {
            OracleType ot = (OracleType)valueType;

            switch (ot)
            {
                case OracleType.Number:
                     // Number text goes through System.Data.OracleClient's OracleNumber parser and
                     // comes back as its decimal Value; for example, "1234.5" gives 1234.5m.
                     OracleNumber numericValue = OracleNumber.Parse(valueStr);
                     return numericValue.Value;
                case OracleType.IntervalYearToMonth:
                case OracleType.Int32:
                case OracleType.Float:
                case OracleType.Double:
                    // Parses in the invariant culture, the one values are stored in.
                    return Convert.ToDecimal(valueStr, CultureInfo.InvariantCulture);
                default:
                    throw new NotSupportedException(string.Format("{0} type is not supported.",ot.ToString()));
            }
        }

        /// <summary>
        /// Accepts the same five numeric codes as RestoreStringToDecimal, but parses all of them,
        /// Number included, with Devart's OracleNumber.Parse and returns that provider's number
        /// type instead of a decimal.
        /// </summary>
        public Devart.Data.Oracle.OracleNumber RestoreStringToLargeDecimal(string valueStr, int valueType)
        {
            OracleType ot = (OracleType)valueType;

            switch (ot)
            {
                case OracleType.IntervalYearToMonth:
                case OracleType.Number:
                case OracleType.Int32:
                case OracleType.Float:
                case OracleType.Double:
                    return Devart.Data.Oracle.OracleNumber.Parse(valueStr);
                default:
                    throw new NotSupportedException(string.Format("{0} type is not supported.", ot.ToString()));
            }
        }

        public int GetSpecificDbType(DbDataReader dataReader, int columnIndex)
        {
            // The cast requires a System.Data.OracleClient reader; any other DbDataReader raises
            // InvalidCastException.
            OracleDataReader odr = (OracleDataReader)dataReader;

            string columnType = odr.GetDataTypeName(columnIndex);
            OracleType realType;
            // The dictionary is rebuilt on every call and uses the default case-sensitive
            // comparer. "NVARCHAR2" maps to NVarChar, while "nvarchar2" or an unlisted name such
            // as "XMLTYPE" gives -1.
            var typeDictionary = new Dictionary<string, OracleType>
            {
                { "BFILE", OracleType.BFile },
                { "BLOB", OracleType.Blob },
                { "CHAR", OracleType.Char },
                { "CLOB", OracleType.Clob },
                { "DATE", OracleType.DateTime },
                { "FLOAT", OracleType.Float },
                { "INTEGER", OracleType.Int32 },
                { "INTERVAL DAY TO SECOND", OracleType.IntervalDayToSecond },
                { "INTERVAL YEAR TO MONTH", OracleType.IntervalYearToMonth },
                { "LONG", OracleType.LongVarChar },
                { "LONG RAW", OracleType.LongRaw },
                { "NCHAR", OracleType.NChar },
                { "NCLOB", OracleType.NClob },
                { "NUMBER", OracleType.Number },
                { "NVARCHAR2", OracleType.NVarChar },
                { "RAW", OracleType.Raw },
                { "REF CURSOR", OracleType.Cursor },
                { "ROWID", OracleType.RowId },
                { "TIMESTAMP", OracleType.Timestamp },
                { "TIMESTAMP WITH LOCAL TIME ZONE", OracleType.TimestampLocal },
                { "TIMESTAMP WITH TIME ZONE", OracleType.TimestampWithTZ },
                { "UNSIGNED INTEGER", OracleType.UInt32 },
                { "VARCHAR2", OracleType.VarChar }
            };
            var ableGetRealType = typeDictionary.TryGetValue(columnType, out realType);
            // -1 marks an unknown type and is in neither supported list, so ConvertToString
            // rejects a column that yields it.
            return ableGetRealType ? (int)realType : -1;
        }

        public int GetSpecificDbType(DbParameter dbParam)
        {
            // Returns the type already set on the parameter; a parameter from another provider
            // raises InvalidCastException.
            return (int)((OracleParameter)dbParam).OracleType;
        }

        /// <summary>
        /// Literal numbers are typed as Number, which ConvertToString and both restore methods
        /// accept.
        /// </summary>
        public int NumberTypeWhenParseLiteral { get { return (int)OracleType.Number; } }

        /// <summary>
        /// True only for Char, NChar, NVarChar and VarChar; CLOB, NCLOB, LONG and RowId count as
        /// non-string here.
        /// </summary>
        public bool IsStringType(int valueType)
        {
            bool isStringTye=false;
            OracleType ot = (OracleType)valueType;
            switch (ot)
            {
                case OracleType.Char:
                case OracleType.NChar:
                case OracleType.NVarChar:
                case OracleType.VarChar:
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
