using System;
using System.Collections.Generic;
using System.Data.Common;
using BravaNor.Framework.Common;

namespace BravaNor.Framework.Driver
{
    /// <summary>
    /// Gives the data-source plugin for the provider name (and connection string) of a case-file
    /// connection. Plugins hold no state, so one instance per kind serves every statement.
    /// </summary>
    public class TestDataSourceFactory
    {
        private readonly object syncObject = new object();
        private readonly Dictionary<Type, ITestDataSource> plugins = new Dictionary<Type, ITestDataSource>();

        /// <summary>
        /// providerName is matched ignoring case; an Excel provider (Jet, ACE) is accepted only when
        /// the connection string's Extended Properties mention Excel. Anything else is an error.
        /// </summary>
        public ITestDataSource CreateTestDataSource(string providerName, string connectionString)
        {
            string name = (providerName ?? string.Empty).Trim();
            if (IsProvider(name, "System.Data.SqlClient"))
                return GetPlugin<SqlServerTestPlugin>();
            if (IsProvider(name, "System.Data.OracleClient"))
                return GetPlugin<OracleTestPlugin>();
            if (IsProvider(name, "Devart.Data.Oracle"))
                return GetPlugin<OracleTestPlugin2>();
            if (IsProvider(name, "MySql.Data.MySqlClient"))
                return GetPlugin<MySqlTestPlugin>();
            if (IsProvider(name, "Npgsql"))
                return GetPlugin<PostgresqlTestPlugin>();
            if (IsProvider(name, "Microsoft.Jet.OLEDB.4.0") || IsProvider(name, "Microsoft.ACE.OLEDB.12.0"))
            {
                if (!ExtendedPropertiesMentionExcel(connectionString))
                {
                    string format = "The connection of provider '{0}' is not an Excel file: its Extended Properties must mention Excel.";
                    throw new BravaNorException(string.Format(format, name));
                }
                if (IsProvider(name, "Microsoft.Jet.OLEDB.4.0"))
                    return GetPlugin<ExcelOleTestPlugin>();
                return GetPlugin<Excel2007OleTestPlugin>();
            }
            throw new BravaNorException(string.Format("The database provider '{0}' is not supported.", name));
        }

        private static bool IsProvider(string providerName, string knownName)
        {
            return string.Equals(providerName, knownName, StringComparison.OrdinalIgnoreCase);
        }

        private static bool ExtendedPropertiesMentionExcel(string connectionString)
        {
            // The generic builder parses the string as OleDb's does and also works where OleDb is
            // not available.
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            builder.ConnectionString = connectionString ?? string.Empty;
            object extendedProperties;
            if (!builder.TryGetValue("Extended Properties", out extendedProperties) || extendedProperties == null)
                return false;
            return extendedProperties.ToString().IndexOf("Excel", StringComparison.OrdinalIgnoreCase) > -1;
        }

        private ITestDataSource GetPlugin<T>() where T : ITestDataSource, new()
        {
            lock (syncObject)
            {
                ITestDataSource plugin;
                if (!plugins.TryGetValue(typeof(T), out plugin))
                {
                    plugin = new T();
                    plugins.Add(typeof(T), plugin);
                }
                return plugin;
            }
        }
    }
}
