using System.Collections.Generic;
using System.Data.Common;

namespace BravaNor.Tools.DbConnectionBuilder.Core.Plugin
{
    /// <summary>
    /// One database kind the connection builder can write a section for: its names, the credential
    /// the form shows, the connection string built from that credential and a connection to test it.
    /// </summary>
    internal interface IDbConnectionPlugin
    {
        PluginNamePair PluginNamePair { get; }

        DbConnectionStringBuilder CreateConnectionStrBuilder(DbServerCredential credential);

        DbServerCredential CreateCredential(string connectionString);

        DbConnection CreateDbConnection(string connectionString);

        List<FileVersionPair> GetCandidateDbFileVersionPairs();
    }
}
