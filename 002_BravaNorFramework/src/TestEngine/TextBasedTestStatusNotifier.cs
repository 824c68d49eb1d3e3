using System;
using System.IO;

namespace BravaNor.Framework.TestEngine
{
	public abstract class TextBasedTestStatusNotifier : IDisposable, ITestCaseStatusNotify
	{
		/// <summary>
		/// The writer is readonly, so it can only be assigned during construction.
		/// </summary>
		protected readonly TextWriter writer;

		private TestRunnerBase testRunner;

		public TestRunnerBase TestRunner
		{
			get { return testRunner; }
			set { testRunner = value; }
		}
	}
}
