using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Npgsql;
using NpgsqlTypes;
using BravaNor.Framework.DbObject;
using BravaNor.Utils.Db;
using BravaNor.Framework.Driver.FieldPersistence;

namespace BravaNor.Framework.Driver
{
	public class PostgresqlTestPlugin : ITestDataSource
	{
		private IFieldPersistence fieldPersistence = new PostgresqlFieldPersistence().WithDataTypeConverter(new PostgresDataTypeToClrType());

		public bool TransactionSupported
		{
			// PostgreSQL supports transactions but needs no named argument to hold a resultset.
			get { return true; }
		}

		public bool HoldResultsetMustWithNamedArgInSP
		{
			get { return false; }
		}

		public IFieldPersistence FieldPersistenceService
		{
			get { return this.fieldPersistence; }
		}

		/// <summary>
		/// Maps an argument type name from a case file to an NpgsqlDbType code. Matching ignores case
		/// and surrounding whitespace; NpgsqlDbType names (Integer, Varchar, Numeric, Refcursor...)
		/// and the SQL names below are accepted; "recordset" and "cursor" are Refcursor; unknown
		/// names become Varchar.
		/// </summary>
		private int GetArgumentType(string argumentTypeText)
		{
			var sqlTypeNames = new Dictionary<string, NpgsqlDbType>
			{
				{ "INT", NpgsqlDbType.Integer },
				{ "INT4", NpgsqlDbType.Integer },
				{ "INT8", NpgsqlDbType.Bigint },
				{ "INT2", NpgsqlDbType.Smallint },
				{ "DECIMAL", NpgsqlDbType.Numeric },
				{ "FLOAT8", NpgsqlDbType.Double },
				{ "FLOAT4", NpgsqlDbType.Real },
				{ "BOOL", NpgsqlDbType.Boolean },
				{ "TIMESTAMPTZ", NpgsqlDbType.TimestampTz },
				{ "TIMETZ", NpgsqlDbType.TimeTz },
				{ "RECORDSET", NpgsqlDbType.Refcursor },
				{ "CURSOR", NpgsqlDbType.Refcursor }
			};
			return TestDataSourceHelper.GetArgumentType(argumentTypeText, sqlTypeNames, NpgsqlDbType.Varchar);
		}

		public DateTime GetDbServerTime(DbConnection conn)
		{
			// The database server clock, not the client's.
			DbCommand cmd = new NpgsqlCommand();
			cmd.Connection = conn;
			cmd.CommandType = CommandType.Text;
			cmd.CommandText = "select localtimestamp";
			return (DateTime)cmd.ExecuteScalar();
		}

		public bool IsRecordsetTypeArgument(string argumentTypeText)
		{
			return GetArgumentType(argumentTypeText) == (int)NpgsqlDbType.Refcursor;
		}

		/// <summary>
		/// True for a Refcursor parameter. After the command ran, its Value is only the cursor's
		/// name (Npgsql 3 and later no longer read the cursor): the rows are read with
		/// FetchRefcursor, in the transaction the command ran in.
		/// </summary>
		public bool IsRecordsetTypeParameter(DbParameter param)
		{
			if (param == null) return false;
			return ((NpgsqlParameter)param).NpgsqlDbType == NpgsqlDbType.Refcursor;
		}

		/// <summary>
		/// The rows of the cursor a Refcursor parameter of the executed command names
		/// (FETCH ALL IN "name"), on the command's connection and transaction. The cursor lives
		/// only until that transaction ends.
		/// </summary>
		public static DbDataReader FetchRefcursor(DbCommand executedCommand, DbParameter refcursorParam)
		{
			DbCommand fetch = executedCommand.Connection.CreateCommand();
			fetch.Transaction = executedCommand.Transaction;
			fetch.CommandType = CommandType.Text;
			fetch.CommandText = string.Format("FETCH ALL IN \"{0}\"", Convert.ToString(refcursorParam.Value).Replace("\"", "\"\""));
			return fetch.ExecuteReader();
		}

		public DbConnection CreateConnection(string connString)
		{
			return new NpgsqlConnection(connString);
		}

		/// <summary>
		/// The command has no connection or text yet. Anonymous outputs are read from the command's
		/// reader and get no parameter; a Refcursor output or return value does.
		/// </summary>
		public DbCommand PrepareCommand(IStatementDeclaration statement)
		{
			DbCommand cmd = new NpgsqlCommand();
			cmd.CommandType = statement.CommandType;

			NpgsqlParameter param;
			foreach (var item in TestDataSourceHelper.ParameterArguments(statement))
			{
				param = new NpgsqlParameter();
				// Npgsql leaves ReturnValue parameters unfilled: a function's return value is its
				// result column, which Npgsql hands to an Output parameter.
				param.Direction = (item.Direction == ArgumentDirection.ReturnValue) ? ParameterDirection.Output
					: ArgumentDirectionHelper.ConvertToParamDirection(item.Direction);
				param.NpgsqlDbType = (NpgsqlDbType)GetArgumentType(item.TypeStr);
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
		/// Dates are parsed with dateTimeFormat (freely when it is empty); other text is converted
		/// to the CLR type Npgsql writes for the parameter's type, since Npgsql does not convert
		/// strings itself.
		/// </summary>
		public void AssignParameterValue(DbParameter param, string value, string dateTimeFormat)
		{
			NpgsqlParameter p = (NpgsqlParameter)param;
			if ((p.NpgsqlDbType == NpgsqlDbType.Date)
				|| (p.NpgsqlDbType == NpgsqlDbType.Timestamp)
				|| (p.NpgsqlDbType == NpgsqlDbType.TimestampTz))
			{
				p.Value = TestDataSourceHelper.ParseDateTime(value, dateTimeFormat);
			}
			else
			{
				Type clrType = new PostgresDataTypeToClrType().ToClrType((int)p.NpgsqlDbType);
				p.Value = FieldPersistenceHelper.ConvertFromString(value, clrType);
			}
		}

		public string NormalizeArgumentName(string argumentName)
		{
			// Strips the bind prefix, so ":id", "@id" and "id" bind to the same parameter.
			return SqlTextHelper.LeftTrimCharacter(SqlTextHelper.LeftTrimCharacter(argumentName, ':'), '@');
		}
	}
}
