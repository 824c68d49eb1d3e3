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
	}
}
