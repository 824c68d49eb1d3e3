using System;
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
			// Excel binds by position (?): the name stays as written.
			return argumentName;
		}
	}
}
