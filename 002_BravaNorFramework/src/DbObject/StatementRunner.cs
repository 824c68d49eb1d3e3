namespace BravaNor.Framework.DbObject
{
    using System;
    using System.Data.Common;
    using System.Collections.Generic;
    using BravaNor.Framework.CaseFile;
    using BravaNor.Framework.Driver;
    using BravaNor.Framework.Storage;
    using BravaNor.Framework.TestEngine;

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
        /// storageFactory null = a performance run that stores nothing; pumpSourceResult null = no
        /// pump input.
        /// </summary>
        public StatementRunner(TransactionController transactionController,
                               IStatementDeclaration statementDeclaration,
                               ResultsetSection resultsetSection,
                               IStorageFactory storageFactory,
                               PumpSourceResult pumpSourceResult)
        {
            throw new NotImplementedException("issue 5");
        }

        /// <summary>
        /// Runs the statement (once per pump source row when there is one) and fills
        /// ExecutionResult.
        /// </summary>
        public void Run(ITestCaseStatusNotify statusNotifier)
        {
            throw new NotImplementedException("issue 5");
        }

        /// <summary>
        /// The result named by the output setting's OutputArgument: a recordset (its rows) or a
        /// scalar (its text, index = its position in ListScalarExecutionResult).
        /// </summary>
        public bool TryGetAssertionResultset(out object resultset,
                                             out List<string> fieldNames,
                                             out List<FieldMetaData> fieldsMetaData,
                                             out bool isRecordset,
                                             out int index)
        {
            throw new NotImplementedException("issue 5");
        }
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
