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
	}
}
