using System;
using System.Data;
using System.Data.Common;
using BravaNor.Framework.DbObject;
using BravaNor.Utils.Db;
using System.Data.OracleClient;
using BravaNor.Framework.Driver.FieldPersistence;

namespace BravaNor.Framework.Driver
{
	public class OracleTestPlugin : ITestDataSource
	{
		private IFieldPersistence fieldPersistence = new OracleFieldPersistence().WithDataTypeConverter(new OracleDataTypeToClrType());

		public bool HoldResultsetMustWithNamedArgInSP
		{
			// Oracle always needs a named argument to hold a resultset.
			get { return true; }
		}

		public bool TransactionSupported
		{
			// Oracle supports transactions.
			get { return true; }
		}

		public IFieldPersistence FieldPersistenceService
		{
			get { return fieldPersistence; }
		}

		/// <summary>
		/// Maps an argument type name from a test script (the ORA_* names of OracleTestPlugin2) to
		/// an OracleType code. Matching ignores case and surrounding whitespace; unknown names
		/// become VarChar.
		/// </summary>
		private int GetArgumentType(string argumentTypeText)
		{
			OracleType specificDbType;
			switch (argumentTypeText.Trim().ToUpperInvariant())
			{
				case "ORA_CHAR":
					specificDbType = OracleType.Char; break;
				case "ORA_NCHAR":
					specificDbType = OracleType.NChar; break;
				case "ORA_NVARCHAR":
				case "ORA_NVARCHAR2":
					specificDbType = OracleType.NVarChar; break;
				case "ORA_NUMBER":
					specificDbType = OracleType.Number; break;
				case "ORA_DATETIME":
					specificDbType = OracleType.DateTime; break;
				case "ORA_TIMESTAMP":
					specificDbType = OracleType.Timestamp; break;
				case "ORA_TIMESTAMPLOCAL":
					specificDbType = OracleType.TimestampLocal; break;
				case "ORA_TIMESTAMPWITHTZ":
					specificDbType = OracleType.TimestampWithTZ; break;
				case "ORA_INTERVALDAYTOSECOND":
					specificDbType = OracleType.IntervalDayToSecond; break;
				case "ORA_INTERVALYEARTOMONTH":
					specificDbType = OracleType.IntervalYearToMonth; break;
				case "ORA_INT":
					specificDbType = OracleType.Int32; break;
				case "ORA_FLOAT":
				case "ORA_REAL":
					specificDbType = OracleType.Float; break;
				case "ORA_DOUBLE":
					specificDbType = OracleType.Double; break;
				case "ORA_ROWID":
					specificDbType = OracleType.RowId; break;
				case "ORA_CURSOR":
					specificDbType = OracleType.Cursor; break;
				default:
					// ORA_VARCHAR, ORA_VARCHAR2 and unknown names.
					specificDbType = OracleType.VarChar; break;
			}
			return (int)specificDbType;
		}

		public DateTime GetDbServerTime(DbConnection conn)
		{
			// Uses sysdate, the database server clock, not the client's.
			DbCommand cmd = new OracleCommand();
			cmd.Connection = conn;
			cmd.CommandType = CommandType.Text;
			cmd.CommandText = "Select sysdate from dual ";
			return (DateTime)cmd.ExecuteScalar();
		}

		public bool IsRecordsetTypeArgument(string argumentTypeText)
		{
			return GetArgumentType(argumentTypeText) == (int)OracleType.Cursor;
		}

		/// <summary>
		/// True for a Cursor parameter; after the command ran its Value is an OracleDataReader.
		/// </summary>
		public bool IsRecordsetTypeParameter(DbParameter param)
		{
			if (param == null) return false;
			return ((OracleParameter)param).OracleType == OracleType.Cursor;
		}

		public DbConnection CreateConnection(string connString)
		{
			return new OracleConnection(connString);
		}

		/// <summary>
		/// The command has no connection or text yet. Anonymous outputs are read from the command's
		/// reader and get no parameter.
		/// </summary>
		public DbCommand PrepareCommand(IStatementDeclaration statement)
		{
			DbCommand cmd = new OracleCommand();
			cmd.CommandType = statement.CommandType;

			OracleParameter param;
			foreach (var item in TestDataSourceHelper.ParameterArguments(statement))
			{
				param = new OracleParameter();
				param.Direction = ArgumentDirectionHelper.ConvertToParamDirection(item.Direction);
				param.OracleType = (OracleType)GetArgumentType(item.TypeStr);
				param.Size = item.Size;
				param.ParameterName = NormalizeArgumentName(item.Name);
				cmd.Parameters.Add(param);
			}
			return cmd;
		}

		public void UpdateCommandText(DbCommand cmd, string newCmdText)
		{
			TestDataSourceHelper.UpdateCommandText(cmd, newCmdText);
		}

		/// <summary>
		/// Dates are parsed with dateTimeFormat (freely when it is empty), intervals with the
		/// provider's parsers; every other type gets the raw string.
		/// </summary>
		public void AssignParameterValue(DbParameter param, string value, string dateTimeFormat)
		{
			OracleParameter p = (OracleParameter)param;
			if ((p.OracleType == OracleType.DateTime)
				|| (p.OracleType == OracleType.Timestamp)
				|| (p.OracleType == OracleType.TimestampLocal)
				|| (p.OracleType == OracleType.TimestampWithTZ))
			{
				p.Value = TestDataSourceHelper.ParseDateTime(value, dateTimeFormat);
			}
			else if (p.OracleType == OracleType.IntervalDayToSecond)
			{
				p.Value = OracleTimeSpan.Parse(value);
			}
			else if (p.OracleType == OracleType.IntervalYearToMonth)
			{
				p.Value = OracleMonthSpan.Parse(value);
			}
			else
			{
				p.Value = value;
			}
		}

		public string NormalizeArgumentName(string argumentName)
		{
			// Strips the leading ':' bind prefix, so ":id" becomes "id".
			return SqlTextHelper.LeftTrimCharacter(argumentName, ':');
		}
	}
}
