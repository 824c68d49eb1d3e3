/*
 * Driver plugin for Excel 2007 workbooks read through the ACE OLE DB provider. CreateCredential
 * splits a connection string into a data source and a matching file format taken from
 * GetCandidateDbFileVersionPairs. CreateConnectionStrBuilder rebuilds the string from those two
 * values with fixed header and import options. Connections are plain OleDbConnection objects.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.OleDb;

namespace BravaNor.Tools.DbConnectionBuilder.Core.Plugin
{
    internal class Excel2007OleConnectionPlugin : IDbConnectionPlugin
    {
        #region IDbConnectionPlugin Members

        public PluginNamePair PluginNamePair
        {
            get
            {
                // Each read builds a new pair. PluginProvider matches a configured provider name
                // against the provider name given here.
                var retValue = new PluginNamePair("Microsoft.ACE.OLEDB.12.0");
                retValue.DisplayName = "Excel2007 Query Driver";
                return retValue;
            }
        }

        public DbConnectionStringBuilder CreateConnectionStrBuilder(DbServerCredential credential)
        {
            // DbFileVersion must be set, because its PropertyVersion is read without a check. Data
            // Source book.xlsx with the xlsx format gives a string ending in Extended
            // Properties="Excel 12.0 Xml;HDR=YES;IMEX=1".
            string connectionStrTemplate = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source={0};Extended Properties=\"{1};HDR=YES;IMEX=1\"";
            var connectionStr = string.Format(connectionStrTemplate, credential.DataSource, credential.DbFileVersion.PropertyVersion);
            var builder = new OleDbConnectionStringBuilder(connectionStr);
            return builder;
        }

        public DbServerCredential CreateCredential(string connectionString)
        {
            var retValue = new DbServerCredential();
            var dbFileVersion = GetCandidateDbFileVersionPairs();
            
            foreach(var f in dbFileVersion)
            {
                retValue.ListCandidateDbFileVersionPair.Add(f);
            }

            retValue.DataSourceEnabled = true;
            retValue.DbFileVersionEnabled = true;
            retValue.DbFileVersionMust = true;
            
            
            // The builder constructor throws on a malformed string, and that exception leaves this
            // method.
            var builder = new OleDbConnectionStringBuilder(connectionString);

            object propValue;
            
            if (builder.TryGetValue("Data Source", out propValue))
            {
                retValue.DataSource = propValue.ToString();
            }

            if (builder.TryGetValue("Extended Properties", out propValue))
            {
                string extendedProperties = propValue.ToString().Trim().ToUpper();
                int foundIndex = -1;
                // The first candidate whose PropertyVersion occurs anywhere in Extended Properties
                // wins, so list order decides the result. "EXCEL 12.0 XML;HDR=YES" contains both
                // "Excel 12.0 Xml" and "Excel 12.0 ", and only because xlsx is listed first does
                // it map to xlsx. With no match, DbFileVersion stays null.
                for (int i = 0; i < dbFileVersion.Count; i++)
                {
                    if (extendedProperties.IndexOf(dbFileVersion[i].PropertyVersion, StringComparison.OrdinalIgnoreCase) > -1)
                    {
                        foundIndex = i;
                        break;
                    }
                }

                if (foundIndex > -1)
                {
                    retValue.DbFileVersion = dbFileVersion[foundIndex];   
                }
            }

            retValue.AdditionalInfo = "Please download 2007 Office System Driver at Microsoft.com if you haven't.";

           return retValue;
           
        }

        public DbConnection CreateDbConnection(string connectionString)
        {
            return new OleDbConnection(connectionString);
        }

        public List<FileVersionPair> GetCandidateDbFileVersionPairs()
        {
            var retVal = new List<FileVersionPair>();
            retVal.Add(new FileVersionPair {DisplayVersion = "Excel 2007 xlsx", PropertyVersion ="Excel 12.0 Xml"});
            // The trailing space is part of the match text, so this entry matches only where a
            // space follows 12.0.
            retVal.Add(new FileVersionPair { DisplayVersion = "Excel 2007 xlsb", PropertyVersion = "Excel 12.0 " });
            
            return retVal;
        }

       
        #endregion
    }

    
}
