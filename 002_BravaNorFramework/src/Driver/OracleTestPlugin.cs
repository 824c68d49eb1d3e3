using System;
using System.Data.Common;
using BravaNor.Framework.DbObject;
using BravaNor.Utils.Db;
using Devart.Data.Oracle;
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
			// Strips the leading ':' bind prefix, so ":id" becomes "id".
			return SqlTextHelper.LeftTrimCharacter(argumentName, ':');
		}
	}
}
