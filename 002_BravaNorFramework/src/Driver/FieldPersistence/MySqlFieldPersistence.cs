/*
 * Converts MySQL values to and from case-file text, keyed by MySqlDbType codes cast to int. Two
 * static lists split the codes into numbers and strings. ListSupportedScalarDataType joins them
 * with the date, bit, GUID, JSON and binary codes, and ConvertToString checks values against it.
 * The two Restore methods accept only codes in the number list. GetSpecificDbType supplies the
 * codes the other members take, from a reader's schema table or from a parameter.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Data.Common;
using MySql.Data.MySqlClient;

namespace BravaNor.Framework.Driver.FieldPersistence
{
    /// <summary>
    /// Maps MySql.Data types to text and numbers. Type codes are MySqlDbType values cast to int.
    /// MySQL returns result sets anonymously, so no type code is a recordset.
    /// </summary>
    public class MySqlFieldPersistence : IFieldPersistence
    {
        /// <summary>
        /// These are the codes that RestoreStringToDecimal and RestoreStringToLargeDecimal accept.
        /// Year counts as a number here, matching its int mapping in MySqlDataTypeToClrType.
        /// </summary>
        private static readonly List<int> numberTypes = new List<int>
        {
            (int)MySqlDbType.Decimal,
            (int)MySqlDbType.NewDecimal,
            (int)MySqlDbType.Byte,
            (int)MySqlDbType.Int16,
            (int)MySqlDbType.Int24,
            (int)MySqlDbType.Int32,
            (int)MySqlDbType.Int64,
            (int)MySqlDbType.UByte,
            (int)MySqlDbType.UInt16,
            (int)MySqlDbType.UInt24,
            (int)MySqlDbType.UInt32,
            (int)MySqlDbType.UInt64,
            (int)MySqlDbType.Float,
            (int)MySqlDbType.Double,
            (int)MySqlDbType.Year
        };

        /// <summary>
        /// IsStringType answers from this list alone, so JSON is not a string type here, even
        /// though it is scalar and reads as string.
        /// </summary>
        private static readonly List<int> stringTypes = new List<int>
        {
            (int)MySqlDbType.VarChar,
            (int)MySqlDbType.VarString,
            (int)MySqlDbType.String,
            (int)MySqlDbType.TinyText,
            (int)MySqlDbType.MediumText,
            (int)MySqlDbType.LongText,
            (int)MySqlDbType.Text,
            (int)MySqlDbType.Enum,
            (int)MySqlDbType.Set
        };

        public List<int> ListSupportedScalarDataType
        {
            get
            {
                // Each read builds a fresh list from the static ones, so a caller that changes the
                // returned list leaves later calls unaffected. ConvertToString therefore builds
                // this list on every call.
                List<int> types = new List<int>(numberTypes);
                types.AddRange(stringTypes);
                types.AddRange(new[]
                {
                    (int)MySqlDbType.Date,
                    (int)MySqlDbType.DateTime,
                    (int)MySqlDbType.Newdate,
                    (int)MySqlDbType.Timestamp,
                    (int)MySqlDbType.Time,
                    (int)MySqlDbType.Bit,
                    (int)MySqlDbType.Guid,
                    (int)MySqlDbType.JSON,
                    (int)MySqlDbType.Binary,
                    (int)MySqlDbType.VarBinary,
                    (int)MySqlDbType.TinyBlob,
                    (int)MySqlDbType.Blob,
                    (int)MySqlDbType.MediumBlob,
                    (int)MySqlDbType.LongBlob
                });
                return types;
            }
        }

        public List<int> ListSupportedRecordsetDataType
        {
            // The list is empty because no MySQL type code marks a result set. A new list is
            // returned on each read for the same reason as the scalar list.
            get { return new List<int>(); }
        }

        public int NumberTypeWhenParseLiteral
        {
            get { return (int)MySqlDbType.Decimal; }
        }

        public string ConvertToString(object value, int valueType)
        {
            // Codes outside the scalar list fail here, before any conversion. For example,
            // Geometry throws NotSupportedException naming that enum member, while a number with
            // no enum member shows up as the number itself.
            if (!ListSupportedScalarDataType.Contains(valueType))
            {
                throw new NotSupportedException(string.Format("{0} type is not supported.", ((MySqlDbType)valueType).ToString()));
            }
            return FieldPersistenceHelper.SafeConvertToString(value);
        }

        /// <summary>
        /// Numeric types only; parses in the invariant culture, the one values are stored in.
        /// </summary>
        public decimal RestoreStringToDecimal(string valueStr, int valueType)
        {
            if (!numberTypes.Contains(valueType))
                throw new NotSupportedException(string.Format("{0} type is not supported.", ((MySqlDbType)valueType).ToString()));
            // Text that is not a number, or that falls outside decimal's range, throws. A null
            // string gives 0, and "12.50" gives 12.50 whatever the current culture is.
            return Convert.ToDecimal(valueStr, CultureInfo.InvariantCulture);
        }

        public Devart.Data.Oracle.OracleNumber RestoreStringToLargeDecimal(string valueStr, int valueType)
        {
            if (!numberTypes.Contains(valueType))
                throw new NotSupportedException(string.Format("{0} type is not supported.", ((MySqlDbType)valueType).ToString()));
            // This uses the same number gate as the decimal form; only the parser differs.
            return Devart.Data.Oracle.OracleNumber.Parse(valueStr);
        }

        /// <summary>
        /// The reader must be a MySqlDataReader; the code is the column's ProviderType in the schema
        /// table, -1 when it has none.
        /// </summary>
        public int GetSpecificDbType(DbDataReader dataReader, int columnIndex)
        {
            MySqlDataReader mdr = (MySqlDataReader)dataReader;
            // The schema table has one row per column in column order, so the ordinal picks the
            // row. The cast above throws InvalidCastException for any other kind of reader.
            object providerType = mdr.GetSchemaTable().Rows[columnIndex]["ProviderType"];
            return (providerType == null || providerType is DBNull) ? -1 : Convert.ToInt32(providerType);
        }

        public int GetSpecificDbType(DbParameter dbParam)
        {
            // For a parameter, the code is its MySqlDbType read directly, with no schema lookup.
            return (int)((MySqlParameter)dbParam).MySqlDbType;
        }

        public bool IsStringType(int valueType)
        {
            return stringTypes.Contains(valueType);
        }
    }
}
