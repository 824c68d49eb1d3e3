using BravaNor.Framework.Driver.FieldPersistence;

namespace BravaNor.Framework.Driver
{
	public class MySqlTestPlugin : ITestDataSource
	{
		/// <summary>
		/// A default command timeout of -1.
		/// </summary>
		private const int DEFAULT_CMD_TIMEOUT = -1;

		private IFieldPersistence fieldPersistence = new MySqlFieldPersistence().WithDataTypeConverter(new MySqlDataTypeToClrType());

		public bool TransactionSupported
		{
			// Transactions are never used against MySQL here.
			get { return false; }
		}

		public bool HoldResultsetMustWithNamedArgInSP
		{
			// MySQL does not need a named argument to hold a resultset.
			get { return false; }
		}

		public IFieldPersistence FieldPersistenceService
		{
			get { return this.fieldPersistence; }
		}
	}
}
