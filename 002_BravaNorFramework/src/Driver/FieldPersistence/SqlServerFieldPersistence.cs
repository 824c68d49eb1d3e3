/*
 * Converts SqlDbType codes and SqlClient values to and from stored strings. It lists the scalar
 * types it persists and turns values into strings only for those. It restores numbers only for
 * numeric types, and reads the SqlDbType of a result column or a parameter. No type is listed as a
 * result set. Large decimals are restored as the Oracle provider's OracleNumber, as the Oracle
 * persistence does.
 */
using System.Data.Common;
using System.Data;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace BravaNor.Framework.Driver.FieldPersistence
{
	public class SqlServerFieldPersistence : IFieldPersistence
	{
		public List<int> ListSupportedScalarDataType
		{
			get
			{
				return new List<int>
					{
						(int)SqlDbType.Char,
						(int)SqlDbType.NChar,
						(int)SqlDbType.VarChar,
						(int)SqlDbType.NVarChar,
						(int)SqlDbType.Int,
						(int)SqlDbType.BigInt,
						(int)SqlDbType.SmallInt,
						(int)SqlDbType.TinyInt,
						(int)SqlDbType.Real,
						(int)SqlDbType.Float,
						(int)SqlDbType.Decimal,
						(int)SqlDbType.SmallMoney,
						(int)SqlDbType.Money,
						(int)SqlDbType.DateTime,
						(int)SqlDbType.Bit,
						(int)SqlDbType.Binary,
						(int)SqlDbType.VarBinary,
					};
			}
		}

		/// <summary>
		/// The list is empty, so no SqlDbType code is ever treated as a result set.
		/// </summary>
		public List<int> ListSupportedRecordsetDataType
		{
			get { return new List<int>(); }
		}

		/// <summary>
		/// Literals read as numbers are typed Decimal.
		/// </summary>
		public int NumberTypeWhenParseLiteral
		{
			get { return (int)SqlDbType.Decimal; }
		}

		/// <summary>
		/// Char, VarChar, DateTime, Bit and the binary types are not here, so restoring any of them
		/// as a number throws NotSupportedException.
		/// </summary>
		private static readonly List<int> numberTypes = new List<int>
			{
				(int)SqlDbType.Int,
				(int)SqlDbType.BigInt,
				(int)SqlDbType.SmallInt,
				(int)SqlDbType.TinyInt,
				(int)SqlDbType.Real,
				(int)SqlDbType.Float,
				(int)SqlDbType.Decimal,
				(int)SqlDbType.SmallMoney,
				(int)SqlDbType.Money
			};

		/// <summary>
		/// Any type outside ListSupportedScalarDataType is refused; for example, Xml throws
		/// NotSupportedException.
		/// </summary>
		public string ConvertToString(object value, int valueType)
		{
			if (!ListSupportedScalarDataType.Contains(valueType))
			{
				throw new NotSupportedException(string.Format("{0} type is not supported.", ((SqlDbType)valueType).ToString()));
			}
			return FieldPersistenceHelper.SafeConvertToString(value);
		}

		/// <summary>
		/// Numeric types only; parses in the invariant culture, the one values are stored in.
		/// </summary>
		public decimal RestoreStringToDecimal(string valueStr, int valueType)
		{
			if (!numberTypes.Contains(valueType))
				throw new NotSupportedException(string.Format("{0} type is not supported.", ((SqlDbType)valueType).ToString()));
			// The invariant culture reads "1234.5" as 1234.5 whatever the current thread culture
			// is.
			return Convert.ToDecimal(valueStr, CultureInfo.InvariantCulture);
		}

		public Devart.Data.Oracle.OracleNumber RestoreStringToLargeDecimal(string valueStr, int valueType)
		{
			if (!numberTypes.Contains(valueType))
				throw new NotSupportedException(string.Format("{0} type is not supported.", ((SqlDbType)valueType).ToString()));
			// The parse uses the Devart OracleNumber even for SQL Server values; only the numeric
			// check in front of it is specific to SQL Server.
			return Devart.Data.Oracle.OracleNumber.Parse(valueStr);
		}

		/// <summary>
		/// Maps the server's type name of the column ("int", "nvarchar", "numeric"...) to a SqlDbType
		/// code; -1 when it has none.
		/// </summary>
		public int GetSpecificDbType(DbDataReader dataReader, int columnIndex)
		{
			// The cast means that any reader other than SqlDataReader throws InvalidCastException.
			// The name is the server's own, such as "nvarchar".
			string columnType = ((System.Data.SqlClient.SqlDataReader)dataReader).GetDataTypeName(columnIndex);
			// "numeric" has no SqlDbType member, so it maps to Decimal.
			if (string.Equals(columnType, "numeric", StringComparison.OrdinalIgnoreCase))
				return (int)SqlDbType.Decimal;
			SqlDbType realType;
			// Enum.TryParse ignores case, so "nvarchar" becomes NVarChar. IsDefined rejects number
			// strings such as "5", which TryParse alone would accept as a value.
			bool ableGetRealType = Enum.TryParse(columnType, true, out realType) && Enum.IsDefined(typeof(SqlDbType), realType);
			// A name with no member of the same spelling, such as "sql_variant", gives -1.
			return ableGetRealType ? (int)realType : -1;
		}

		public int GetSpecificDbType(DbParameter dbParam)
		{
			return (int)((System.Data.SqlClient.SqlParameter)dbParam).SqlDbType;
		}

		/// <summary>
		/// Only the four char types count as strings; text, ntext and xml do not.
		/// </summary>
		public bool IsStringType(int valueType)
		{
			switch ((SqlDbType)valueType)
			{
				case SqlDbType.Char:
				case SqlDbType.NChar:
				case SqlDbType.VarChar:
				case SqlDbType.NVarChar:
					return true;
				default:
					return false;
			}
		}
	}
}
