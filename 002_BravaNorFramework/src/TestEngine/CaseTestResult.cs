/*
 * Gathers the outcome of one test case: its state, the assertion type, error and hint texts, one
 * StmtExecutionResult per statement run, and the export file names. Runners call ResetForRun
 * before each run, add statement results as statements finish, then set the state and export
 * fields. ToString renders all of it as the detail text.
 */
using System.Collections.Generic;
using System.Text;

using BravaNor.Framework.Assertion;
using BravaNor.Framework.DbObject;

namespace BravaNor.Framework.TestEngine
{
	/// <summary>
	/// Result of one test case; its state starts as NotRunYet until a run sets it.
	/// </summary>
	public class CaseTestResult
	{
		/// <summary>
		/// TestReport counts only Failed, Successful and Uncertain; a case still in this state is
		/// listed as not run.
		/// </summary>
		private CaseTestState testState = CaseTestState.NotRunYet;
		/// <summary>
		/// The getter exposes this list itself, so runners add to it directly; UnitTestRunner adds
		/// the target result first, then the refer result.
		/// </summary>
		private List<StmtExecutionResult> listStatementResult = new List<StmtExecutionResult>();
		/// <summary>
		/// UnitTestRunner.RunCase replaces this with the case's assertion; PerfTestRunner leaves
		/// the default.
		/// </summary>
		private AssertionType assertionType = AssertionType.AllThatReturnTrue;
		private string errorHint = null;
		private string errorMessage = null;
		private bool exportedFlag = false;
		/// <summary>
		/// These start empty rather than null, and ResetForRun resets them to empty.
		/// </summary>
		private string targetRsltsetExportFile = string.Empty;
		private string referRsltsetExportFile = string.Empty;

		public CaseTestState TestState
		{
			get { return testState; }
			set { testState = value; }
		}

		public List<StmtExecutionResult> ListStatementResult
		{
			get { return listStatementResult; }
		}

		public AssertionType AssertionType
		{
			get { return assertionType; }
			set { assertionType = value; }
		}

		public string ErrorMessage
		{
			get { return errorMessage; }
			set { errorMessage = value; }
		}

		/// <summary>
		/// Back to the state before a run: not run, nothing exported, no statement results.
		/// </summary>
		internal void ResetForRun()
		{
			// AssertionType is not reset; UnitTestRunner sets it right after this call.
			testState = CaseTestState.NotRunYet;
			// The list is cleared in place, so a reference to it taken earlier also sees it empty.
			listStatementResult.Clear();
			errorHint = null;
			errorMessage = null;
			exportedFlag = false;
			targetRsltsetExportFile = string.Empty;
			referRsltsetExportFile = string.Empty;
		}

		/// <summary>
		/// The detail text: state, assertion, error, each statement's timings and results, exports.
		/// </summary>
		public override string ToString()
		{
			StringBuilder text = new StringBuilder();
			text.AppendLine("State: " + testState);
			text.AppendLine("Assertion: " + assertionType);
			if (!string.IsNullOrEmpty(errorMessage))
				text.AppendLine("Error: " + errorMessage);
			if (!string.IsNullOrEmpty(errorHint))
				text.AppendLine("Hint: " + errorHint);
			foreach (StmtExecutionResult stmt in listStatementResult)
			{
				// The 0.### format prints at most three decimals, so 12.34567 ms shows as 12.346.
				text.AppendLine(string.Format("{0} statement: execute {1:0.###} ms, fetch {2:0.###} ms, total {3:0.###} ms",
					stmt.IsTargetResultset ? "Target" : "Refer", stmt.ExecuteMilliseconds, stmt.FetchDataMilliseconds, stmt.TotalMilliseconds));
				foreach (RecordsetExecutionResult rs in stmt.ListRecordsetExecutionResult)
					text.AppendLine(string.Format("  {0}: {1} records", rs.Argument.Name, rs.XElmtRecords == null ? 0 : rs.XElmtRecords.Count));
				foreach (ScalarExecutionResult scalar in stmt.ListScalarExecutionResult)
					text.AppendLine(string.Format("  {0} = {1}", scalar.Argument.Name, scalar.ScalarValue));
				if (!string.IsNullOrEmpty(stmt.ErrorMessage))
					text.AppendLine("  Error: " + stmt.ErrorMessage);
			}
			// Export lines appear only when the flag is set, and the refer line only when a refer
			// file name is present.
			if (exportedFlag)
			{
				text.AppendLine("Target exported to: " + targetRsltsetExportFile);
				if (!string.IsNullOrEmpty(referRsltsetExportFile))
					text.AppendLine("Refer exported to: " + referRsltsetExportFile);
			}
			return text.ToString();
		}

		public string ErrorHint
		{
			get { return errorHint; }
			set { errorHint = value; }
		}

		public bool ExportedFlag
		{
			get { return exportedFlag; }
			set { exportedFlag = value; }
		}

		public string TargetRsltsetExportFile
		{
			get { return targetRsltsetExportFile; }
			set { targetRsltsetExportFile = value; }
		}

		public string ReferRsltsetExportFile
		{
			get { return referRsltsetExportFile; }
			set { referRsltsetExportFile = value; }
		}
	}
}
