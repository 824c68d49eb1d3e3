/*
 * Holds the values a plugin reads from or writes into a connection string. Flags mark which of
 * those values the chosen plugin uses, and a list carries the file-format choices for the Excel
 * plugins.
 */
using System.Collections.Generic;

namespace BravaNor.Tools.DbConnectionBuilder.Core
{
    /// <summary>
    /// Pairs a file format's readable name with the text placed in an OLE DB Extended Properties
    /// value. ToString gives the readable name, or empty when it is null.
    /// </summary>
    internal class FileVersionPair
    {
        public string DisplayVersion { get; set; }

        public string PropertyVersion { get; set; }


        public override string ToString()
        {
            if (string.IsNullOrEmpty(this.DisplayVersion))
            {
                return string.Empty;
            }
            else
            {
                return this.DisplayVersion;
            }
        }
    }



    internal class DbServerCredential
    {
        public string DataSource { get; set; }
        public string ServerPort { get; set; }
        public string Database { get; set; }
        public string UserId { get; set; }
        public string Password { get; set; }
        public bool OsInteAuth { get; set; }

       
        public FileVersionPair DbFileVersion { get; set; }

      
        public string AdditionalInfo { get; set; }

        /// <summary>
        /// Each plugin's CreateCredential turns on the flags for the fields it reads or writes.
        /// DbFileVersionMust is set only by the two Excel plugins, whose builders read
        /// DbFileVersion.PropertyVersion without a null check.
        /// </summary>
        public bool DataSourceEnabled { get; set; }
        public bool ServerPortEnabled { get; set; }
        public bool DatabaseEnabled { get; set; }
        public bool UserIdEnabled { get; set; }
        public bool PasswordEnabled { get; set; }
        public bool OsInteAuthEnabled { get; set; }
        public bool DbFileVersionEnabled { get; set; }
        public bool DbFileVersionMust { get; set; }


        /// <summary>
        /// Starts empty. The Excel plugins fill it with their candidate formats, and the object
        /// they put in DbFileVersion is one of these same instances.
        /// </summary>
        public List<FileVersionPair> ListCandidateDbFileVersionPair = new List<FileVersionPair>();
        

    }
}
