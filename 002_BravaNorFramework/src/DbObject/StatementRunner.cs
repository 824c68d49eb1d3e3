namespace BravaNor.Framework.DbObject
{
    using System.Data.Common;
    using System.Collections.Generic;
    using BravaNor.Framework.CaseFile;
    using BravaNor.Framework.Driver;
    using BravaNor.Framework.Storage;

    // 执行一个SQL语句或一个存储过程
    public class StatementRunner
    {
        /// <summary>
        /// 测试环境
        /// </summary>
        public ITestDataSource TestDataSource { get; private set; }
        /// <summary>
        /// Holds the runner's state for one statement; the argument lists split the declaration's
        /// arguments by role.
        /// </summary>
        TransactionController transactionController;
        ResultsetSection resultsetSection;
        IStatementDeclaration statementDeclaration;
        List<StatementArgument> listCallArgument;
        /// <summary>
        /// Arguments that return a result set from a plain SQL statement; kept apart from procedure
        /// output cursors.
        /// </summary>
        List<StatementArgument> listSqlStmtResultArgument;
        List<StatementArgument> listReturnResultsetArgument;
        List<StatementArgument> listReturnValueArgument;
        StmtExecutionResult executionResult;
        IStorageFactory storageFactory;
        PumpSourceResult pumpSourceResult;
        /// <summary>
        /// Sql语句（存储过程）的执行结果
        /// </summary>
        public StmtExecutionResult ExecutionResult
        {
            get
            {
                // Null until the statement has been run.
                return executionResult;
            }
        }
    }
}
