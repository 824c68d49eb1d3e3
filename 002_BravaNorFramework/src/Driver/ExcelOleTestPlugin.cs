using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using BravaNor.Framework.DbObject;
using System.Data.OleDb;
using BravaNor.Framework.Driver.FieldPersistence;

namespace BravaNor.Framework.Driver
{
	public class ExcelOleTestPlugin : ITestDataSource
	{
		/// <summary>
		/// A default command timeout of -1.
		/// </summary>
		private const int DEFAULT_CMD_TIMEOUT = -1;

		/// <summary>
		/// The argument type name of a case file used as a result set: a query's rows.
		/// </summary>
		private const string RECORDSET = "RECORDSET";

		private IFieldPersistence fieldPersistence = new ExcelFieldPersistence().WithDataTypeConverter(new ExcelDataTypeToClrType());

		public bool TransactionSupported
		{
			get { return false; }
		}

		public bool HoldResultsetMustWithNamedArgInSP
		{
			// Always true for Excel, so a held resultset always needs a named argument.
			get { return true; }
		}

		public IFieldPersistence FieldPersistenceService
		{
			get { return this.fieldPersistence; }
		}

		/// <summary>
		/// Maps an argument type name from a case file to an OleDbType code. Matching ignores case
		/// and surrounding whitespace; OleDbType names (VarWChar, Double, Date, Boolean...) and the
		/// SQL names below are accepted; unknown names become VarWChar.
		/// </summary>
		private int GetArgumentType(string argumentTypeText)
		{
			var sqlTypeNames = new Dictionary<string, OleDbType>
			{
				{ "VARCHAR", OleDbType.VarWChar },
				{ "INT", OleDbType.Integer },
				{ "DATETIME", OleDbType.Date }
			};
			return TestDataSourceHelper.GetArgumentType(argumentTypeText, sqlTypeNames, OleDbType.VarWChar);
		}

		public DateTime GetDbServerTime(DbConnection conn)
		{
			// An Excel file has no server clock: the client's is used.
			return DateTime.Now;
		}

		public bool IsRecordsetTypeArgument(string argumentTypeText)
		{
			return string.Equals(argumentTypeText.Trim(), RECORDSET, StringComparison.OrdinalIgnoreCase);
		}

		public bool IsRecordsetTypeParameter(DbParameter param)
		{
			// No OLE DB parameter carries a result set.
			return false;
		}

		public DbConnection CreateConnection(string connString)
		{
			return new OleDbConnection(connString);
		}

		/// <summary>
		/// The command has no connection or text yet. Parameters bind by position (?), in the
		/// order of the arguments; anonymous outputs and recordset arguments get none.
		/// </summary>
		public DbCommand PrepareCommand(IStatementDeclaration statement)
		{
			DbCommand cmd = new OleDbCommand();
			cmd.CommandType = statement.CommandType;
			TestDataSourceHelper.SetCommandTimeout(cmd, DEFAULT_CMD_TIMEOUT);

			OleDbParameter param;
			foreach (var item in TestDataSourceHelper.ParameterArguments(statement))
			{
				if (!IsRecordsetTypeArgument(item.TypeStr))
				{
					param = new OleDbParameter();
					param.Direction = ArgumentDirectionHelper.ConvertToParamDirection(item.Direction);
					param.OleDbType = (OleDbType)GetArgumentType(item.TypeStr);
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
		/// raw string.
		/// </summary>
		public void AssignParameterValue(DbParameter param, string value, string dateTimeFormat)
		{
			OleDbParameter p = (OleDbParameter)param;
			if ((p.OleDbType == OleDbType.Date)
				|| (p.OleDbType == OleDbType.DBDate)
				|| (p.OleDbType == OleDbType.DBTimeStamp))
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
			// Excel binds by position (?): the name stays as written.
			return argumentName;
		}
	}
}
