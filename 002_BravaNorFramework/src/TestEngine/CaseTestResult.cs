using System.Collections.Generic;

using BravaNor.Framework.Assertion;
using BravaNor.Framework.DbObject;

namespace BravaNor.Framework.TestEngine
{
	/// <summary>
	/// Result of one test case; its state starts as Uncertain until a run sets it.
	/// </summary>
	public class CaseTestResult
	{
		private CaseTestState testState = CaseTestState.Uncertain;
		private List<StmtExecutionResult> listStatementResult = new List<StmtExecutionResult>();
		private AssertionType assertionType = AssertionType.AllThatReturnTrue;
		private string errorHint = null;
		private string errorMessage = null;
		/// <summary>
		/// Starts as true even though nothing has been exported yet.
		/// </summary>
		private bool exportedFlag = true;
		/// <summary>
		/// Export file paths start as empty strings, not null.
		/// </summary>
		private string targetRsltsetExportFile = string.Empty;
		private string referRsltsetExportFile = string.Empty;

		public CaseTestState TestState
		{
			get { return testState; }
			set { testState = value; }
		}

		/// <summary>
		/// No setter, so callers add to this one list and cannot replace it.
		/// </summary>
		public List<StmtExecutionResult> ListStatementResult
		{
			get { return listStatementResult; }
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
