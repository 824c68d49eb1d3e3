using System;
using System.Collections.Generic;
using System.Data.Common;
using BravaNor.Framework.Driver;

namespace BravaNor.Framework.DbObject
{
    /// <summary>
    /// The connections of one case run, one per connection string, shared by its setup, statements
    /// and teardown. In a sandbox each connection whose data source supports transactions runs
    /// inside a transaction that is rolled back at the end.
    /// </summary>
    public class TransactionController : IDisposable
    {
        private readonly Dictionary<string, DbConnection> connections = new Dictionary<string, DbConnection>();
        private readonly Dictionary<string, DbTransaction> transactions = new Dictionary<string, DbTransaction>();

        public TransactionController(bool inSandbox)
        {
            InSandbox = inSandbox;
        }

        public bool InSandbox { get; private set; }

        /// <summary>
        /// The open connection for connectionString, opened (and, in a sandbox, put in a
        /// transaction) on first use.
        /// </summary>
        public DbConnection GetConnection(ITestDataSource dataSource, string connectionString)
        {
            DbConnection conn;
            if (!connections.TryGetValue(connectionString, out conn))
            {
                conn = dataSource.CreateConnection(connectionString);
                conn.Open();
                connections.Add(connectionString, conn);
                if (InSandbox && dataSource.TransactionSupported)
                {
                    transactions.Add(connectionString, conn.BeginTransaction());
                }
            }
            return conn;
        }

        /// <summary>
        /// The transaction a command on connectionString must join, or null.
        /// </summary>
        public DbTransaction GetTransaction(string connectionString)
        {
            DbTransaction trans;
            transactions.TryGetValue(connectionString, out trans);
            return trans;
        }

        public void Rollback()
        {
            foreach (DbTransaction trans in transactions.Values)
                trans.Rollback();
            transactions.Clear();
        }

        /// <summary>
        /// Rolls back what a sandbox left open and closes every connection.
        /// </summary>
        public void Dispose()
        {
            try
            {
                Rollback();
            }
            finally
            {
                foreach (DbConnection conn in connections.Values)
                    conn.Dispose();
                connections.Clear();
            }
        }
    }
}
