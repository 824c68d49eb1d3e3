/*
 * Runs database test cases described in XML through the CaseRuns helpers against live MariaDB and
 * PostgreSQL servers. It checks the case states, the stored statement results, the export files,
 * the report summary, the sandbox and the stop flag. Case files are either the sample file from
 * the source tree or inline strings whose connection elements come from CaseRuns. Several tests
 * change flags of the process-wide RuntimeInfo singleton or work on the same tables, so the class
 * sits in a named collection.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using BravaNor.Framework.TestEngine;
using Npgsql;
using Xunit;

namespace BravaNor.Tests.TestEngine
{
    /// <summary>
    /// xUnit runs the test classes of one collection one after another, never at the same time.
    /// </summary>
    [Collection("CaseRuns")]
    public class CaseRunTests
    {
        /// <summary>
        /// In "same", the setup fills the table with (1,a) and (2,b), and the reference query
        /// yields (2,b) and (1,a); the sets match although the order differs. "different" has no
        /// setup and relies on the rows "same" left behind, compared against (2,c) and (1,a), so it
        /// fails. Its teardown then empties the table. The connection text carries a '{0}' that one
        /// test replaces.
        /// </summary>
        private const string MySqlItems = @"<anyDatabaseTest>
  <dbConnections>" + CaseRuns.MySqlConnection + @"</dbConnections>
  <sqlDeclarations>
    <sqlDeclaration alias='create' connectionName='my'><sql>create table if not exists run_my_items (id int, name varchar(20))</sql></sqlDeclaration>
    <sqlDeclaration alias='clear' connectionName='my'><sql>delete from run_my_items</sql></sqlDeclaration>
    <sqlDeclaration alias='insert' connectionName='my'><sql>insert into run_my_items values (@id, @name)</sql>
      <arguments><argument name='@id' direction='in' type='int' /><argument name='@name' direction='in' type='varchar' size='20' /></arguments></sqlDeclaration>
    <sqlDeclaration alias='items' connectionName='my'><sql>select id, name from run_my_items</sql>
      <arguments><argument name='RS' direction='anonymousOut' type='recordset' /></arguments></sqlDeclaration>
    <sqlDeclaration alias='expected' connectionName='my'><sql>select 2 as id, @second as name union all select 1, 'a'</sql>
      <arguments><argument name='@second' direction='in' type='varchar' size='20' /><argument name='RS' direction='anonymousOut' type='recordset' /></arguments></sqlDeclaration>
  </sqlDeclarations>
  <unitTests>
    <unitTest name='same' assertion='SetEqual'>
      <setup>
        <statement statementAlias='create' /><statement statementAlias='clear' />
        <statement statementAlias='insert'><inputArguments><argument name='@id' value='1' /><argument name='@name' value='a' /></inputArguments></statement>
        <statement statementAlias='insert'><inputArguments><argument name='@id' value='2' /><argument name='@name' value='b' /></inputArguments></statement>
      </setup>
      <targetResultset statementAlias='items' outputArgument='RS' />
      <referResultset statementAlias='expected' outputArgument='RS'><inputArguments><argument name='@second' value='b' /></inputArguments></referResultset>
    </unitTest>
    <unitTest name='different' assertion='SetEqual'>
      <targetResultset statementAlias='items' outputArgument='RS' />
      <referResultset statementAlias='expected' outputArgument='RS'><inputArguments><argument name='@second' value='c' /></inputArguments></referResultset>
      <teardown><statement statementAlias='clear' /></teardown>
    </unitTest>
  </unitTests>
  <perfTests>
    <perfTest name='timing' statementAlias='expected' outputArgument='RS'><inputArguments><argument name='@second' value='b' /></inputArguments></perfTest>
  </perfTests>
</anyDatabaseTest>";

        /// <summary>
        /// Run under a comma-decimal culture: the case file's values and the stored ones are
        /// read and written in the invariant culture, so the states are those of any locale.
        /// </summary>
        [Fact]
        public void SampleRunsWithTheRightStatesResultFilesAndReport()
        {
            CultureInfo culture = CultureInfo.CurrentCulture;
            // nb-NO writes decimals with a comma, so a value parsed or printed in the current
            // culture would differ from its invariant form.
            CultureInfo.CurrentCulture = new CultureInfo("nb-NO");
            try
            {
                RunSample();
            }
            finally
            {
                // Put back in finally so later tests keep their culture even when an assertion
                // fails.
                CultureInfo.CurrentCulture = culture;
            }
        }

        private static void RunSample()
        {
            string dir = System.AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the test output directory until it finds a directory holding
            // samples/SampleCases.xml. Past the root, GetDirectoryName returns null and
            // Path.Combine throws.
            while (!File.Exists(Path.Combine(dir, "samples", "SampleCases.xml")))
                dir = Path.GetDirectoryName(dir);
            CaseFileLoader loader = CaseRuns.LoadFile(Path.Combine(dir, "samples", "SampleCases.xml"));
            var report = new TestReport();
            report.BeginReport();
            // ExportedRun runs each unit case and writes its result sets to export files, which
            // the assertions below open.
            Dictionary<string, UnitTestRunner> runners = CaseRuns.RunUnitCases(loader, CaseRunType.ExportedRun);
            PerfTestRunner perf = loader.LoadPerfCaseRunners().Single();
            // The single performance case is run on its own and only reported alongside the unit
            // cases.
            perf.Run(CaseRunType.Normal, new StatusCollector());
            foreach (TestRunnerBase runner in runners.Values.Cast<TestRunnerBase>().Concat(new[] { perf }))
                report.EndTestCase(runner);
            report.EndReport();

            // States are listed in case order as name=state pairs. The summary line below counts
            // them: three Successful, two Failed, one NotRunYet and none Uncertain.
            Assert.Equal("OrdersOfAliceSameOnBothServers=Successful AliceHasTwoOrders=Successful BobTotalIsNotAlices=NotRunYet "
                + "AliceOrdersAreNotBobs=Failed BobTotalUpToTen=Successful AliceTotalUpToTen=Failed", CaseRuns.States(runners));
            Assert.Equal(CaseTestState.Successful, perf.CaseExecuteResult.TestState);
            Assert.True(File.Exists(runners["AliceTotalUpToTen"].CaseExecuteResult.TargetRsltsetExportFile));
            // The reference side of a failed case is exported too, and its stored data is the
            // interval text (0,10].
            Assert.Contains("<resultsetData>(0,10]</resultsetData>", File.ReadAllText(runners["AliceTotalUpToTen"].CaseExecuteResult.ReferRsltsetExportFile));
            // A single failed case makes the overall unit state Failed.
            Assert.Equal(CaseTestState.Failed, report.GetUnitTestsOverallTestState());
            Assert.StartsWith("Unit tests: 3 successful, 2 failed, 0 uncertain, 1 not run.", report.ToString());
        }

        [Fact]
        public void MariaDbCasePassesAndFailsAndIsExportedWithoutRerun()
        {
            CaseFileLoader loader = CaseRuns.Load(MySqlItems);
            Dictionary<string, UnitTestRunner> runners = CaseRuns.RunUnitCases(loader, CaseRunType.Normal);

            Assert.Equal("same=Successful different=Failed", CaseRuns.States(runners));
            CaseTestResult result = runners["same"].CaseExecuteResult;
            // A Normal run compares the sets but writes no export files.
            Assert.False(result.ExportedFlag);
            // There are two statement results, target and reference, and the target's first
            // recordset holds both table rows.
            Assert.Equal(2, result.ListStatementResult.Count);
            Assert.Equal(2, result.ListStatementResult[0].ListRecordsetExecutionResult[0].XElmtRecords.Count);

            // Export only: the last run's results are written, nothing runs again.
            var before = result.ListStatementResult[0];
            // OnlyExport writes out the results already kept. The Same check below shows that the
            // result object was not replaced by a new run.
            runners["same"].Run(CaseRunType.OnlyExport, new StatusCollector());
            Assert.Same(before, result.ListStatementResult[0]);
            Assert.True(result.ExportedFlag);
            // Column names are stored upper-case as element names, here NAME.
            Assert.Contains("<NAME>b</NAME>", File.ReadAllText(result.TargetRsltsetExportFile));
            // Export files go to a folder below the temp directory, and the target and reference
            // sides get separate files.
            Assert.StartsWith(Path.Combine(Path.GetTempPath(), "BravaNor", "Export"), result.ReferRsltsetExportFile);
            Assert.NotEqual(result.TargetRsltsetExportFile, result.ReferRsltsetExportFile);

            // A fresh run starts unexported.
            runners["same"].Run(CaseRunType.Normal, new StatusCollector());
            // The next run clears the flag and replaces the statement results instead of appending
            // to them, so the count stays at two.
            Assert.False(result.ExportedFlag);
            Assert.Equal(2, result.ListStatementResult.Count);
        }

        /// <summary>
        /// A field list leaves the other fields (here ID) out, and an output name that is no XML
        /// name ("the name") is stored under a generated valid one.
        /// </summary>
        [Fact]
        public void FieldListLeavesOutTheOtherFieldsAndStoresAnInvalidOutputNameUnderAValidOne()
        {
            const string setting = "<outputSetting><field name='name' outputName='the name' /></outputSetting>";
            // The first Replace turns both self-closing target elements into ones holding the
            // field list. The second puts the same list before the input arguments of both
            // reference elements, and of the performance case, which is not run here. Both sides
            // then keep only the name column: "same" still compares {b,a} with {b,a}, and
            // "different" compares {a,b} with {c,a}.
            string content = MySqlItems.Replace("outputArgument='RS' />", "outputArgument='RS'>" + setting + "</targetResultset>")
                .Replace("outputArgument='RS'><inputArguments>", "outputArgument='RS'>" + setting + "<inputArguments>");
            Dictionary<string, UnitTestRunner> runners = CaseRuns.RunUnitCases(CaseRuns.Load(content), CaseRunType.Normal);

            Assert.Equal("same=Successful different=Failed", CaseRuns.States(runners));
            // The stored record has exactly one element, because ID was left out.
            XElement value = runners["same"].CaseExecuteResult.ListStatementResult[0].ListRecordsetExecutionResult[0].XElmtRecords[0].Elements().Single();
            // "the name" contains a space and cannot be an XML element name, so it is stored under
            // a generated name. The test checks only that this name starts with F.
            Assert.StartsWith("F", value.Name.LocalName);
        }

        [Fact]
        public void PerformanceCaseIsTimedAndStoresOnlyWhenExported()
        {
            PerfTestRunner runner = CaseRuns.Load(MySqlItems).LoadPerfCaseRunners().Single();
            var notify = new StatusCollector();

            runner.Run(CaseRunType.Normal, notify);
            Assert.Equal(CaseTestState.Successful, runner.CaseExecuteResult.TestState);
            // A positive elapsed time shows that the statement was really timed.
            Assert.True(runner.CaseExecuteResult.ListStatementResult[0].TotalMilliseconds > 0);
            // Without export, a performance run keeps only the timing and no records.
            Assert.Null(runner.CaseExecuteResult.ListStatementResult[0].ListRecordsetExecutionResult[0].XElmtRecords);

            runner.Run(CaseRunType.ExportedRun, notify);
            // The second run replaces the first run's result instead of adding to it.
            Assert.Single(runner.CaseExecuteResult.ListStatementResult);
            Assert.True(runner.CaseExecuteResult.ExportedFlag);
            // The first row of the "expected" query has id 2, which is exported as <ID>2</ID>.
            Assert.Contains("<ID>2</ID>", File.ReadAllText(runner.CaseExecuteResult.TargetRsltsetExportFile));
            // The last status update of a run reports the AfterTestOver phase.
            Assert.Equal(CaseRunPhase.AfterTestOver, notify.Updates.Last().TestPhase);
        }

        /// <summary>
        /// "pumped" writes two rows to MariaDB, parsing each day by its dateTimeFormat. Its data
        /// pump then feeds each source row into pgInsert, binding :day and :amount from the fields
        /// DAY and AMOUNT that the values name. Its target reads the rows back from PostgreSQL.
        /// "pumped" and "total" run in a sandbox; "cursor" and "binary" run outside it.
        /// </summary>
        private const string PgCases = @"<anyDatabaseTest>
  <dbConnections>" + CaseRuns.MySqlConnection + CaseRuns.PgConnection + @"</dbConnections>
  <sqlDeclarations>
    <sqlDeclaration alias='myCreate' connectionName='my'><sql>create table if not exists run_my_days (day date, amount decimal(8,2))</sql></sqlDeclaration>
    <sqlDeclaration alias='myClear' connectionName='my'><sql>delete from run_my_days</sql></sqlDeclaration>
    <sqlDeclaration alias='myInsert' connectionName='my'><sql>insert into run_my_days values (@day, @amount)</sql>
      <arguments><argument name='@day' direction='in' type='date' /><argument name='@amount' direction='in' type='decimal' /></arguments></sqlDeclaration>
    <sqlDeclaration alias='myDays' connectionName='my'><sql>select day, amount from run_my_days</sql>
      <arguments><argument name='RS' direction='anonymousOut' type='recordset' /></arguments></sqlDeclaration>
    <sqlDeclaration alias='pgInsert' connectionName='pg'><sql>insert into run_pg_days values (:day, :amount)</sql>
      <arguments><argument name=':day' direction='in' type='date' /><argument name=':amount' direction='in' type='numeric' /></arguments></sqlDeclaration>
    <sqlDeclaration alias='pgDays' connectionName='pg'><sql>select day, amount from run_pg_days where day >= :since</sql>
      <arguments><argument name=':since' direction='in' type='date' /><argument name='RS' direction='anonymousOut' type='recordset' /></arguments></sqlDeclaration>
    <sqlDeclaration alias='pgCount' connectionName='pg'><sql>select count(*) from run_pg_days</sql>
      <arguments><argument name='CNT' direction='out' type='int' /></arguments></sqlDeclaration>
    <sqlDeclaration alias='pgThree' connectionName='pg'><sql>select 3</sql>
      <arguments><argument name='CNT' direction='out' type='int' /></arguments></sqlDeclaration>
    <sqlDeclaration alias='myBinary' connectionName='my'><sql>select cast('AB' as binary(2)) as b</sql>
      <arguments><argument name='RS' direction='anonymousOut' type='recordset' /></arguments></sqlDeclaration>
    <sqlDeclaration alias='pgBinary' connectionName='pg'><sql>select '\x4142'::bytea as b</sql>
      <arguments><argument name='RS' direction='anonymousOut' type='recordset' /></arguments></sqlDeclaration>
  </sqlDeclarations>
  <procDeclarations>
    <procDeclaration alias='pgTotal' procedureName='run_pg_total' connectionName='pg'>
      <arguments><argument name='p_since' direction='in' type='date' /><argument name='p_total' direction='out' type='numeric' /></arguments></procDeclaration>
    <procDeclaration alias='pgCursor' procedureName='run_pg_cursor' connectionName='pg'>
      <arguments><argument name='p_n' direction='in' type='int' /><argument name='p_rs' direction='out' type='refcursor' /></arguments></procDeclaration>
  </procDeclarations>
  <unitTests>
    <unitTest name='pumped' assertion='SetEqual' testInSandbox='true'>
      <setup>
        <statement statementAlias='myCreate' /><statement statementAlias='myClear' />
        <statement statementAlias='myInsert'><inputArguments><argument name='@day' value='03/01/2026' dateTimeFormat='dd/MM/yyyy' /><argument name='@amount' value='1.25' /></inputArguments></statement>
        <statement statementAlias='myInsert'><inputArguments><argument name='@day' value='04/01/2026' dateTimeFormat='dd/MM/yyyy' /><argument name='@amount' value='2.50' /></inputArguments></statement>
        <dataPump>
          <pumpSourceStatement statementAlias='myDays' outputArgument='RS' />
          <pumpDestinationStatement statementAlias='pgInsert'><inputArguments>
            <argument name=':day' value='DAY' valueIsReferFieldName='true' /><argument name=':amount' value='AMOUNT' valueIsReferFieldName='true' />
          </inputArguments></pumpDestinationStatement>
        </dataPump>
      </setup>
      <targetResultset statementAlias='pgDays' outputArgument='RS'><inputArguments><argument name=':since' value='2026-01-01' dateTimeFormat='yyyy-MM-dd' /></inputArguments></targetResultset>
      <referResultset statementAlias='myDays' outputArgument='RS' />
    </unitTest>
    <unitTest name='total' assertion='DecimalElementIsEqual' testInSandbox='true'>
      <setup>
        <statement statementAlias='pgInsert'><inputArguments><argument name=':day' value='2026-02-01' /><argument name=':amount' value='4.00' /></inputArguments></statement>
      </setup>
      <targetResultset statementAlias='pgTotal' outputArgument='p_total'><inputArguments><argument name='p_since' value='2026-01-01' /></inputArguments></targetResultset>
      <referResultset statementAlias='pgCount' outputArgument='CNT' />
    </unitTest>
    <unitTest name='cursor' assertion='RecordCountIsEqual'>
      <targetResultset statementAlias='pgCursor' outputArgument='p_rs'><inputArguments><argument name='p_n' value='3' /></inputArguments></targetResultset>
      <referResultset statementAlias='pgThree' outputArgument='CNT' />
    </unitTest>
    <unitTest name='binary' assertion='SetEqual'>
      <targetResultset statementAlias='myBinary' outputArgument='RS' />
      <referResultset statementAlias='pgBinary' outputArgument='RS' />
    </unitTest>
  </unitTests>
</anyDatabaseTest>";

        /// <summary>
        /// Creates the PostgreSQL table and the two functions that PgCases calls, then empties the
        /// table so each test starts from no rows. run_pg_total returns the sum of amounts from a
        /// given day on, or 0 when there are none. run_pg_cursor opens a refcursor over the numbers
        /// 1 to p_n.
        /// </summary>
        private static void PreparePg()
        {
            using (var conn = new NpgsqlConnection(TestDatabases.PostgreSql))
            {
                conn.Open();
                // Npgsql sends the semicolon-separated statements as one batch.
                new NpgsqlCommand("create table if not exists run_pg_days (day date, amount numeric(8,2));"
                    + "create or replace function run_pg_total(p_since date, out p_total numeric) as "
                    + "'select coalesce(sum(amount), 0) from run_pg_days where day >= p_since' language sql;"
                    + "create or replace function run_pg_cursor(p_n int, out p_rs refcursor) as "
                    + "'begin open p_rs for select g from generate_series(1, p_n) g; end' language plpgsql;"
                    + "delete from run_pg_days", conn).ExecuteNonQuery();
            }
        }

        private static long PgRowCount()
        {
            using (var conn = new NpgsqlConnection(TestDatabases.PostgreSql))
            {
                conn.Open();
                // count(*) is bigint in PostgreSQL, which Npgsql returns as a long.
                return (long)new NpgsqlCommand("select count(*) from run_pg_days", conn).ExecuteScalar();
            }
        }

        [Fact]
        public void PostgreSqlCasesWithPumpInSandboxPassAndFailAndLeaveNoRows()
        {
            PreparePg();
            Dictionary<string, UnitTestRunner> runners = CaseRuns.RunUnitCases(CaseRuns.Load(PgCases), CaseRunType.Normal);

            // The pump copied both MariaDB rows (dates bound with their formats); the total 4.00
            // of the procedure's out parameter is not the row count 1; a refcursor outside a
            // sandbox is fetched in the statement's own transaction; binary values on both
            // servers are stored as the same hex.
            Assert.Equal("pumped=Successful total=Failed cursor=Successful binary=Successful", CaseRuns.States(runners));
            Assert.Contains(">4142<", runners["binary"].CaseExecuteResult.ListStatementResult[0].ListRecordsetExecutionResult[0].XElmtRecords[0].ToString());
            // The procedure's numeric out value is kept as text with its scale, "4.00".
            Assert.Equal("4.00", runners["total"].CaseExecuteResult.ListStatementResult[0].ListScalarExecutionResult[0].ScalarValue);
            // Every insert made by the sandboxed setups and by the pump was undone.
            Assert.Equal(0, PgRowCount());
        }

        [Fact]
        public void EditionWithoutSandboxLeavesTheCaseUncertainAndUnrun()
        {
            PreparePg();
            CaseFileLoader loader = CaseRuns.Load(PgCases);
            // Turned off after loading and before the run. The sandboxed cases then end Uncertain
            // without running any statement, while the other cases run as before.
            RuntimeInfo.GetInstance().SoftwareEditionOption.TestInSandboxEnabled = false;
            Dictionary<string, UnitTestRunner> runners = CaseRuns.RunUnitCases(loader, CaseRunType.Normal);

            Assert.Equal("pumped=Uncertain total=Uncertain cursor=Successful binary=Successful", CaseRuns.States(runners));
            Assert.Empty(runners["total"].CaseExecuteResult.ListStatementResult);
            // Nothing sandboxed ran, so no row reached PostgreSQL.
            Assert.Equal(0, PgRowCount());
        }

        /// <summary>
        /// Presses Stop while the case is in its setup.
        /// </summary>
        private class StoppingCollector : StatusCollector
        {
            /// <summary>
            /// Records the update first, then raises the stop flag on a Setup notification; of the
            /// two cases, only "same" has a setup.
            /// </summary>
            public override void UpdateStatus(TestCaseStatusNotifyEventArgs arg)
            {
                base.UpdateStatus(arg);
                if (arg.TestPhase == CaseRunPhase.Setup)
                    RuntimeInfo.GetInstance().Interrupted = true;
            }
        }

        [Fact]
        public void StopEndsTheRunningCaseUncertainAndLeavesTheQueuedOnesUnrun()
        {
            List<UnitTestRunner> runners = CaseRuns.Load(MySqlItems).LoadUnitCaseRunners();
            var notify = new StoppingCollector();
            var report = new TestReport();
            report.BeginReport();
            try
            {
                foreach (UnitTestRunner runner in runners)
                {
                    // Each runner is run and reported in turn. Once Interrupted is set, the
                    // following case is left unrun.
                    runner.Run(CaseRunType.Normal, notify);
                    report.EndTestCase(runner);
                }
            }
            finally
            {
                // Cleared in finally, because the flag belongs to the shared RuntimeInfo instance
                // and would stop every later run.
                RuntimeInfo.GetInstance().Interrupted = false;
            }
            report.EndReport();

            Assert.Equal(CaseTestState.Uncertain, runners[0].CaseExecuteResult.TestState);
            // The case stopped in its setup stored no statement results.
            Assert.Empty(runners[0].CaseExecuteResult.ListStatementResult);
            Assert.Equal(CaseTestState.NotRunYet, runners[1].CaseExecuteResult.TestState);
            // Even a stopped run ends with an AfterTestOver notification.
            Assert.Equal(CaseRunPhase.AfterTestOver, notify.Updates.Last().TestPhase);
            Assert.Equal(CaseTestState.Uncertain, report.GetUnitTestsOverallTestState());
            // No performance runner was reported, so the performance state stays NotRunYet.
            Assert.Equal(CaseTestState.NotRunYet, report.GetPerfTestsOverallTestState());
            Assert.StartsWith("Unit tests: 0 successful, 0 failed, 1 uncertain, 1 not run.", report.ToString());
        }

        [Fact]
        public void ConnectionErrorFailsTheCaseWithTheProviderMessage()
        {
            // Swaps the connection's '{0}' text for a connection string to port 1 with a database
            // and user named none, so opening the connection fails.
            string content = MySqlItems.Replace("'{0}'", "'Server=127.0.0.1;Port=1;Database=none;User ID=none;Password=none'");
            Dictionary<string, UnitTestRunner> runners = CaseRuns.RunUnitCases(CaseRuns.Load(content), CaseRunType.ExportedRun);

            CaseTestResult result = runners["different"].CaseExecuteResult;
            // A connection error fails the case instead of leaving it Uncertain, and the
            // provider's message is kept.
            Assert.Equal(CaseTestState.Failed, result.TestState);
            Assert.False(string.IsNullOrEmpty(result.ErrorMessage));
            // An ExportedRun writes no export for a case whose statements failed.
            Assert.False(result.ExportedFlag);
        }
    }
}
