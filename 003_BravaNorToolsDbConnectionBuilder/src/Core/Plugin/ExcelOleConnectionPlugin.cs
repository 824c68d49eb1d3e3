/*
 * Driver plugin for older .xls workbooks through the Jet OLE DB 4.0 provider. It works like the
 * Excel 2007 plugin. CreateCredential recovers the data source and a file format by matching
 * Extended Properties against seven candidate formats. CreateConnectionStrBuilder writes those two
 * values back with fixed header and import options, and no extra note is attached.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.OleDb;

namespace BravaNor.Tools.DbConnectionBuilder.Core.Plugin
{
    internal class ExcelOleConnectionPlugin : IDbConnectionPlugin
    {
        #region IDbConnectionPlugin Members

        public PluginNamePair PluginNamePair
        {
            get
            {
                var retValue = new PluginNamePair("Microsoft.Jet.OLEDB.4.0");
                retValue.DisplayName = "Excel Xls Query Driver";
                return retValue;
            }
        }

        public DbConnectionStringBuilder CreateConnectionStrBuilder(DbServerCredential credential)
        {
            // DbFileVersion must be set. An Excel 97 choice with data source old.xls gives
            // Extended Properties="Excel 8.0;HDR=YES;IMEX=1", the same text that Excel 2002 and
            // Excel 2000 produce.
            string connectionStrTemplate = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Extended Properties=\"{1};HDR=YES;IMEX=1\"";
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
                // Several formats share one PropertyVersion, so a match lands on the first of them
                // in list order. "Excel 8.0" becomes Excel 2002 and "Excel 5.0" becomes Excel 95,
                // so a credential saved as Excel 97 reads back as Excel 2002.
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

            retValue.AdditionalInfo = "";

           return retValue;
           
        }

        public DbConnection CreateDbConnection(string connectionString)
        {
            return new OleDbConnection(connectionString);
        }

        public List<FileVersionPair> GetCandidateDbFileVersionPairs()
        {
            var retVal = new List<FileVersionPair>();
            // Entry order is significant because CreateCredential takes the first match. Moving an
            // entry changes which display version an existing connection string maps to.
            retVal.Add(new FileVersionPair {DisplayVersion = "Excel 2002", PropertyVersion ="Excel 8.0"});
            retVal.Add(new FileVersionPair { DisplayVersion = "Excel 2000", PropertyVersion = "Excel 8.0" });
            retVal.Add(new FileVersionPair { DisplayVersion = "Excel 97", PropertyVersion = "Excel 8.0" });
            retVal.Add(new FileVersionPair { DisplayVersion = "Excel 95", PropertyVersion = "Excel 5.0" });
            retVal.Add(new FileVersionPair { DisplayVersion = "Excel 5.0", PropertyVersion = "Excel 5.0" });
            retVal.Add(new FileVersionPair { DisplayVersion = "Excel 4.0", PropertyVersion = "Excel 4.0" });
            retVal.Add(new FileVersionPair { DisplayVersion = "Excel 3.0", PropertyVersion = "Excel 3.0" });
            return retVal;
        }

        #endregion
    }

   
}
