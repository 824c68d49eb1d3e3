/*
 * Runs one data pump step: it executes the pump section's source statement, then passes the result
 * to the destination statement's runner. That result is either a recordset or a single scalar
 * output argument. Both statements share the same TransactionController and storage factory, and
 * the source must run first so its result can be read.
 */
using System.Collections.Generic;
using BravaNor.Framework.CaseFile;
using BravaNor.Framework.Driver;
using BravaNor.Framework.Storage;
using BravaNor.Framework.Common;

namespace BravaNor.Framework.DbObject
{
    internal class DataPumpActionRunner
    {
        private DataPumpSection m_PumpSection;
        public DataPumpActionRunner(DataPumpSection pumpSection)
        {
            m_PumpSection = pumpSection;
        }

        /// <summary>
        /// run a statemnt of datapump operation
        /// </summary>
        /// <param name="caseName">the test case name for outputting some log containing the case name</param>
        /// <param name="transController"></param>
        /// <param name="storageFactory"></param>
        public void Run(string caseName, TransactionController transController, IStorageFactory storageFactory)
        {
            IStatementDeclaration stmt = m_PumpSection.PumpSrcResultsetSection.StatementDeclaration;
            ResultsetSection rs = m_PumpSection.PumpSrcResultsetSection;
            // No pump source is passed to the source runner; only the destination runner gets one.
            StatementRunner runner = new StatementRunner(transController, stmt, rs, storageFactory, null);
            runner.Run(null);

            object resultsetData;
            List<string> recordFields;
            List<FieldMetaData> fieldsMetaData;
            bool resultsetIsRecordset;
            int resultScalarIndex;
            // The out values describe the source's result: resultsetIsRecordset separates
            // recordset from scalar, and for a scalar, resultScalarIndex points into the runner's
            // scalar results.
            bool tryGetAssertionResultsetResult = runner.TryGetAssertionResultset(out resultsetData, out recordFields, out fieldsMetaData, out  resultsetIsRecordset, out  resultScalarIndex);
            // The step fails with BravaNorException naming the case when the source produced no
            // result for its outputArgument.
            if (!tryGetAssertionResultsetResult)
            {
                string parserMessage = "outputArgument of {0} section in Test Case {1} does not exist.";
                throw new BravaNorException(string.Format(parserMessage, "pumpSourceStatement", caseName));
            }

            PumpSourceResult pumpSourceResult = new PumpSourceResult();
            pumpSourceResult.ResultsetData = resultsetData;
            // Any result that is not a recordset is treated as a scalar.
            pumpSourceResult.ResultsetIsScalar = !resultsetIsRecordset;
            if (pumpSourceResult.ResultsetIsScalar)
            {
                // Finds which output argument produced the scalar, so the destination also
                // receives that argument's name along with the value.
                StatementArgument pumpSrcStmtOutArg = runner.ExecutionResult.ListScalarExecutionResult[resultScalarIndex].Argument;
                pumpSourceResult.ArgNameIfIsScalar = pumpSrcStmtOutArg.Name;
            }
            IStatementDeclaration pumpStmt = m_PumpSection.PumpDestResultsetSection.StatementDeclaration;
            ResultsetSection pumpRs = m_PumpSection.PumpDestResultsetSection;
            // The destination runner receives the source result as its last constructor argument
            // and runs against the pumped data.
            StatementRunner pumpRunner = new StatementRunner(transController, pumpStmt, pumpRs, storageFactory, pumpSourceResult);
            pumpRunner.Run(null);
        }
    }
}
