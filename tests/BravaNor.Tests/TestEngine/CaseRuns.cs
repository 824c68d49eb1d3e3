using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BravaNor.Framework.CaseFile.Parser;
using BravaNor.Framework.TestEngine;
using Xunit;

namespace BravaNor.Tests.TestEngine
{
    /// <summary>
    /// The case-run tests share RuntimeInfo (edition, Interrupted), so they run alone.
    /// </summary>
    [CollectionDefinition("CaseRuns", DisableParallelization = true)]
    public class CaseRunsCollection
    {
    }

    /// <summary>
    /// Collects the status updates of a run, as the GUI's notifier receives them.
    /// </summary>
    internal class StatusCollector : ITestCaseStatusNotify
    {
        public readonly List<TestCaseStatusNotifyEventArgs> Updates = new List<TestCaseStatusNotifyEventArgs>();

        public TestRunnerBase TestRunner { get; set; }

        public virtual void UpdateStatus(TestCaseStatusNotifyEventArgs arg)
        {
            Assert.Same(arg.TestRunner, TestRunner);
            Updates.Add(arg);
        }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// Loads a case file as the GUI does (CaseFileParser, CaseFileLoader) inside the evaluation
    /// period.
    /// </summary>
    internal static class CaseRuns
    {
        public const string MySqlConnection = "<dbConnection connectionName='my' providerName='MySql.Data.MySqlClient' connectionString='{0}' />";
        public const string PgConnection = "<dbConnection connectionName='pg' providerName='Npgsql' connectionString='{1}' />";

        public static CaseFileLoader Load(string content)
        {
            string dir = Path.Combine(Path.GetTempPath(), "bravanor-run-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, "cases.xml");
            File.WriteAllText(path, string.Format(content, TestDatabases.MySql, TestDatabases.PostgreSql));
            return LoadFile(path);
        }

        public static CaseFileLoader LoadFile(string path)
        {
            TestEdition.StartEvaluation();
            CaseFileParser parser = new CaseFileParser(null, path);
            Assert.True(parser.XmlIsValid, parser.ValidationError);
            return new CaseFileLoader(parser);
        }

        /// <summary>
        /// Runs every unit case, one notifier for all as in the GUI; returns the runners by name.
        /// </summary>
        public static Dictionary<string, UnitTestRunner> RunUnitCases(CaseFileLoader loader, CaseRunType runType)
        {
            StatusCollector notify = new StatusCollector();
            Dictionary<string, UnitTestRunner> runners = loader.LoadUnitCaseRunners().ToDictionary(r => r.CaseName);
            foreach (UnitTestRunner runner in runners.Values)
            {
                runner.Run(runType, notify);
                Assert.Equal(CaseRunPhase.AfterTestOver, notify.Updates.Last().TestPhase);
            }
            return runners;
        }

        public static string States(Dictionary<string, UnitTestRunner> runners)
        {
            return string.Join(" ", runners.Select(r => r.Key + "=" + r.Value.CaseExecuteResult.TestState));
        }
    }
}
