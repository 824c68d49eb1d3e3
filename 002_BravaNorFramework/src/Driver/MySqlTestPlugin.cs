using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using MySql.Data.MySqlClient;
using BravaNor.Framework.DbObject;
using BravaNor.Utils.Db;
using BravaNor.Framework.Driver.FieldPersistence;

namespace BravaNor.Framework.Driver
{
	public class MySqlTestPlugin : ITestDataSource
	{
		/// <summary>
		/// A default command timeout of -1.
		/// </summary>
		private const int DEFAULT_CMD_TIMEOUT = -1;

		private IFieldPersistence fieldPersistence = new MySqlFieldPersistence().WithDataTypeConverter(new MySqlDataTypeToClrType());

		public bool TransactionSupported
		{
			// Transactions are never used against MySQL here.
			get { return false; }
		}

		public bool HoldResultsetMustWithNamedArgInSP
		{
			// MySQL does not need a named argument to hold a resultset.
			get { return false; }
		}

		public IFieldPersistence FieldPersistenceService
		{
			get { return this.fieldPersistence; }
		}

		/// <summary>
		/// The argument type name of a case file used as a result set: MySQL returns result sets
		/// anonymously, never through a parameter.
		/// </summary>
		private const string RECORDSET = "RECORDSET";

		/// <summary>
		/// Maps an argument type name from a case file to a MySqlDbType code. Matching ignores case
		/// and surrounding whitespace; MySqlDbType names (VarChar, Int32, NewDecimal...) and the SQL
		/// names below are accepted; unknown names become VarChar.
		/// </summary>
		private int GetArgumentType(string argumentTypeText)
		{
			var sqlTypeNames = new Dictionary<string, MySqlDbType>
			{
				{ "INT", MySqlDbType.Int32 },
				{ "INTEGER", MySqlDbType.Int32 },
				{ "BIGINT", MySqlDbType.Int64 },
				{ "SMALLINT", MySqlDbType.Int16 },
				{ "MEDIUMINT", MySqlDbType.Int24 },
				{ "TINYINT", MySqlDbType.Byte },
				{ "NUMERIC", MySqlDbType.Decimal },
				{ "REAL", MySqlDbType.Double },
				{ "CHAR", MySqlDbType.String },
				{ "VARBINARY", MySqlDbType.VarBinary }
			};
			return TestDataSourceHelper.GetArgumentType(argumentTypeText, sqlTypeNames, MySqlDbType.VarChar);
		}

		public DateTime GetDbServerTime(DbConnection conn)
		{
			// The database server clock, not the client's.
			DbCommand cmd = new MySqlCommand();
			cmd.Connection = conn;
			cmd.CommandType = CommandType.Text;
			cmd.CommandText = "select now()";
			return Convert.ToDateTime(cmd.ExecuteScalar());
		}

		public bool IsRecordsetTypeArgument(string argumentTypeText)
		{
			return string.Equals(argumentTypeText.Trim(), RECORDSET, StringComparison.OrdinalIgnoreCase);
		}

		public bool IsRecordsetTypeParameter(DbParameter param)
		{
			// No MySQL parameter carries a result set.
			return false;
		}

		public DbConnection CreateConnection(string connString)
		{
			return new MySqlConnection(connString);
		}

		/// <summary>
		/// The command has no connection or text yet. Anonymous outputs and recordset arguments
		/// are the statement's result sets, read from the command's reader, and get no parameter.
		/// </summary>
		public DbCommand PrepareCommand(IStatementDeclaration statement)
		{
			DbCommand cmd = new MySqlCommand();
			cmd.CommandType = statement.CommandType;
			TestDataSourceHelper.SetCommandTimeout(cmd, DEFAULT_CMD_TIMEOUT);

			MySqlParameter param;
			foreach (var item in TestDataSourceHelper.ParameterArguments(statement))
			{
				if (!IsRecordsetTypeArgument(item.TypeStr))
				{
					param = new MySqlParameter();
					param.Direction = ArgumentDirectionHelper.ConvertToParamDirection(item.Direction);
					param.MySqlDbType = (MySqlDbType)GetArgumentType(item.TypeStr);
					param.Size = item.Size;
					param.ParameterName = NormalizeArgumentName(item.Name);
					cmd.Parameters.Add(param);
				}
			}
			return cmd;
		}

		public void UpdateCommandText(DbCommand cmd, string newCmdText)
		{
			TestDataSourceHelper.UpdateCommandText(cmd, newCmdText);
		}

		/// <summary>
		/// Dates are parsed with dateTimeFormat (freely when it is empty); binary types get the raw
		/// string; other text is converted to the parameter's CLR type in the invariant culture.
		/// </summary>
		public void AssignParameterValue(DbParameter param, string value, string dateTimeFormat)
		{
			MySqlParameter p = (MySqlParameter)param;
			if ((p.MySqlDbType == MySqlDbType.Date)
				|| (p.MySqlDbType == MySqlDbType.DateTime)
				|| (p.MySqlDbType == MySqlDbType.Timestamp)
				|| (p.MySqlDbType == MySqlDbType.Newdate))
			{
				p.Value = TestDataSourceHelper.ParseDateTime(value, dateTimeFormat);
			}
			else
			{
				Type clrType = new MySqlDataTypeToClrType().ToClrType((int)p.MySqlDbType);
				p.Value = clrType == typeof(byte[]) ? value : FieldPersistenceHelper.ConvertFromString(value, clrType);
			}
		}

		public string NormalizeArgumentName(string argumentName)
		{
			// Strips the bind prefix, so "@id", "?id" and "id" bind to the same parameter.
			return SqlTextHelper.LeftTrimCharacter(SqlTextHelper.LeftTrimCharacter(argumentName, '@'), '?');
		}
	}
}
