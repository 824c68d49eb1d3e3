/*
 * Describes a plain SQL text statement and implements IStatementDeclaration with CommandType fixed
 * to Text. It holds an alias, a remark, connection settings, the command text and the arguments.
 * FindArgument normalizes the searched name for the statement's provider and connection before
 * comparing. CloneStatement gives the caller a copy with its own argument list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BravaNor.Framework.Storage;
using BravaNor.Framework.Common;
using BravaNor.Framework.Driver;

namespace BravaNor.Framework.DbObject
{
    /// <summary>
    /// hold a sql text and its arguments
    /// </summary>
    internal class SqlDeclaration : IStatementDeclaration
    {
        /// <summary>
        /// Starts as null and must be set before FindArgument or CloneStatement is used.
        /// </summary>
        private List<StatementArgument> m_ListArgument;

        #region IStatementDeclaration members
        
        /// <summary>
        /// alias name of this statement
        /// </summary>
        public string Alias
        {
            get;
            set;
        }

        public string Remark
        {
            get;
            set;
        }

        /// <summary>
        /// connection string for connecting to db
        /// </summary>
        public string ConnectionString
        {
            get;
            set;
        }

        /// <summary>
        /// provider name for ADO.NET provider
        /// </summary>
        public string ConnectionProviderName
        {
            get;
            set;
        }

        /// <summary>
        /// sql text
        /// </summary>
        public string CommandText
        {
            get;
            set;
        }

        public CommandType CommandType
        {
            // Has no setter, so every SqlDeclaration reports CommandType.Text.
            get { return System.Data.CommandType.Text; }
        }
        
        /// <summary>
        /// list of arugments of this statement
        /// </summary>
        public List<StatementArgument> ListArgument
        {
            get { return m_ListArgument; }
            set { m_ListArgument = value; }
        }

        public StatementArgument FindArgument(string argumentName)
        {
            // The searched name is upper-cased before normalization, and each stored name is
            // upper-cased when compared, so the match ignores case. Returns null when no argument
            // matches.
            string fullArgName = argumentName.Trim().ToUpper();
            fullArgName = StatementDeclarationExt.NormalizeArgumentName(this.ConnectionProviderName, this.ConnectionString, fullArgName);
            foreach (StatementArgument arg in m_ListArgument)
            {
                if (arg.Name.ToUpper() == fullArgName)
                    return arg;
            }
            return null;
        }

        public DbCommandExecuteType GetCommandExecuteType(ITestDataSource dataSource)
        {
           // The execution type is derived from the data source together with this statement's
           // arguments.
           return  StatementDeclarationExt.DetermineDbCmdExecuteType(dataSource, this.ListArgument);
        }

        #endregion

        public override string ToString()
        {
            return "<" + Alias + ">" + CommandText;
        }

        /// <summary>
        /// Copies the plain properties and builds a new list from each argument's CloneArgument
        /// result. The clone therefore has its own list, so adding or removing arguments there does
        /// not touch this statement.
        /// </summary>
        public IStatementDeclaration CloneStatement()
        {
            SqlDeclaration newState = new SqlDeclaration();
            newState.Alias = this.Alias;
            newState.CommandText = this.CommandText;
            newState.ConnectionProviderName = this.ConnectionProviderName;
            newState.ConnectionString = this.ConnectionString;
            newState.Remark = this.Remark;
            List<StatementArgument> newStateArguments = new List<StatementArgument>();
            StatementArgument newArg;
            foreach (StatementArgument arg in this.ListArgument)
            {
                newArg = arg.CloneArgument();
                newStateArguments.Add(newArg);
            }
            newState.ListArgument = newStateArguments;
            return newState;
        }
    }
}
