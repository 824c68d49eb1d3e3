using System;
using BravaNor.Framework.Storage;
using BravaNor.Framework.Assertion;
using BravaNor.Framework.CaseFile;
using BravaNor.Framework.DbObject;

namespace BravaNor.Framework.TestEngine
{
	public class UnitTestRunner : TestRunnerBase
	{
		/// <summary>
		/// These flags start as true and false, so before any run the case counts as a first run
		/// that has not been executed.
		/// </summary>
		private bool isFirstRun = true;
		private bool isExecuted = false;
		private UnitTestCase testCase;
		private StatementRunner targetStmtRunner;
		private StatementRunner referStmtRunner;
		private IStatementDeclaration targetStmtDeclaration;
		private IStatementDeclaration referStmtDeclaration;
		/// <summary>
		/// Null until a diff gets cached.
		/// </summary>
		private LastRsltRecordsetDiffCache diffCache = null;

		public UnitTestCase TestCase { get { return testCase; } }

		public UnitTestRunner(UnitTestCase testCase)
		{
			this.testCase = testCase;
			this.CaseName = testCase.TestCaseName;
			this.Tags = testCase.TagsValue ?? string.Empty;
		}

		public override void Run(CaseRunType runType, ITestCaseStatusNotify statusNotifier)
		{
			throw new NotImplementedException("issue 5");
		}

		/// <summary>
		/// An auto-property that has the same name as the matching switch in CaseRunDirective.
		/// </summary>
		public bool ForceRunBeforeExport { get; set; }

		public StatementRunner TargetStmtRunner { get { return targetStmtRunner; } }

		public StatementRunner ReferStmtRunner
		{
			get { return referStmtRunner; }
		}
	}
}
