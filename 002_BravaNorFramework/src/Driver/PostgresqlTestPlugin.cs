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
	}
}
