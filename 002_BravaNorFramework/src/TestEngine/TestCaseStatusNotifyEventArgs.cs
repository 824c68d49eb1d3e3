using System;

namespace BravaNor.Framework.TestEngine
{
	public class TestCaseStatusNotifyEventArgs : EventArgs
	{
		private string errorMessage = null;
		/// <summary>
		/// Phase starts as NotYet until the runner reports progress.
		/// </summary>
		private CaseRunPhase testPhase = CaseRunPhase.NotYet;
		private TestRunnerBase testRunner = null;

		public string ErrorMessage
		{
			get { return errorMessage; }
			set { errorMessage = value; }
		}

		public CaseRunPhase TestPhase
		{
			get { return testPhase; }
			set { testPhase = value; }
		}

		public TestRunnerBase TestRunner
		{
			get { return testRunner; }
			set { testRunner = value; }
		}

		/// <summary>
		/// The phase, and the error message when there is one, e.g. "Assertion" or
		/// "AfterTestOver - Failed: ...".
		/// </summary>
		public override string ToString()
		{
			if (string.IsNullOrEmpty(errorMessage))
				return testPhase.ToString();
			return testPhase.ToString() + " - " + errorMessage;
		}
	}
}
