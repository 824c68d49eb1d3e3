using System;
using System.Data.Common;
using BravaNor.Framework.DbObject;
using BravaNor.Framework.Driver.FieldPersistence;

namespace BravaNor.Framework.Driver
{
	public class Excel2007OleTestPlugin : ITestDataSource
	{
		/// <summary>
		/// Holds an Excel OLE plugin so that the named-argument rule below stays the same as the
		/// older Excel format.
		/// </summary>
		private ExcelOleTestPlugin excelOlePlugin = new ExcelOleTestPlugin();

		/// <summary>
		/// Uses the 2007 field persistence but the same Excel data type converter as the older
		/// Excel plugin.
		/// </summary>
		private IFieldPersistence fieldPersistence = new Excel2007FieldPersistence().WithDataTypeConverter(new ExcelDataTypeToClrType());

		public bool TransactionSupported
		{
			// Transactions are never used against an Excel source.
			get { return false; }
		}

		public bool HoldResultsetMustWithNamedArgInSP
		{
			get { return this.excelOlePlugin.HoldResultsetMustWithNamedArgInSP; }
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
			return this.excelOlePlugin.NormalizeArgumentName(argumentName);
		}
	}
}
