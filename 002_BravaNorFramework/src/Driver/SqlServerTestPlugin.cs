using System;
using System.Data.Common;
using BravaNor.Framework.DbObject;
using BravaNor.Utils.Db;
using System.Data.SqlClient;
using BravaNor.Framework.Driver.FieldPersistence;

namespace BravaNor.Framework.Driver
{
	public class SqlServerTestPlugin : ITestDataSource
	{
		private const int DEFAULT_CMD_TIMEOUT = -1;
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
			// Strips the '@' prefix; SqlClient puts it back on a parameter name without one.
			return SqlTextHelper.LeftTrimCharacter(argumentName, '@');
		}
	}
}
