/*
 * Provides a test data source for Excel 2007 workbooks over OLE DB by passing every command,
 * connection, parameter and naming call to an inner ExcelOleTestPlugin. Only the field persistence
 * is its own: Excel2007FieldPersistence with the Excel type converter. It reports transactions as
 * unsupported.
 */
using System;
using System.Data.Common;
using BravaNor.Framework.DbObject;
using BravaNor.Framework.Driver.FieldPersistence;

namespace BravaNor.Framework.Driver
{
	public class Excel2007OleTestPlugin : ITestDataSource
	{
		/// <summary>
		/// The inner plugin keeps no state besides its own field persistence, so this one instance
		/// serves every forwarded call.
		/// </summary>
		private ExcelOleTestPlugin excelOlePlugin = new ExcelOleTestPlugin();

		/// <summary>
		/// This is the one member not delegated: values are persisted by Excel2007FieldPersistence
		/// rather than by the inner plugin's ExcelFieldPersistence.
		/// </summary>
		private IFieldPersistence fieldPersistence = new Excel2007FieldPersistence().WithDataTypeConverter(new ExcelDataTypeToClrType());

		public bool TransactionSupported
		{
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

		/// <summary>
		/// Excel has no server clock, so the inner plugin returns the client's current time.
		/// </summary>
		public DateTime GetDbServerTime(DbConnection conn)
		{
			return this.excelOlePlugin.GetDbServerTime(conn);
		}

		public bool IsRecordsetTypeArgument(string argumentTypeText)
		{
			return this.excelOlePlugin.IsRecordsetTypeArgument(argumentTypeText);
		}

		public bool IsRecordsetTypeParameter(DbParameter param)
		{
			return this.excelOlePlugin.IsRecordsetTypeParameter(param);
		}

		public DbConnection CreateConnection(string connString)
		{
			return this.excelOlePlugin.CreateConnection(connString);
		}

		public DbCommand PrepareCommand(IStatementDeclaration statement)
		{
			return this.excelOlePlugin.PrepareCommand(statement);
		}

		public void UpdateCommandText(DbCommand cmd, string newCmdText)
		{
			this.excelOlePlugin.UpdateCommandText(cmd, newCmdText);
		}

		public void AssignParameterValue(DbParameter param, string value, string dateTimeFormat)
		{
			this.excelOlePlugin.AssignParameterValue(param, value, dateTimeFormat);
		}

		public string NormalizeArgumentName(string argumentName)
		{
			return this.excelOlePlugin.NormalizeArgumentName(argumentName);
		}
	}
}
