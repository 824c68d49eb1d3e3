using System;
using System.Collections.Generic;

namespace BravaNor.Framework.TestEngine
{
	public class TestReport
	{
		private List<UnitTestRunner> unitTestRunners = new List<UnitTestRunner>();
		private List<PerfTestRunner> perfTestRunners = new List<PerfTestRunner>();
		private DateTime startTime = DateTime.MinValue;
		private DateTime endTime = DateTime.MinValue;
		/// <summary>
		/// Unit and performance counts are kept apart, and each is split into failed, successful
		/// and uncertain.
		/// </summary>
		private int unitFailedCount = 0;
		private int unitSuccessfulCount = 0;
		private int unitUncertainCount = 0;
		private int perfFailedCount = 0;
		private int perfSuccessfulCount = 0;
		private int perfUncertainCount = 0;

		public DateTime StartTime
		{
			get { return startTime; }
			set { startTime = value; }
		}

		public DateTime EndTime
		{
			get { return endTime; }
			set { endTime = value; }
		}

		/// <summary>
		/// When either time is still DateTime.MinValue the result is meaningless; for example, a
		/// start of 10:00 and an end of 10:05 gives 00:05:00.
		/// </summary>
		public TimeSpan Duration
		{
			get
			{
				TimeSpan duration = this.EndTime.Subtract(this.StartTime);
				return duration;
			}
		}

		public int Unit_FailedCount
		{
			get { return unitFailedCount; }
			set { unitFailedCount = value; }
		}

		public int Unit_SuccessfulCount
		{
			get { return unitSuccessfulCount; }
			set { unitSuccessfulCount = value; }
		}

		public int Unit_UncertainCount
		{
			get { return unitUncertainCount; }
			set { unitUncertainCount = value; }
		}

		public int Perf_FailedCount
		{
			get { return perfFailedCount; }
			set { perfFailedCount = value; }
		}

		public int Perf_SuccessfulCount
		{
			get { return perfSuccessfulCount; }
			set { perfSuccessfulCount = value; }
		}

		public int Perf_UncertainCount
		{
			get { return perfUncertainCount; }
			set { perfUncertainCount = value; }
		}

		/// <summary>
		/// Starts a run: clears the counters and notes the start time.
		/// </summary>
		public void BeginReport()
		{
			throw new NotImplementedException("issue 5");
		}

		/// <summary>
		/// Counts the outcome of one finished case (called on the worker thread).
		/// </summary>
		public void EndTestCase(TestRunnerBase testRunner)
		{
			throw new NotImplementedException("issue 5");
		}

		public void EndReport()
		{
			throw new NotImplementedException("issue 5");
		}

		public CaseTestState GetUnitTestsOverallTestState()
		{
			throw new NotImplementedException("issue 5");
		}

		public CaseTestState GetPerfTestsOverallTestState()
		{
			throw new NotImplementedException("issue 5");
		}
	}
}
