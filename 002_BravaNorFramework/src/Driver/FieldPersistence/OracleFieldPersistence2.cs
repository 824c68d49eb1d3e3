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
						(int)OracleDbType.VARCHAR2,
						(int)OracleDbType.NUMBER,
						(int)OracleDbType.BINARY_FLOAT,
						(int)OracleDbType.BINARY_DOUBLE,
						(int)OracleDbType.LONG,
						(int)OracleDbType.INT32,
						(int)OracleDbType.INT64,
						(int)OracleDbType.DATE,
						(int)OracleDbType.TIMESTAMP,
						(int)OracleDbType.TIMESTAMPTZ,
						(int)OracleDbType.TIMESTAMPLTZ,
						(int)OracleDbType.CHAR,
						(int)OracleDbType.NCHAR,
						(int)OracleDbType.RAW,
						(int)OracleDbType.Boolean,
						(int)OracleDbType.IntervalDS,
						(int)OracleDbType.IntervalYM,
						(int)OracleDbType.Raw,

						(int)OracleDbType.VARCHAR2 | PersistenceExt.数组类型标记,
						(int)OracleDbType.NUMBER | PersistenceExt.数组类型标记,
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
						(int)OracleDbType.RefCursor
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
	}
}
