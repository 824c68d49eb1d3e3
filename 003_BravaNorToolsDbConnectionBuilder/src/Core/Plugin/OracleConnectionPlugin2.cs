/*
 * Driver plugin for Oracle through the Devart provider. CreateCredential reads the login and data
 * source from a connection string into a credential with three fields enabled.
 * CreateConnectionStrBuilder builds a Devart OracleConnectionStringBuilder from those fields
 * without contacting the server.
 */
using System.Collections.Generic;
using System.Data.Common;
using Devart.Data.Oracle;

namespace BravaNor.Tools.DbConnectionBuilder.Core.Plugin
{
    internal class OracleConnectionPlugin2 : IDbConnectionPlugin
    {
        #region IDbConnectionPlugin Members

        public PluginNamePair PluginNamePair
        {
            get
            {
                var retValue = new PluginNamePair("Devart.Data.Oracle");
                retValue.DisplayName = "Oracle Devart Driver";
                return retValue;
                
            }
        }

        public DbConnectionStringBuilder CreateConnectionStrBuilder(DbServerCredential credential)
        {
            // The credential's DataSource goes into Server. Connect mode is set to Default and
            // Unicode is turned on for every string built here.
            var builder = new OracleConnectionStringBuilder();
            builder.ConnectMode = OracleConnectMode.Default;
            builder.Server = credential.DataSource;
            builder.UserId = credential.UserId;
            builder.Password = credential.Password;
            builder.Unicode = true;
            return builder;
        }

        public DbServerCredential CreateCredential(string connectionString)
        {
            var retValue = new DbServerCredential();
            retValue.UserIdEnabled = true;
            retValue.PasswordEnabled = true;
            retValue.DataSourceEnabled = true;

            // The builder parses the string up front, so a malformed string throws before any
            // field is read.
            var builder = new OracleConnectionStringBuilder(connectionString);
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

            retValue.AdditionalInfo = "";
            return retValue;
        }

        public DbConnection CreateDbConnection(string connectionString)
        {
            return new OracleConnection(connectionString);
        }
        
        public List<FileVersionPair> GetCandidateDbFileVersionPairs()
        {
            return new List<FileVersionPair>();
        }
        #endregion
    }
}
