/*
 * A base for notifiers that write each status update as one text line to a TextWriter that the
 * subclass passes in.
 */
using System;
using System.IO;

namespace BravaNor.Framework.TestEngine
{
	public abstract class TextBasedTestStatusNotifier : IDisposable, ITestCaseStatusNotify
	{
		protected readonly TextWriter writer;

		private TestRunnerBase testRunner;

		protected TextBasedTestStatusNotifier(TextWriter writer)
		{
			this.writer = writer;
		}

		/// <summary>
		/// One line per status: the case name and the status text.
		/// </summary>
		public virtual void UpdateStatus(TestCaseStatusNotifyEventArgs arg)
		{
			// The event's runner is used first, then the runner that Run assigned; with neither,
			// the case name is empty.
			TestRunnerBase runner = arg.TestRunner ?? this.testRunner;
			string caseName = runner == null ? string.Empty : runner.CaseName;
			writer.WriteLine("{0}: {1}", caseName, arg);
		}

		public virtual void Dispose()
		{
			// Flushes the writer but does not close or dispose it.
			writer.Flush();
		}

		public TestRunnerBase TestRunner
		{
			get { return testRunner; }
			set { testRunner = value; }
		}
	}
}
