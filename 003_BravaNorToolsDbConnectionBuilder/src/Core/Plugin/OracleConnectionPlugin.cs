/*
 * Driver plugin for Oracle through System.Data.OracleClient. CreateCredential reads only the login
 * and data source and attaches a note pointing to the Devart plugin. Unlike the other plugins,
 * CreateConnectionStrBuilder opens a live connection to check the server version before returning
 * the builder.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.OracleClient;


namespace BravaNor.Tools.DbConnectionBuilder.Core.Plugin
{
    internal class OracleConnectionPlugin : IDbConnectionPlugin
    {
        #region IDbConnectionPlugin Members

        public PluginNamePair PluginNamePair
        {
            get
            {
                var retValue =  new PluginNamePair("System.Data.OracleClient");
                retValue.DisplayName ="Oracle Driver";
                return retValue;
                
            }
        }

        public DbConnectionStringBuilder CreateConnectionStrBuilder(DbServerCredential credential)
        {
            var builder = new OracleConnectionStringBuilder();
            builder.DataSource = credential.DataSource;
            builder.UserID = credential.UserId;
            builder.Password = credential.Password;
            // Integrated security is set off and Unicode on no matter what the credential holds.
            builder.IntegratedSecurity = false;
            builder.Unicode = true;

            // Opening a real connection means the check needs a reachable server and a valid
            // login. The using block disposes the connection on every path.
            using (var oracleConn = new OracleConnection(builder.ConnectionString))
            {
                // Any failure to connect or to read the version is swallowed, and the builder is
                // then returned without the flag.
                try
                {
                    oracleConn.Open();  
                    //See whether it's 8.x
                    int found8MajorVersion = oracleConn.ServerVersion.IndexOf(" 8.", StringComparison.Ordinal);
                    if(found8MajorVersion > -1)
                    {
                        builder.OmitOracleConnectionName = true;
                    }                
                }
                catch
                {
                }
            }
            return builder;
        }

        public DbServerCredential CreateCredential(string connectionString)
        {
            var retValue = new DbServerCredential();
            retValue.UserIdEnabled = true;
            retValue.PasswordEnabled = true;
            retValue.DataSourceEnabled = true;

            // Only User ID, Password and Data Source are read, so other settings in the string are
            // not carried into the credential.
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

            retValue.AdditionalInfo = "This driver is deprecated. Please use Oracle Devart Driver instead.";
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
