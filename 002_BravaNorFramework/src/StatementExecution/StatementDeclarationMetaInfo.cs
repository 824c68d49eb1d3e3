/*
 * Pairs an XML statement section list and a DbConnectionConfigExtractor with a list of
 * StatementDeclarationMetaInfo records. Each record describes one statement: its alias, SQL body,
 * arguments, connection string, provider name and remark. Callers reach the list only through a
 * read-only view or by alias.
 */
using System.Collections.Generic;
using BravaNor.Framework.DbObject;
using BravaNor.Framework.CaseFile;
using System.Xml.Linq;
using BravaNor.Framework.CaseFile.Parser;
using System.Collections.ObjectModel;
using BravaNor.Framework.Driver;

namespace BravaNor.Framework.StatementExecution
{
    class StatementDeclarationMetaInfoList
    {
        XElement _statementSectionList;
        DbConnectionConfigExtractor _dbConnectionConfigExtractor;
        List< StatementDeclarationMetaInfo > _statementDeclarationMetaInfoList;

        /// <summary>
        /// Wraps the live list without copying it, so later changes to the list show through.
        /// </summary>
        public ReadOnlyCollection<StatementDeclarationMetaInfo> StatementList { get { return this._statementDeclarationMetaInfoList.AsReadOnly();} }

        public StatementDeclarationMetaInfo this[string statementAlias]
        {
            get { return null; }
        }
    }

    class StatementDeclarationMetaInfo
    {
        /// <summary>
        /// Setters are internal, so only code in this assembly fills these records, and outside
        /// callers can only read them.
        /// </summary>
        public string Alias { get; internal set; }
        public string StatementBody { get; internal set; }
        public IList<StatementArgument> SqlArguments { get; internal set; }
        public string DbConnectionString { get; internal set; }
        public string DbConnectProviderName { get; internal set; }
        public string Remark { get; internal set; }
    }
}
