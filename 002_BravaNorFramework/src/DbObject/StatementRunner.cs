/*
 * Executes one statement declaration against its data source and collects what it returns. The
 * constructor sorts the declared arguments into call inputs, statement result sets, output cursors
 * and output values. Run then takes the connection and transaction from the TransactionController,
 * assigns input values, and executes once, or once per row of a pump source. Execute picks reader,
 * scalar or non-query execution, and every result passes through SaveRecordset or SaveScalar into
 * one StmtExecutionResult, stored through the storage factory when there is one. ExecutionResult
 * and TryGetAssertionResultset have nothing to give until Run has been called.
 */
namespace BravaNor.Framework.DbObject
{
    using System;
    using System.Data.Common;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Xml.Linq;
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
        /// Supplies connections and transactions; Run asks it for both by connection string.
        /// </summary>
        TransactionController transactionController;
        ResultsetSection resultsetSection;
        IStatementDeclaration statementDeclaration;
        /// <summary>
        /// Input and InputOutput arguments whose parameter values are set before each execution.
        /// </summary>
        List<StatementArgument> listCallArgument;
        /// <summary>
        /// Result sets returned through the command's reader are matched to these in order; the
        /// first also receives the value of scalar execution.
        /// </summary>
        List<StatementArgument> listSqlStmtResultArgument;
        /// <summary>
        /// Non-input arguments whose type the data source treats as a recordset, read from their
        /// parameters after execution.
        /// </summary>
        List<StatementArgument> listReturnResultsetArgument;
        /// <summary>
        /// The remaining non-input arguments, read back from their parameters as scalars.
        /// </summary>
        List<StatementArgument> listReturnValueArgument;
        /// <summary>
        /// Replaced by each Run; null before the first one.
        /// </summary>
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
            this.transactionController = transactionController;
            this.statementDeclaration = statementDeclaration;
            this.resultsetSection = resultsetSection;
            this.storageFactory = storageFactory;
            this.pumpSourceResult = pumpSourceResult;
            // The data source created here is used for parameter naming, value assignment,
            // recordset type checks and type codes throughout the run.
            this.TestDataSource = RuntimeInfo.GetInstance().TestDataSourceFactory.CreateTestDataSource(
                statementDeclaration.ConnectionProviderName, statementDeclaration.ConnectionString);

            listCallArgument = new List<StatementArgument>();
            listSqlStmtResultArgument = new List<StatementArgument>();
            listReturnResultsetArgument = new List<StatementArgument>();
            listReturnValueArgument = new List<StatementArgument>();
            // A null argument list is treated as empty.
            foreach (StatementArgument arg in statementDeclaration.ListArgument ?? new List<StatementArgument>())
            {
                // ClientSide arguments never reach the command.
                if (arg.Direction == ArgumentDirection.ClientSide)
                    continue;
                // Anonymous outputs and arguments flagged IsSqlStmtResultArg go only to the
                // statement result list, even when their direction would also make them inputs.
                if (arg.Direction == ArgumentDirection.AnonymousOutput || arg.IsSqlStmtResultArg)
                {
                    listSqlStmtResultArgument.Add(arg);
                    continue;
                }
                // An InputOutput argument ends up in the call list and in one of the return lists;
                // any other non-Input direction goes only to a return list.
                if (arg.Direction == ArgumentDirection.Input || arg.Direction == ArgumentDirection.InputOutput)
                    listCallArgument.Add(arg);
                if (arg.Direction != ArgumentDirection.Input)
                {
                    // The type string decides whether the output is read as rows or as a single
                    // value.
                    if (TestDataSource.IsRecordsetTypeArgument(arg.TypeStr))
                        listReturnResultsetArgument.Add(arg);
                    else
                        listReturnValueArgument.Add(arg);
                }
            }
        }

        /// <summary>
        /// Runs the statement (once per pump source row when there is one) and fills
        /// ExecutionResult.
        /// </summary>
        public void Run(ITestCaseStatusNotify statusNotifier)
        {
            // A fresh result on each call, so timings and results of an earlier Run are dropped.
            executionResult = new StmtExecutionResult();
            // Without a section the result is never marked as the target.
            executionResult.IsTargetResultset = resultsetSection != null && resultsetSection.IsTargetResultset;

            string connString = statementDeclaration.ConnectionString;
            // The connection belongs to the controller and is not disposed here; only the command
            // is.
            DbConnection conn = transactionController.GetConnection(TestDataSource, connString);
            using (DbCommand cmd = TestDataSource.PrepareCommand(statementDeclaration))
            {
                cmd.Connection = conn;
                // Null when the controller has no transaction for this connection string; the
                // check below relies on that.
                cmd.Transaction = transactionController.GetTransaction(connString);
                // Lets the data source rewrite the command text after PrepareCommand has built the
                // command.
                TestDataSource.UpdateCommandText(cmd, statementDeclaration.CommandText);
                // A PostgreSQL refcursor lives only inside a transaction: outside a sandbox the
                // statement gets its own, committed once the cursors are fetched.
                DbTransaction cursorTransaction = null;
                if (cmd.Transaction == null && TestDataSource is PostgresqlTestPlugin && listReturnResultsetArgument.Count > 0)
                {
                    cursorTransaction = conn.BeginTransaction();
                    cmd.Transaction = cursorTransaction;
                }

                // With no pump source, or a scalar one, the statement runs once. A looked-up
                // argument then gets the scalar, or DBNull when there is no pump source.
                if (pumpSourceResult == null || pumpSourceResult.ResultsetIsScalar)
                {
                    // The cast requires a scalar pump result to be stored as a string.
                    string lookupValue = pumpSourceResult == null ? null : (string)pumpSourceResult.ResultsetData;
                    AssignInputValues(cmd, delegate(StatementArgument arg) { return lookupValue; });
                    Execute(cmd);
                }
                else
                {
                    // A data pump: the destination runs once per row of the source result set,
                    // a looked-up argument taking the value of the row's field it names.
                    foreach (XElement row in (IEnumerable<XElement>)pumpSourceResult.ResultsetData)
                    {
                        XElement current = row;
                        AssignInputValues(cmd, delegate(StatementArgument arg)
                        {
                            // Example: a ValueFieldInLookupStatement of " orderId " reads the
                            // row's ORDERID child; a row without that child sends DBNull.
                            XElement field = current.Element((arg.ValueFieldInLookupStatement ?? string.Empty).Trim().ToUpper());
                            return field == null ? null : field.Value;
                        });
                        // The same command and parameters are reused for every row; only their
                        // values change, and AddResult keeps each argument's result from the last
                        // row.
                        Execute(cmd);
                    }
                }
                // Only the transaction Run opened itself is committed; one from the controller is
                // left to the controller.
                if (cursorTransaction != null)
                    cursorTransaction.Commit();
            }
        }

        private DbParameter FindParameter(DbCommand cmd, string argumentName)
        {
            // The argument name is put into the data source's parameter form first, then compared
            // ignoring case; null when the command has no such parameter.
            string paramName = TestDataSource.NormalizeArgumentName(argumentName);
            foreach (DbParameter param in cmd.Parameters)
            {
                if (string.Equals(param.ParameterName, paramName, StringComparison.OrdinalIgnoreCase))
                    return param;
            }
            return null;
        }

        private void AssignInputValues(DbCommand cmd, Func<StatementArgument, string> lookUp)
        {
            foreach (StatementArgument arg in listCallArgument)
            {
                DbParameter param = FindParameter(cmd, arg.Name);
                // An argument without a matching parameter is skipped without error.
                if (param == null)
                    continue;
                // Looked-up arguments take their value from the delegate, the others their
                // declared Value; null in either case becomes DBNull.
                string value = arg.ValueNeedLookUp ? lookUp(arg) : arg.Value;
                if (value == null)
                    param.Value = DBNull.Value;
                else
                    TestDataSource.AssignParameterValue(param, value, arg.DataTimeFormat);
            }
        }

        private void Execute(DbCommand cmd)
        {
            // This stopwatch times the execute call; row fetching is timed separately.
            Stopwatch watch = Stopwatch.StartNew();
            switch (statementDeclaration.GetCommandExecuteType(TestDataSource))
            {
                case DbCommandExecuteType.ExecuteReader:
                    using (DbDataReader reader = cmd.ExecuteReader())
                    {
                        // ExecuteMilliseconds covers only the call that opens the reader; reading
                        // rows adds to FetchDataMilliseconds inside SaveRecordset.
                        executionResult.ExecuteMilliseconds += watch.Elapsed.TotalMilliseconds;
                        int index = 0;
                        do
                        {
                            // The result sets come in the order of the declaration's result arguments.
                            StatementArgument arg = index < listSqlStmtResultArgument.Count ? listSqlStmtResultArgument[index] : null;
                            // Result sets with no columns neither use up a result argument nor get
                            // saved.
                            if (reader.FieldCount > 0)
                            {
                                // Result sets beyond the declared result arguments advance the
                                // index but are not read.
                                if (arg != null)
                                    SaveRecordset(arg, reader);
                                index++;
                            }
                        } while (reader.NextResult());
                    }
                    break;
                case DbCommandExecuteType.ExecuteScalar:
                    // Read as the first field of the first row, so the field's type is known.
                    using (DbDataReader reader = cmd.ExecuteReader())
                    {
                        executionResult.ExecuteMilliseconds += watch.Elapsed.TotalMilliseconds;
                        watch = Stopwatch.StartNew();
                        object value = null;
                        // An empty reader leaves the value null and the type -1.
                        int valueType = -1;
                        if (reader.Read())
                        {
                            value = reader.GetValue(0);
                            valueType = TestDataSource.FieldPersistenceService.GetSpecificDbType(reader, 0);
                        }
                        // The value goes to the first statement result argument; with none, it is
                        // read but not saved.
                        StatementArgument arg = listSqlStmtResultArgument.Count > 0 ? listSqlStmtResultArgument[0] : null;
                        if (arg != null)
                            SaveScalar(arg, new DbCmdScalarResult(value, valueType));
                        executionResult.FetchDataMilliseconds += watch.Elapsed.TotalMilliseconds;
                    }
                    break;
                default:
                    // The affected row count is not kept.
                    cmd.ExecuteNonQuery();
                    executionResult.ExecuteMilliseconds += watch.Elapsed.TotalMilliseconds;
                    break;
            }
            // Runs after every execution mode, so output parameters are read even after a reader;
            // the using blocks above have closed any reader by this point.
            CollectOutputParameters(cmd);
        }

        /// <summary>
        /// The procedure's output parameters: values become scalars, cursors are read as result sets
        /// (a PostgreSQL refcursor gives its name, fetched on the same connection).
        /// </summary>
        private void CollectOutputParameters(DbCommand cmd)
        {
            foreach (StatementArgument arg in listReturnResultsetArgument)
            {
                DbParameter param = FindParameter(cmd, arg.Name);
                // A null or DBNull cursor parameter gives no result for that argument.
                if (param == null || param.Value == null || param.Value is DBNull)
                    continue;
                if (param.Value is DbDataReader)
                {
                    // A reader returned in the parameter value is read directly and disposed after
                    // saving.
                    using (DbDataReader reader = (DbDataReader)param.Value)
                        SaveRecordset(arg, reader);
                }
                else if (TestDataSource is PostgresqlTestPlugin)
                {
                    using (DbDataReader reader = PostgresqlTestPlugin.FetchRefcursor(cmd, param))
                        SaveRecordset(arg, reader);
                }
            }
            foreach (StatementArgument arg in listReturnValueArgument)
            {
                DbParameter param = FindParameter(cmd, arg.Name);
                if (param == null)
                    continue;
                // Every value argument with a parameter yields a scalar result, even when the
                // value is null or DBNull.
                SaveScalar(arg, new DbCmdScalarResult(param.Value, TestDataSource.FieldPersistenceService.GetSpecificDbType(param)));
            }
        }

        private void SaveRecordset(StatementArgument arg, DbDataReader reader)
        {
            // Times reading the rows, and storing them too when a storage is used.
            Stopwatch watch = Stopwatch.StartNew();
            RecordsetExecutionResult result = new RecordsetExecutionResult(arg);
            if (storageFactory == null)
            {
                // A performance run: the rows are fetched for the timing, nothing is stored.
                while (reader.Read())
                {
                }
            }
            else
            {
                // A new storage per result set: it is initialized with the reader before the first
                // row, given each row, then terminated.
                IRecordsetStorage storage = storageFactory.NewRcdSetStorage(resultsetSection, TestDataSource);
                storage.Initialize(reader);
                while (reader.Read())
                    storage.SaveRecord(reader);
                storage.Terminate();
                result.Storage = storage;
                // The cast requires the storage to keep its rows as a List<XElement>.
                result.XElmtRecords = (List<XElement>)storage.RecordsetContainer;
                result.OutputFieldNameList = storage.GetOutputFieldNameList();
                result.OutputFieldMetaDataQueue = storage.GetOutputFieldMetaDataQueue();
            }
            result.FetchDataMilliseconds = watch.Elapsed.TotalMilliseconds;
            // Added to the run total, so several result sets or pump rows add up, even though
            // AddResult keeps only the last result per argument.
            executionResult.FetchDataMilliseconds += result.FetchDataMilliseconds;
            AddResult(executionResult.ListRecordsetExecutionResult, result, arg);
        }

        private void SaveScalar(StatementArgument arg, DbCmdScalarResult scalarResult)
        {
            ScalarExecutionResult result = new ScalarExecutionResult(arg);
            // Without a storage factory the result keeps only its argument, and its null Storage
            // makes TryGetAssertionResultset skip it.
            if (storageFactory != null)
            {
                IScalarStorage storage = storageFactory.NewScalarStorage(resultsetSection, TestDataSource);
                storage.Initialize();
                storage.Save(scalarResult);
                storage.Terminate();
                result.Storage = storage;
                result.ScalarValue = storage.ScalarText;
                result.ScalarValueXElement = storage.ScalarValueXElement;
                result.OutputFieldNameList = storage.GetOutputFieldNameList();
                result.OutputFieldMetaDataQueue = storage.GetOutputFieldMetaDataQueue();
            }
            AddResult(executionResult.ListScalarExecutionResult, result, arg);
        }

        /// <summary>
        /// One result per argument: a statement run once per pump row keeps the last row's.
        /// </summary>
        private static void AddResult<T>(List<T> list, T result, StatementArgument arg)
        {
            // Matches by argument reference, not by name; T must be one of the two result types,
            // or the cast below fails.
            int index = list.FindIndex(delegate(T item)
            {
                StatementArgument itemArg = item is RecordsetExecutionResult ? (item as RecordsetExecutionResult).Argument : (item as ScalarExecutionResult).Argument;
                return itemArg == arg;
            });
            // Example: pump rows 1 to 3 each save a result for the same cursor argument, and the
            // list ends with one entry, the one from row 3.
            if (index < 0)
                list.Add(result);
            else
                list[index] = result;
        }

        private bool IsOutputArgument(StatementArgument arg)
        {
            // Without an output setting or an OutputArgument every argument counts, so the first
            // stored result is picked.
            string outputArgument = resultsetSection == null || resultsetSection.OutputSetting == null ? null : resultsetSection.OutputSetting.OutputArgument;
            if (string.IsNullOrEmpty(outputArgument))
                return true;
            // Both names are trimmed and put into the data source's parameter form, then compared
            // ignoring case.
            return string.Equals(TestDataSource.NormalizeArgumentName(arg.Name.Trim()), TestDataSource.NormalizeArgumentName(outputArgument.Trim()), StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// The result named by the output setting's OutputArgument (without one, the first result):
        /// a recordset (its rows) or a scalar (its text); index = its position in
        /// ListRecordsetExecutionResult or ListScalarExecutionResult.
        /// </summary>
        public bool TryGetAssertionResultset(out object resultset,
                                             out List<string> fieldNames,
                                             out List<FieldMetaData> fieldsMetaData,
                                             out bool isRecordset,
                                             out int index)
        {
            resultset = null;
            fieldNames = null;
            fieldsMetaData = null;
            isRecordset = false;
            index = -1;
            // False until Run has been called.
            if (executionResult == null)
                return false;
            // Recordsets are searched before scalars, so a matching recordset wins over a matching
            // scalar.
            for (int i = 0; i < executionResult.ListRecordsetExecutionResult.Count; i++)
            {
                RecordsetExecutionResult rs = executionResult.ListRecordsetExecutionResult[i];
                // Only stored recordsets qualify; in a run without a storage factory XElmtRecords
                // is null and none is found.
                if (rs.XElmtRecords != null && IsOutputArgument(rs.Argument))
                {
                    resultset = rs.XElmtRecords;
                    fieldNames = rs.OutputFieldNameList;
                    fieldsMetaData = rs.OutputFieldMetaDataQueue;
                    isRecordset = true;
                    index = i;
                    return true;
                }
            }
            for (int i = 0; i < executionResult.ListScalarExecutionResult.Count; i++)
            {
                ScalarExecutionResult scalar = executionResult.ListScalarExecutionResult[i];
                if (scalar.Storage != null && IsOutputArgument(scalar.Argument))
                {
                    // The scalar is returned as its stored text, and isRecordset stays false.
                    resultset = scalar.ScalarValue;
                    fieldNames = scalar.OutputFieldNameList;
                    fieldsMetaData = scalar.OutputFieldMetaDataQueue;
                    index = i;
                    return true;
                }
            }
            // No stored result matched the output argument.
            return false;
        }
        /// <summary>
        /// Sql语句（存储过程）的执行结果
        /// </summary>
        public StmtExecutionResult ExecutionResult
        {
            get
            {
                return executionResult;
            }
        }
    }
}
