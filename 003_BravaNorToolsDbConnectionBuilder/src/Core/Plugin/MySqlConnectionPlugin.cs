/*
 * Driver plugin for MySQL through MySql.Data. CreateCredential maps the server, database, login
 * and port from a connection string into a credential with those five fields enabled.
 * CreateConnectionStrBuilder builds a MySqlConnectionStringBuilder back from the credential and
 * adds the port only when it parses.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using MySql.Data.MySqlClient;

namespace BravaNor.Tools.DbConnectionBuilder.Core.Plugin
{
    internal class MySqlConnectionPlugin : IDbConnectionPlugin
    {
        #region IDbConnectionPlugin Members

        public PluginNamePair PluginNamePair
        {
            get
            {
                var retValue = new PluginNamePair("MySql.Data.MySqlClient");
                retValue.DisplayName = "MySQL Driver";
                return retValue;
            }
        }

        public DbConnectionStringBuilder CreateConnectionStrBuilder(DbServerCredential credential)
        {
            var builder = new MySqlConnectionStringBuilder();
            builder.Database = credential.Database;
            builder.Server = credential.DataSource;
            builder.UserID = credential.UserId;
            builder.Password = credential.Password;

            // The credential keeps the port as text, and only a value that parses as an unsigned
            // 32-bit integer is applied. "3306" sets Port to 3306, while an empty value or "abc"
            // leaves the builder's default.
            uint serverPort;
            if (UInt32.TryParse(credential.ServerPort,out serverPort))
            {
                builder.Port = serverPort;
            }
            
            return builder;
        }

        public DbServerCredential CreateCredential(string connectionString)
        {
            var retValue = new DbServerCredential();
            retValue.UserIdEnabled = true;
            retValue.PasswordEnabled = true;
            retValue.DataSourceEnabled = true;
            retValue.DatabaseEnabled = true;
            retValue.ServerPortEnabled = true;

            // Keyword lookups on the builder ignore case, so the lower-case server and database
            // keys below still find Server and Database entries. A malformed string throws from
            // this constructor.
            var builder = new MySqlConnectionStringBuilder(connectionString);
            
            object propValue;
            
            if (builder.TryGetValue("User ID", out propValue))
            {
                retValue.UserId = propValue.ToString();
            }
            
            if (builder.TryGetValue("Password", out propValue))
            {
                retValue.Password = propValue.ToString();
            }

            if (builder.TryGetValue("server", out propValue))
            {
                retValue.DataSource = propValue.ToString();
            }

            if (builder.TryGetValue("database", out propValue))
            {
                retValue.Database = propValue.ToString();
            }

            if (builder.TryGetValue("Port", out propValue))
            {
                // The port comes back as a number and is turned into text for the string
                // ServerPort field.
                retValue.ServerPort = propValue.ToString();
            }

            retValue.AdditionalInfo = "";
            return retValue;
        }

        public DbConnection CreateDbConnection(string connectionString)
        {
            return new MySqlConnection(connectionString);
        }

        public List<FileVersionPair> GetCandidateDbFileVersionPairs()
        {
            return new List<FileVersionPair>();
        }
        #endregion
    }
}
