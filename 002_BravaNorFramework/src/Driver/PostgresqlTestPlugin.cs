using System;
using System.Data.Common;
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

		public DateTime GetDbServerTime(DbConnection conn)
		{
			throw new NotImplementedException("issue 5");
		}

		public bool IsRecordsetTypeArgument(string argumentTypeText)
		{
			throw new NotImplementedException("issue 5");
		}

		public bool IsRecordsetTypeParameter(DbParameter param)
		{
			throw new NotImplementedException("issue 5");
		}

		public DbConnection CreateConnection(string connString)
		{
			throw new NotImplementedException("issue 5");
		}

		public DbCommand PrepareCommand(IStatementDeclaration statement)
		{
			throw new NotImplementedException("issue 5");
		}

		public void UpdateCommandText(DbCommand cmd, string newCmdText)
		{
			throw new NotImplementedException("issue 5");
		}

		public void AssignParameterValue(DbParameter param, string value, string dateTimeFormat)
		{
			throw new NotImplementedException("issue 5");
		}

		public string NormalizeArgumentName(string argumentName)
		{
			// Strips the bind prefix, so ":id", "@id" and "id" bind to the same parameter.
			return SqlTextHelper.LeftTrimCharacter(SqlTextHelper.LeftTrimCharacter(argumentName, ':'), '@');
		}
	}
}
