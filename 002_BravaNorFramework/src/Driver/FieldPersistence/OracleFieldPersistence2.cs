/*
 * Converts values and type codes of the Devart Oracle provider to and from stored strings. It
 * lists the OracleDbType codes it persists and turns values into strings only for those codes. It
 * restores numbers only for numeric codes, and reads the OracleDbType code of a result column or a
 * parameter. Array variants are written by OR-ing the PersistenceExt array marker into VarChar and
 * Number. Every code passes as an int and is cast back to OracleDbType where needed.
 */
using Devart.Data.Oracle;
using System.Data.Common;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace BravaNor.Framework.Driver.FieldPersistence
{
	public class OracleFieldPersistence2 : IFieldPersistence
	{
		/// <summary>
		/// A new list is built on every get, so a caller that changes the returned list does not
		/// affect later reads.
		/// </summary>
		public List<int> ListSupportedScalarDataType
		{
			get
			{
				return new List<int>
					{
						(int)OracleDbType.VarChar,
						(int)OracleDbType.Number,
						(int)OracleDbType.Float,
						(int)OracleDbType.Double,
						(int)OracleDbType.Long,
						(int)OracleDbType.Integer,
						(int)OracleDbType.Int64,
						(int)OracleDbType.Date,
						(int)OracleDbType.TimeStamp,
						(int)OracleDbType.TimeStampTZ,
						(int)OracleDbType.TimeStampLTZ,
						(int)OracleDbType.Char,
						(int)OracleDbType.NChar,
						(int)OracleDbType.Raw,
						(int)OracleDbType.Boolean,
						(int)OracleDbType.IntervalDS,
						(int)OracleDbType.IntervalYM,
						(int)OracleDbType.Raw,

						(int)OracleDbType.VarChar | PersistenceExt.数组类型标记,
						(int)OracleDbType.Number | PersistenceExt.数组类型标记,
					};
			}
		}

		/// <summary>
		/// Only the Cursor code counts as a result set; the server type name "REF CURSOR" maps to
		/// it below.
		/// </summary>
		public List<int> ListSupportedRecordsetDataType
		{
			get
			{
				return new List<int>
					{
						(int)OracleDbType.Cursor
					};
			}
		}

		/// <summary>
		/// The Int64 code is reported as the type for numeric literals.
		/// </summary>
		public int NumberTypeWhenParseLiteral
		{
			get { return (int)OracleDbType.Int64; }
		}

		/// <summary>
		/// These are the codes accepted by RestoreStringToDecimal and RestoreStringToLargeDecimal.
		/// Long is not among them, because IsStringType treats it as text.
		/// </summary>
		private static readonly List<int> numberTypes = new List<int>
			{
				(int)OracleDbType.Number,
				(int)OracleDbType.Float,
				(int)OracleDbType.Double,
				(int)OracleDbType.Integer,
				(int)OracleDbType.Int64
			};

		/// <summary>
		/// Any code outside ListSupportedScalarDataType is refused. Because that list holds the
		/// array codes, VarChar OR-ed with the array marker is accepted.
		/// </summary>
		public string ConvertToString(object value, int valueType)
		{
			if (!ListSupportedScalarDataType.Contains(valueType))
			{
				// A code that is no OracleDbType member, such as an array code, shows as its
				// number in the message.
				throw new NotSupportedException(string.Format("{0} type is not supported.", ((OracleDbType)valueType).ToString()));
			}
			return FieldPersistenceHelper.SafeConvertToString(value);
		}

		/// <summary>
		/// Numeric types only; parses in the invariant culture, the one values are stored in.
		/// </summary>
		public decimal RestoreStringToDecimal(string valueStr, int valueType)
		{
			if (!numberTypes.Contains(valueType))
				throw new NotSupportedException(string.Format("{0} type is not supported.", ((OracleDbType)valueType).ToString()));
			// The invariant culture reads "1234.5" as 1234.5 whatever the current thread culture
			// is.
			return Convert.ToDecimal(valueStr, CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// The same numeric-code check comes first. OracleNumber can hold more digits than a
		/// decimal, which stops at 28-29 significant digits.
		/// </summary>
		public Devart.Data.Oracle.OracleNumber RestoreStringToLargeDecimal(string valueStr, int valueType)
		{
			if (!numberTypes.Contains(valueType))
				throw new NotSupportedException(string.Format("{0} type is not supported.", ((OracleDbType)valueType).ToString()));
			return Devart.Data.Oracle.OracleNumber.Parse(valueStr);
		}

		/// <summary>
		/// Maps the server's type name of the column to an OracleDbType code, ignoring case and a
		/// precision such as "TIMESTAMP(6)"; -1 when the name is not in the table.
		/// </summary>
		public int GetSpecificDbType(DbDataReader dataReader, int columnIndex)
		{
			// A null type name becomes empty, which matches no entry and gives -1.
			string columnType = dataReader.GetDataTypeName(columnIndex) ?? string.Empty;
			// Cuts out the first bracketed part. For "TIMESTAMP(6) WITH TIME ZONE", the '(' is at
			// index 9 and the ')' at index 11, so the result is "TIMESTAMP" + " WITH TIME ZONE".
			// "NUMBER(10,2)" becomes "NUMBER".
			int precisionStart = columnType.IndexOf('(');
			if (precisionStart > -1)
				columnType = columnType.Substring(0, precisionStart) + columnType.Substring(columnType.IndexOf(')') + 1);
			// The keys compare without regard to case, so "varchar2" also finds VarChar.
			var typeDictionary = new Dictionary<string, OracleDbType>(StringComparer.OrdinalIgnoreCase)
			{
				{ "BINARY_DOUBLE", OracleDbType.Double },
				{ "BINARY_FLOAT", OracleDbType.Float },
				{ "CHAR", OracleDbType.Char },
				{ "DATE", OracleDbType.Date },
				{ "FLOAT", OracleDbType.Float },
				{ "INTEGER", OracleDbType.Integer },
				{ "INTERVAL DAY TO SECOND", OracleDbType.IntervalDS },
				{ "INTERVAL YEAR TO MONTH", OracleDbType.IntervalYM },
				{ "LONG", OracleDbType.Long },
				{ "NCHAR", OracleDbType.NChar },
				{ "NUMBER", OracleDbType.Number },
				{ "NVARCHAR2", OracleDbType.NVarChar },
				{ "PL/SQL BOOLEAN", OracleDbType.Boolean },
				{ "RAW", OracleDbType.Raw },
				{ "REF CURSOR", OracleDbType.Cursor },
				{ "ROWID", OracleDbType.RowId },
				{ "TIMESTAMP", OracleDbType.TimeStamp },
				{ "TIMESTAMP WITH LOCAL TIME ZONE", OracleDbType.TimeStampLTZ },
				{ "TIMESTAMP WITH TIME ZONE", OracleDbType.TimeStampTZ },
				{ "VARCHAR2", OracleDbType.VarChar }
			};
			OracleDbType realType;
			// Trim removes spaces left around the name, as in "NUMBER (10)". An unknown name gives
			// -1 instead of throwing.
			return typeDictionary.TryGetValue(columnType.Trim(), out realType) ? (int)realType : -1;
		}

		public int GetSpecificDbType(DbParameter dbParam)
		{
			// A parameter that is not a Devart OracleParameter throws InvalidCastException.
			return (int)((OracleParameter)dbParam).OracleDbType;
		}

		/// <summary>
		/// Long counts as text together with the char types; Raw and every other code do not.
		/// </summary>
		public bool IsStringType(int valueType)
		{
			switch ((OracleDbType)valueType)
			{
				case OracleDbType.VarChar:
				case OracleDbType.Char:
				case OracleDbType.NChar:
				case OracleDbType.NVarChar:
				case OracleDbType.Long:
					return true;
				default:
					return false;
			}
		}
	}
}
