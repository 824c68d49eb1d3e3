using System;

namespace BravaNor.Tests
{
    /// <summary>
    /// Connection strings of the MariaDB and PostgreSQL servers that .ci/start-databases starts on
    /// this machine; BRAVANOR_MYSQL and BRAVANOR_PGSQL point the tests elsewhere.
    /// </summary>
    internal static class TestDatabases
    {
        public static string MySql
        {
            get
            {
                return Environment.GetEnvironmentVariable("BRAVANOR_MYSQL")
                    ?? "Server=127.0.0.1;Port=3306;Database=bravanor_test;User ID=bravanor;Password=bravanor";
            }
        }

        public static string PostgreSql
        {
            get
            {
                return Environment.GetEnvironmentVariable("BRAVANOR_PGSQL")
                    ?? "Host=127.0.0.1;Port=5432;Database=bravanor_test;Username=bravanor;Password=bravanor";
            }
        }
    }
}
