using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using BravaNor.Framework.DbObject;
using BravaNor.Utils.Db;
using System.Data.SqlClient;
using BravaNor.Framework.Driver.FieldPersistence;

namespace BravaNor.Framework.Driver
{
	public class SqlServerTestPlugin : ITestDataSource
	{
		/// <summary>
		/// A default command timeout of -1.
		/// </summary>
		private const int DEFAULT_CMD_TIMEOUT = -1;

		/// <summary>
		/// The argument type name of a case file used as a result set: SQL Server returns result
		/// sets anonymously, never through a parameter.
		/// </summary>
		private const string RECORDSET = "RECORDSET";
		/// <summary>
		/// This is the only plugin shown that sets no data type converter on its field persistence.
		/// </summary>
		private IFieldPersistence fieldPersistence = new SqlServerFieldPersistence();

		public bool HoldResultsetMustWithNamedArgInSP
		{
			get { return false; }
		}

		public bool TransactionSupported
		{
			// SQL Server supports transactions but needs no named argument to hold a resultset.
			get { return true; }
		}

		public IFieldPersistence FieldPersistenceService
		{
			get { return this.fieldPersistence; }
		}

		/// <summary>
		/// Maps an argument type name from a case file to a SqlDbType code. Matching ignores case
		/// and surrounding whitespace; SqlDbType names (Int, VarChar, Decimal, DateTime...) and the
		/// SQL names below are accepted; unknown names become VarChar.
		/// </summary>
		private int GetArgumentType(string argumentTypeText)
		{
			var sqlTypeNames = new Dictionary<string, SqlDbType>
			{
				{ "INTEGER", SqlDbType.Int },
				{ "NUMERIC", SqlDbType.Decimal },
				{ "DOUBLE", SqlDbType.Float }
			};
			return TestDataSourceHelper.GetArgumentType(argumentTypeText, sqlTypeNames, SqlDbType.VarChar);
		}

		public DateTime GetDbServerTime(DbConnection conn)
		{
			// The database server clock, not the client's.
			DbCommand cmd = new SqlCommand();
			cmd.Connection = conn;
			cmd.CommandType = CommandType.Text;
			cmd.CommandText = "select getdate()";
			return (DateTime)cmd.ExecuteScalar();
		}

		public bool IsRecordsetTypeArgument(string argumentTypeText)
		{
			return string.Equals(argumentTypeText.Trim(), RECORDSET, StringComparison.OrdinalIgnoreCase);
		}

		public bool IsRecordsetTypeParameter(DbParameter param)
		{
			// No SQL Server parameter carries a result set.
			return false;
		}

		public DbConnection CreateConnection(string connString)
		{
			return new SqlConnection(connString);
		}

		/// <summary>
		/// The command has no connection or text yet. Anonymous outputs and recordset arguments
		/// are the statement's result sets, read from the command's reader, and get no parameter.
		/// </summary>
		public DbCommand PrepareCommand(IStatementDeclaration statement)
		{
			DbCommand cmd = new SqlCommand();
			cmd.CommandType = statement.CommandType;
			TestDataSourceHelper.SetCommandTimeout(cmd, DEFAULT_CMD_TIMEOUT);

			SqlParameter param;
			foreach (var item in TestDataSourceHelper.ParameterArguments(statement))
			{
				if (!IsRecordsetTypeArgument(item.TypeStr))
				{
					param = new SqlParameter();
					param.Direction = ArgumentDirectionHelper.ConvertToParamDirection(item.Direction);
					param.SqlDbType = (SqlDbType)GetArgumentType(item.TypeStr);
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
		/// Dates are parsed with dateTimeFormat (freely when it is empty); every other type gets the
		/// raw string, which SqlClient converts to the parameter's type.
		/// </summary>
		public void AssignParameterValue(DbParameter param, string value, string dateTimeFormat)
		{
			SqlParameter p = (SqlParameter)param;
			if ((p.SqlDbType == SqlDbType.DateTime)
				|| (p.SqlDbType == SqlDbType.SmallDateTime)
				|| (p.SqlDbType == SqlDbType.Date)
				|| (p.SqlDbType == SqlDbType.DateTime2))
			{
				p.Value = TestDataSourceHelper.ParseDateTime(value, dateTimeFormat);
			}
			else
			{
				p.Value = value;
			}
		}

		public string NormalizeArgumentName(string argumentName)
		{
			// Strips the '@' prefix; SqlClient puts it back on a parameter name without one.
			return SqlTextHelper.LeftTrimCharacter(argumentName, '@');
		}
	}
}
