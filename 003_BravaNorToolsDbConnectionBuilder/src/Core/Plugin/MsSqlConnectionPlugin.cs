/*
 * Driver plugin for SQL Server through SqlClient. CreateCredential reads the server, database,
 * login and integrated-security switch out of a connection string. CreateConnectionStrBuilder
 * builds a SqlConnectionStringBuilder from those same fields. No file formats are offered.
 */
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;

namespace BravaNor.Tools.DbConnectionBuilder.Core.Plugin
{
    internal class MsSqlConnectionPlugin : IDbConnectionPlugin
    {
        #region IDbConnectionPlugin Members

        public PluginNamePair PluginNamePair
        {
            get
            {
                var retValue = new PluginNamePair("System.Data.SqlClient");
                retValue.DisplayName = "MS SQL Server Driver";
                return retValue;
            }
        }

        public DbConnectionStringBuilder CreateConnectionStrBuilder(DbServerCredential credential)
        {
            // With OS integrated authentication on, UserID and Password are not written, so a
            // credential carrying both a login and the integrated flag yields a string without the
            // login.
            var builder = new SqlConnectionStringBuilder();
            builder.DataSource = credential.DataSource;
            builder.IntegratedSecurity = credential.OsInteAuth;
            if (!builder.IntegratedSecurity)
            {
                builder.UserID = credential.UserId;
                builder.Password = credential.Password;
            }

            builder.InitialCatalog = credential.Database;
            return builder;
        }

        public DbServerCredential CreateCredential(string connectionString)
        {
            var retValue = new DbServerCredential();
            retValue.UserIdEnabled = true;
            retValue.PasswordEnabled = true;
            retValue.DataSourceEnabled = true;
            retValue.DatabaseEnabled = true;
            retValue.OsInteAuthEnabled = true;
            
            // SqlConnectionStringBuilder resolves keyword synonyms, so a string written with
            // Server= or Database= still reads back under Data Source and Initial Catalog. A
            // malformed string or an unknown keyword throws here.
            var builder = new SqlConnectionStringBuilder(connectionString);
            object propValue;
            
            if (builder.TryGetValue("User ID", out propValue))
            {
                retValue.UserId = propValue.ToString();
            }
            
            if (builder.TryGetValue("Password", out propValue))
            {
                retValue.Password = propValue.ToString();
            }

            if (builder.TryGetValue("Data Source", out propValue))
            {
                retValue.DataSource = propValue.ToString();
            }

            if (builder.TryGetValue("Initial Catalog", out propValue))
            {
                retValue.Database = propValue.ToString();
            }

            if (builder.TryGetValue("Integrated Security", out propValue))
            {
                // The builder stores Integrated Security as a bool, which is why the boxed value
                // can be cast directly. An SSPI value in the source string has already been turned
                // into true.
                retValue.OsInteAuth = (bool)propValue;
            }

            retValue.AdditionalInfo = "";
            return retValue;
        }

        public DbConnection CreateDbConnection(string connectionString)
        {
            return new SqlConnection(connectionString);
        }

        /// <summary>
        /// Returns a new empty list, because SQL Server has no file-format choice.
        /// </summary>
        public List<FileVersionPair> GetCandidateDbFileVersionPairs()
        {
            return new List<FileVersionPair>();
        }
        #endregion
    }
}
