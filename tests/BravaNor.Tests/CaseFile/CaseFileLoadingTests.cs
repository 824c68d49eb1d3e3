/*
 * Loads case files through CaseFileParser and checks what the parser exposes: connections,
 * declarations, unit and performance cases, lookups through FileNavigator, and runners built by
 * CaseFileLoader. It also checks the single report sent to an ICaseFileLoadedNotify. The inputs
 * are the shipped sample, malformed or dangling temp files, a case file whose connections sit in a
 * neighbouring file, and a file with one case more than the edition allows. Every load calls
 * TestEdition.StartEvaluation first and then parses in the parser's constructor, so the result is
 * ready as soon as it is built.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using BravaNor.Framework.CaseFile;
using BravaNor.Framework.CaseFile.Parser;
using BravaNor.Framework.DbObject;
using BravaNor.Framework.TestEngine;
using Xunit;

namespace BravaNor.Tests.CaseFile
{
    public class CaseFileLoadingTests
    {
        /// <summary>
        /// Keeps every report in arrival order, so a test can use Single() to check that one load
        /// produced exactly one report.
        /// </summary>
        private class ReportCollector : ICaseFileLoadedNotify
        {
            public readonly List<CaseFileLoadedReport> Reports = new List<CaseFileLoadedReport>();

            public void UpdateStatus(CaseFileLoadedReport summary)
            {
                Reports.Add(summary);
            }
        }

        private static string SampleFile()
        {
            // Walks up from the test's base directory until it finds a folder that holds
            // samples/SampleCases.xml. If no ancestor holds it, GetDirectoryName reaches null at
            // the root and Path.Combine throws ArgumentNullException.
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "samples", "SampleCases.xml")))
                dir = Path.GetDirectoryName(dir);
            return Path.Combine(dir, "samples", "SampleCases.xml");
        }

        private static string WriteTempFile(string fileName, string content)
        {
            // Each call gets its own GUID-named directory, so files from different tests never
            // collide, and a relative external file can be written beside the case file.
            string dir = Path.Combine(Path.GetTempPath(), "bravanor-casefile-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, fileName);
            File.WriteAllText(path, content);
            return path;
        }

        /// <summary>
        /// The "pg" Npgsql connection element reused by the inline case files below.
        /// </summary>
        private const string PgConnection =
            "<dbConnection connectionName='pg' providerName='Npgsql' connectionString='Host=127.0.0.1;Database=bravanor_test;Username=bravanor;Password=bravanor' />";

        /// <summary>
        /// StartEvaluation runs before every parse, so every load sees the same edition state,
        /// including the unit case limit used in the last test.
        /// </summary>
        private static CaseFileParser Load(string path, ReportCollector notify)
        {
            TestEdition.StartEvaluation();
            return new CaseFileParser(notify, path);
        }

        [Fact]
        public void SampleLoadsWithEveryConnectionDeclarationAndCase()
        {
            var notify = new ReportCollector();
            CaseFileParser parser = Load(SampleFile(), notify);

            // On failure, the parser's validation error is shown as the assertion message.
            Assert.True(parser.XmlIsValid, parser.ValidationError);
            // Connections come back in the order declared, with names and provider names as
            // written.
            Assert.Equal(new[] { "mariadb", "postgres" }, parser.ListDbConnCofig.Select(c => c.ConnectionName));
            Assert.Equal(new[] { "MySql.Data.MySqlClient", "Npgsql" }, parser.ListDbConnCofig.Select(c => c.ProviderName));
            // SQL and procedure declarations share this one list; the cast to ProcedureDeclaration
            // further down relies on that.
            Assert.Equal(13, parser.ListStatement.Count);

            // Declarations: names normalized per provider, directions parsed, SQL result arguments.
            IStatementDeclaration insert = parser.ListStatement.Single(s => s.Alias == "myInsertOrder");
            // Argument names come back without their provider prefix, while FindArgument below is
            // called with the prefixed forms ":customer" and "@customer".
            Assert.Equal(new[] { "id", "customer", "amount" }, insert.ListArgument.Select(a => a.Name));
            Assert.Equal(20, insert.ListArgument[1].Size);
            IStatementDeclaration count = parser.ListStatement.Single(s => s.Alias == "myOrderCount");
            Assert.Equal(ArgumentDirection.Input, count.ListArgument[0].Direction);
            Assert.Equal(ArgumentDirection.Output, count.ListArgument[1].Direction);
            // An output of a SQL declaration is marked as the statement's result argument; the
            // procedure's output further down is not.
            Assert.True(count.ListArgument[1].IsSqlStmtResultArg);
            IStatementDeclaration select = parser.ListStatement.Single(s => s.Alias == "pgOrdersOfCustomer");
            Assert.Equal("customer", select.ListArgument[0].Name);
            Assert.Equal(ArgumentDirection.AnonymousOutput, select.ListArgument[1].Direction);
            // The declaration in the parser's list holds no value, while the case's target section
            // reports "alice" for the same argument.
            Assert.Null(select.ListArgument[0].Value);
            var proc = (ProcedureDeclaration)parser.ListStatement.Single(s => s.Alias == "pgOrderTotal");
            Assert.Equal("sample_order_total", proc.CommandText);
            Assert.Equal(ArgumentDirection.Output, proc.ListArgument[1].Direction);
            Assert.False(proc.ListArgument[1].IsSqlStmtResultArg);

            // Unit cases.
            Assert.Equal(new[] { "OrdersOfAliceSameOnBothServers", "AliceHasTwoOrders", "BobTotalIsNotAlices",
                                 "AliceOrdersAreNotBobs", "BobTotalUpToTen", "AliceTotalUpToTen" },
                         parser.ListUnitTestCase.Select(c => c.TestCaseName));
            // The first case has eight setup actions, the last of them (index 7) a data pump, and
            // two teardown actions.
            UnitTestCase pumped = parser.ListUnitTestCase[0];
            Assert.Equal("SetEqual", pumped.Assertion.ToString());
            Assert.Equal(new[] { "orders", "pump" }, pumped.Tags);
            Assert.Equal(8, pumped.ListSetupAction.Count);
            Assert.Equal(SetupActionType.DataPumpAction, pumped.ListSetupAction[7].ActionType);
            Assert.Equal(2, pumped.ListTeardownAction.Count);
            ResultsetSection target = pumped.TargetResultsetSection;
            Assert.True(target.IsTargetResultset);
            Assert.Equal("pgOrdersOfCustomer", target.StatementDeclaration.Alias);
            Assert.Equal("alice", target.StatementDeclaration.FindArgument(":customer").Value);
            Assert.Equal("RS", target.OutputSetting.OutputArgument);
            // The target section exports at most 100 records and names ID and AMOUNT in that
            // order; the refer section reports long.MaxValue and outputs all fields.
            Assert.Equal(100, target.OutputSetting.ExportRecordCount);
            Assert.Equal(new[] { "ID", "AMOUNT" }, target.OutputSetting.GetFieldOutputNamePairs().Keys);
            Assert.Equal("(null)", target.OutputSetting.GetFieldNullPlaceholderPairs()["AMOUNT"]);
            ResultsetSection refer = pumped.ReferResultsetSection;
            Assert.Equal("myOrdersOfCustomer", refer.StatementDeclaration.Alias);
            Assert.Equal(long.MaxValue, refer.OutputSetting.ExportRecordCount);
            Assert.True(refer.OutputSetting.IndicateOutputAllFields);

            // The case flags read back, and a negated assertion prints with a leading "!".
            Assert.True(parser.ListUnitTestCase[1].TestInSandbox);
            Assert.Equal("RecordCountIsEqual", parser.ListUnitTestCase[1].Assertion.ToString());
            Assert.True(parser.ListUnitTestCase[2].IgnoreThis);
            Assert.Equal("!SetEqual", parser.ListUnitTestCase[2].Assertion.ToString());
            Assert.Equal(new[] { "orders", "procedure" }, parser.ListUnitTestCase[2].Tags);

            // Performance case: the case element is its own statement call.
            PerformanceTestCase perf = parser.ListPerfTestCase.Single();
            Assert.Equal("OrdersOfAliceTiming", perf.TestCaseName);
            Assert.Equal("myOrdersOfCustomer", perf.StatementDeclaration.Alias);
            Assert.Equal("alice", perf.StatementDeclaration.FindArgument("@customer").Value);
            Assert.Equal(10, perf.OutputSetting.ExportRecordCount);
            Assert.True(perf.OutputSetting.WrapStringByCDATA);
            Assert.Single(perf.ListSetupAction);

            // Inspector lookups and the report.
            Assert.NotNull(parser.FileNavigator.SelectDbConn("POSTGRES"));
            Assert.NotNull(parser.FileNavigator.SelectProcedureDeclaration("pgOrderTotal"));
            Assert.Null(parser.FileNavigator.SelectSqlDeclaration("pgOrderTotal"));
            // The report counts loaded cases out of total cases, for unit and performance cases
            // separately.
            Assert.Equal("Loaded 6 of 6 unit cases and 1 of 1 performance cases.", notify.Reports.Single().ToString());

            // One runner per case.
            var loader = new CaseFileLoader(parser);
            // The loader yields one unit runner per case, in case order.
            Assert.Equal(parser.ListUnitTestCase.Select(c => c.TestCaseName), loader.LoadUnitCaseRunners().Select(r => r.CaseName));
            Assert.Equal("timing", loader.LoadPerfCaseRunners().Single().Tags);
        }

        /// <summary>
        /// The first file is cut off after &lt;unitTests&gt;; its message part is empty, so only
        /// the invalid flag and the empty lists matter. The second refers to an undeclared alias,
        /// and the error must name it.
        /// </summary>
        [Theory]
        [InlineData("<anyDatabaseTest><unitTests>", "")]
        [InlineData("<anyDatabaseTest><dbConnections>" + PgConnection + "</dbConnections><unitTests><unitTest name='c1'>"
                    + "<targetResultset statementAlias='nowhere' /></unitTest></unitTests></anyDatabaseTest>", "nowhere")]
        public void InvalidFileIsReportedNotLoaded(string content, string messagePart)
        {
            var notify = new ReportCollector();
            CaseFileParser parser = Load(WriteTempFile("bad.xml", content), notify);

            Assert.False(parser.XmlIsValid);
            Assert.Contains(messagePart, parser.ValidationError);
            Assert.Empty(parser.ListUnitTestCase);
            Assert.Empty(parser.ListDbConnCofig);
            // For a failed load, the report's text begins with the file's path, which lies under
            // the temp directory.
            Assert.StartsWith(Path.GetTempPath().TrimEnd('/'), notify.Reports.Single().ToString());
        }

        [Fact]
        public void ConnectionsComeFromTheExternalFile()
        {
            // The external file name is taken relative to the case file's folder. conns.xml is
            // written there after the case file but before the load, so it exists when parsing
            // happens.
            string casePath = WriteTempFile("cases.xml",
                "<anyDatabaseTest><dbConnections externalConfigFile='conns.xml' /></anyDatabaseTest>");
            File.WriteAllText(Path.Combine(Path.GetDirectoryName(casePath), "conns.xml"),
                "<dbConnections>" + PgConnection + "</dbConnections>");

            CaseFileParser parser = Load(casePath, new ReportCollector());

            Assert.True(parser.XmlIsValid, parser.ValidationError);
            Assert.Equal("pg", parser.ListDbConnCofig.Single().ConnectionName);
            Assert.NotNull(parser.FileNavigator.SelectDbConn("pg"));
        }

        [Fact]
        public void MissingExternalConnectionFileIsAnError()
        {
            string casePath = WriteTempFile("cases.xml",
                "<anyDatabaseTest><dbConnections externalConfigFile='missing.xml' /></anyDatabaseTest>");

            CaseFileParser parser = Load(casePath, new ReportCollector());

            // A missing external file makes the whole case file invalid, and the error names the
            // file.
            Assert.False(parser.XmlIsValid);
            Assert.Contains("missing.xml", parser.ValidationError);
        }

        [Fact]
        public void CasesBeyondTheEditionLimitAreNotLoaded()
        {
            TestEdition.StartEvaluation();
            int max = RuntimeInfo.GetInstance().MaxUnitTestCaseCount;
            var content = new StringBuilder("<anyDatabaseTest><dbConnections>" + PgConnection + "</dbConnections>"
                + "<sqlDeclarations><sqlDeclaration alias='q' connectionName='pg'><sql>select 1</sql>"
                + "<arguments><argument name='RS' direction='anonymousOut' type='recordset' /></arguments>"
                + "</sqlDeclaration></sqlDeclarations><unitTests>");
            // The loop runs from 0 to max inclusive, which writes max + 1 cases. With max = 10,
            // eleven cases are written, ten are loaded, and the report reads "Loaded 10 of 11 unit
            // cases". The file itself stays valid.
            for (int i = 0; i <= max; i++)
                content.AppendFormat("<unitTest name='c{0}'><targetResultset statementAlias='q' outputArgument='RS' /></unitTest>", i);
            content.Append("</unitTests></anyDatabaseTest>");
            var notify = new ReportCollector();

            CaseFileParser parser = Load(WriteTempFile("many.xml", content.ToString()), notify);

            Assert.True(parser.XmlIsValid, parser.ValidationError);
            Assert.Equal(max, parser.ListUnitTestCase.Count);
            CaseFileLoadedReport report = notify.Reports.Single();
            Assert.Equal(max + 1, report.TotalUnitCaseCount);
            Assert.StartsWith(string.Format("Loaded {0} of {1} unit cases", max, max + 1), report.ToString());
        }
    }
}
