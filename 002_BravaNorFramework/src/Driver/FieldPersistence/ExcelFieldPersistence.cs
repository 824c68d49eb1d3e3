/*
 * Converts values of Excel sheet columns, identified by OleDbType codes cast to int, to and from
 * string form. Two static lists, number types and string types, drive the checks. ConvertToString
 * accepts both lists plus Boolean and the date and time codes. The two restore methods accept
 * number types only, and IsStringType answers from the string list. A column's code comes from the
 * reader's schema table, and a parameter's code from its OleDbType.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Data.Common;
using System.Data.OleDb;

namespace BravaNor.Framework.Driver.FieldPersistence
{
    /// <summary>
    /// Maps the OLE DB types of an Excel (Jet) sheet to text and numbers. Type codes are OleDbType
    /// values cast to int; no type code is a recordset.
    /// </summary>
    public class ExcelFieldPersistence : IFieldPersistence
    {
        /// <summary>
        /// The numeric codes, the only ones RestoreStringToDecimal and RestoreStringToLargeDecimal
        /// accept.
        /// </summary>
        private static readonly List<int> numberTypes = new List<int>
        {
            (int)OleDbType.Double,
            (int)OleDbType.Single,
            (int)OleDbType.Currency,
            (int)OleDbType.Decimal,
            (int)OleDbType.Numeric,
            (int)OleDbType.Integer,
            (int)OleDbType.SmallInt,
            (int)OleDbType.BigInt,
            (int)OleDbType.TinyInt,
            (int)OleDbType.UnsignedTinyInt
        };

        /// <summary>
        /// The text codes, the only list IsStringType consults.
        /// </summary>
        private static readonly List<int> stringTypes = new List<int>
        {
            (int)OleDbType.WChar,
            (int)OleDbType.VarWChar,
            (int)OleDbType.LongVarWChar,
            (int)OleDbType.Char,
            (int)OleDbType.VarChar,
            (int)OleDbType.LongVarChar,
            (int)OleDbType.BSTR
        };

        public List<int> ListSupportedScalarDataType
        {
            get
            {
                // A new list is built on every read, so callers may change the result freely;
                // ConvertToString builds one on each call.
                List<int> types = new List<int>(numberTypes);
                types.AddRange(stringTypes);
                types.AddRange(new[]
                {
                    (int)OleDbType.Boolean,
                    (int)OleDbType.Date,
                    (int)OleDbType.DBDate,
                    (int)OleDbType.DBTimeStamp,
                    (int)OleDbType.DBTime
                });
                return types;
            }
        }

        public List<int> ListSupportedRecordsetDataType
        {
            // An empty list, so any recordset-type check against this source fails.
            get { return new List<int>(); }
        }

        public int NumberTypeWhenParseLiteral
        {
            // Numeric literals are given the Double type code.
            get { return (int)OleDbType.Double; }
        }

        public string ConvertToString(object value, int valueType)
        {
            // Binary, Guid and any other unlisted code are rejected with the enum name in the
            // message, e.g. "VarBinary type is not supported."
            if (!ListSupportedScalarDataType.Contains(valueType))
            {
                throw new NotSupportedException(string.Format("{0} type is not supported.", ((OleDbType)valueType).ToString()));
            }
            return FieldPersistenceHelper.SafeConvertToString(value);
        }

        /// <summary>
        /// Numeric types only; parses in the invariant culture, the one values are stored in.
        /// </summary>
        public decimal RestoreStringToDecimal(string valueStr, int valueType)
        {
            if (!numberTypes.Contains(valueType))
                throw new NotSupportedException(string.Format("{0} type is not supported.", ((OleDbType)valueType).ToString()));
            // For example, "1234.5" parses as 1234.5 even when the thread culture writes the
            // decimal separator as a comma.
            return Convert.ToDecimal(valueStr, CultureInfo.InvariantCulture);
        }

        public Devart.Data.Oracle.OracleNumber RestoreStringToLargeDecimal(string valueStr, int valueType)
        {
            if (!numberTypes.Contains(valueType))
                throw new NotSupportedException(string.Format("{0} type is not supported.", ((OleDbType)valueType).ToString()));
            // The same number-type check as above, but the text is parsed with OracleNumber.Parse
            // instead of as a decimal.
            return Devart.Data.Oracle.OracleNumber.Parse(valueStr);
        }

        /// <summary>
        /// The code is the column's ProviderType in the reader's schema table, -1 when it has none.
        /// </summary>
        public int GetSpecificDbType(DbDataReader dataReader, int columnIndex)
        {
            // Schema rows are in column-ordinal order, so Rows[columnIndex] is the row describing
            // that column.
            object providerType = dataReader.GetSchemaTable().Rows[columnIndex]["ProviderType"];
            return (providerType == null || providerType is DBNull) ? -1 : Convert.ToInt32(providerType);
        }

        public int GetSpecificDbType(DbParameter dbParam)
        {
            // The cast expects an OleDbParameter, and a parameter of another provider throws
            // InvalidCastException.
            return (int)((OleDbParameter)dbParam).OleDbType;
        }

        public bool IsStringType(int valueType)
        {
            return stringTypes.Contains(valueType);
        }
    }
}
