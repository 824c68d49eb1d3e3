using System;
using System.Collections.Generic;
using BravaNor.Framework.DbObject;
using BravaNor.Framework.Driver;
using BravaNor.Framework.TestEngine;

namespace BravaNor.Framework.Common
{
    /// <summary>
    /// Rules about statement declarations that depend on the data source of their connection.
    /// </summary>
    public static class StatementDeclarationExt
    {
        /// <summary>
        /// The argument name as the connection's data source binds it, e.g. ":id" gives "id" for
        /// Oracle.
        /// </summary>
        public static string NormalizeArgumentName(string providerName, string connectionString, string argumentName)
        {
            ITestDataSource dataSource = RuntimeInfo.GetInstance().TestDataSourceFactory.CreateTestDataSource(providerName, connectionString);
            return dataSource.NormalizeArgumentName(argumentName);
        }

        /// <summary>
        /// A statement that yields a result set (an anonymous output, or a SQL result argument of a
        /// recordset type) is read with ExecuteReader; a SQL result argument of a scalar type with
        /// ExecuteScalar; anything else (procedures whose outputs come back in parameters, updates)
        /// with ExecuteNoQuery.
        /// </summary>
        public static DbCommandExecuteType DetermineDbCmdExecuteType(ITestDataSource dataSource, List<StatementArgument> listArgument)
        {
            bool hasScalarResult = false;
            if (listArgument != null)
            {
                foreach (StatementArgument arg in listArgument)
                {
                    if (arg.Direction == ArgumentDirection.AnonymousOutput)
                        return DbCommandExecuteType.ExecuteReader;
                    if (arg.IsSqlStmtResultArg)
                    {
                        if (dataSource.IsRecordsetTypeArgument(arg.TypeStr))
                            return DbCommandExecuteType.ExecuteReader;
                        hasScalarResult = true;
                    }
                }
            }
            return hasScalarResult ? DbCommandExecuteType.ExecuteScalar : DbCommandExecuteType.ExecuteNoQuery;
        }

        /// <summary>
        /// True when the declaration carries the alias, ignoring case and surrounding spaces.
        /// </summary>
        public static bool FindByAlias(this IStatementDeclaration statement, string alias)
        {
            if (statement == null || statement.Alias == null || alias == null)
                return false;
            return string.Equals(statement.Alias.Trim(), alias.Trim(), StringComparison.OrdinalIgnoreCase);
        }
    }
}
