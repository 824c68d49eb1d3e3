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
	}
}
