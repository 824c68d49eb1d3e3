using Devart.Data.Oracle;
using System.Data.Common;
using System;
using System.Collections.Generic;

namespace BravaNor.Framework.Driver.FieldPersistence
{
	public class OracleFieldPersistence2 : IFieldPersistence
	{
		public List<int> ListSupportedScalarDataType
		{
			get
			{
				// Each call builds a new list, so callers may change the returned list without
				// affecting later calls or other callers.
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

		public List<int> ListSupportedRecordsetDataType
		{
			get
			{
				// The only recordset type accepted is RefCursor; scalar and recordset lists are
				// kept apart so a type is checked against the matching kind.
				return new List<int>
					{
						(int)OracleDbType.Cursor
					};
			}
		}

		/// <summary>
		/// Literal numbers parsed for Oracle are typed as Int64.
		/// </summary>
		public int NumberTypeWhenParseLiteral
		{
			get { return (int)OracleDbType.Int64; }
		}

		public string ConvertToString(object value, int valueType)
		{
		    throw new NotImplementedException("issue 5");
		}

		public decimal RestoreStringToDecimal(string valueStr, int valueType)
		{
		    throw new NotImplementedException("issue 5");
		}

		public Devart.Data.Oracle.OracleNumber RestoreStringToLargeDecimal(string valueStr, int valueType)
		{
		    throw new NotImplementedException("issue 5");
		}

		public int GetSpecificDbType(DbDataReader dataReader, int columnIndex)
		{
		    throw new NotImplementedException("issue 5");
		}

		public int GetSpecificDbType(DbParameter dbParam)
		{
		    throw new NotImplementedException("issue 5");
		}

		public bool IsStringType(int valueType)
		{
		    throw new NotImplementedException("issue 5");
		}
	}
}
