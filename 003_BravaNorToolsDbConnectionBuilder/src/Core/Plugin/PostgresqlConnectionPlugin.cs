/*
 * Driver plugin for PostgreSQL through Npgsql. CreateCredential maps the host, database, login and
 * port from a connection string into a credential with those five fields enabled.
 * CreateConnectionStrBuilder builds an NpgsqlConnectionStringBuilder from the credential and
 * applies the port only when it parses.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using Npgsql;

namespace BravaNor.Tools.DbConnectionBuilder.Core.Plugin
{
    internal class PostgresqlConnectionPlugin : IDbConnectionPlugin
    {
        #region IDbConnectionPlugin Members

        public PluginNamePair PluginNamePair
        {
            get
            {
                var retValue = new PluginNamePair("Npgsql");
                retValue.DisplayName = "Postgresql Driver";
                return retValue;
            }
        }

        public DbConnectionStringBuilder CreateConnectionStrBuilder(DbServerCredential credential)
        {
            var builder = new NpgsqlConnectionStringBuilder();
            builder.Database = credential.Database;
            builder.Username = credential.UserId;
            builder.Password = credential.Password;
            // The credential's DataSource becomes Host.
            builder.Host = credential.DataSource;
            int serverPort;
            // ServerPort is text. "5432" sets Port to 5432, while an empty or non-numeric value
            // leaves the builder's default port.
            if (Int32.TryParse(credential.ServerPort, out serverPort))
            {
                builder.Port = serverPort;
            }
            // Integrated security is written as off on every call, so the string relies on the
            // username and password.
            builder.IntegratedSecurity = false;
            return builder;
        }

        public DbServerCredential CreateCredential(string connectionString)
        {
            var retValue = new DbServerCredential();
            retValue.UserIdEnabled = true;
            retValue.PasswordEnabled = true;
            retValue.DataSourceEnabled= true;
            retValue.DatabaseEnabled= true;
            retValue.ServerPortEnabled = true;

            // Keyword lookups ignore case, so "User Id", "HOST" and "database" find their entries
            // however they were written. A malformed string throws from this constructor.
            var builder = new NpgsqlConnectionStringBuilder(connectionString);

            object propValue;

            if (builder.TryGetValue("User Id", out propValue))
            {
                retValue.UserId = propValue.ToString();
            }

            if (builder.TryGetValue("Password", out propValue))
            {
                retValue.Password = propValue.ToString();
            }

            if (builder.TryGetValue("HOST", out propValue))
            {
                retValue.DataSource = propValue.ToString();
            }

            if (builder.TryGetValue("database", out propValue))
            {
                retValue.Database = propValue.ToString();
            }

            if (builder.TryGetValue("Port", out propValue))
            {
                // The port is turned into text for the string ServerPort field.
                retValue.ServerPort = propValue.ToString();
            }

            retValue.AdditionalInfo = "";
            
            return retValue;
        }

        public DbConnection CreateDbConnection(string connectionString)
        {
            return new NpgsqlConnection(connectionString);
        }

        public List<FileVersionPair> GetCandidateDbFileVersionPairs()
        {
            return new List<FileVersionPair>();
        }
        #endregion
    }
}
