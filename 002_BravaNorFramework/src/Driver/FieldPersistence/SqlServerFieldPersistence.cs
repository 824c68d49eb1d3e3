using System.Data.Common;
using System.Data;
using System;
using System.Collections.Generic;

namespace BravaNor.Framework.Driver.FieldPersistence
{
	public class SqlServerFieldPersistence : IFieldPersistence
	{
		public List<int> ListSupportedScalarDataType
		{
			get
			{
				// Only these SqlDbType values count as supported scalars; a new list is built on
				// every access.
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

		public List<int> ListSupportedRecordsetDataType
		{
			// SQL Server accepts no recordset-typed parameter, so this is always an empty list,
			// never null.
			get { return new List<int>(); }
		}

		public int NumberTypeWhenParseLiteral
		{
			// Literal numbers parsed for SQL Server are typed as Decimal.
			get { return (int)SqlDbType.Decimal; }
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
