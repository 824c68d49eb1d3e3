/*
 * Describes one database statement: its text and command type, the connection to run it on and its
 * arguments. It also finds an argument by name, clones the statement and picks how a given data
 * source executes it.
 */
using System.Collections.Generic;
using System.Data;
using BravaNor.Framework.Driver;

namespace BravaNor.Framework.DbObject
{
    public interface IStatementDeclaration
    {
        string Alias { get; set; }

        string Remark { get; set; }

        string ConnectionString { get; set; }

        string ConnectionProviderName { get; set; }

        string CommandText { get; }

        CommandType CommandType { get; }

        List<StatementArgument> ListArgument { get; set; }

        DbCommandExecuteType GetCommandExecuteType(ITestDataSource dataSource);

        StatementArgument FindArgument(string argumentName);

        IStatementDeclaration CloneStatement();
    }
}
