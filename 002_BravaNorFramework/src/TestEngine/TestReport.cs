/*
 * Tallies a batch run. BeginReport clears the report and stamps the start time. EndTestCase is
 * called once per finished case to keep its runner and count its state by case kind. EndReport
 * stamps the end time, and ToString and the overall-state methods read the totals. Recording and
 * listing lock this object so that they do not interleave.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace BravaNor.Framework.TestEngine
{
	public class TestReport
	{
		private List<UnitTestRunner> unitTestRunners = new List<UnitTestRunner>();
		private List<PerfTestRunner> perfTestRunners = new List<PerfTestRunner>();
		/// <summary>
		/// Both times stay MinValue until BeginReport; until EndReport runs, EndTime is MinValue
		/// and Duration is negative.
		/// </summary>
		private DateTime startTime = DateTime.MinValue;
		private DateTime endTime = DateTime.MinValue;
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

		public TimeSpan Duration
		{
			get
			{
				return this.EndTime.Subtract(this.StartTime);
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
			lock (this)
			{
				// The runner lists are cleared as well, so the report lists only cases of the
				// current run.
				unitTestRunners.Clear();
				perfTestRunners.Clear();
				unitFailedCount = unitSuccessfulCount = unitUncertainCount = 0;
				perfFailedCount = perfSuccessfulCount = perfUncertainCount = 0;
				startTime = DateTime.Now;
				endTime = DateTime.MinValue;
			}
		}

		/// <summary>
		/// Counts the outcome of one finished case (called on the worker thread).
		/// </summary>
		public void EndTestCase(TestRunnerBase testRunner)
		{
			lock (this)
			{
				// The state is read at the time of the call. A state other than the three counted
				// ones is kept in the list only and appears as not run in ToString.
				CaseTestState state = testRunner.CaseExecuteResult.TestState;
				// A runner of any other TestRunnerBase kind is neither listed nor counted.
				if (testRunner is PerfTestRunner)
				{
					perfTestRunners.Add((PerfTestRunner)testRunner);
					if (state == CaseTestState.Failed) perfFailedCount++;
					else if (state == CaseTestState.Successful) perfSuccessfulCount++;
					else if (state == CaseTestState.Uncertain) perfUncertainCount++;
				}
				else if (testRunner is UnitTestRunner)
				{
					unitTestRunners.Add((UnitTestRunner)testRunner);
					if (state == CaseTestState.Failed) unitFailedCount++;
					else if (state == CaseTestState.Successful) unitSuccessfulCount++;
					else if (state == CaseTestState.Uncertain) unitUncertainCount++;
				}
			}
		}

		public void EndReport()
		{
			endTime = DateTime.Now;
		}

		/// <summary>
		/// NotRunYet when no case ended in a state, Failed when any failed, else Uncertain when any
		/// is uncertain, else Successful.
		/// </summary>
		public CaseTestState GetUnitTestsOverallTestState()
		{
			return OverallTestState(unitFailedCount, unitSuccessfulCount, unitUncertainCount);
		}

		public CaseTestState GetPerfTestsOverallTestState()
		{
			return OverallTestState(perfFailedCount, perfSuccessfulCount, perfUncertainCount);
		}

		/// <summary>
		/// Failed outranks Uncertain, which outranks Successful: 3 successful, 1 uncertain and 0
		/// failed gives Uncertain.
		/// </summary>
		private static CaseTestState OverallTestState(int failed, int successful, int uncertain)
		{
			if (failed > 0)
				return CaseTestState.Failed;
			if (uncertain > 0)
				return CaseTestState.Uncertain;
			if (successful > 0)
				return CaseTestState.Successful;
			// With nothing counted, for example when every case was ignored, the result is
			// NotRunYet.
			return CaseTestState.NotRunYet;
		}

		/// <summary>
		/// The summary text, e.g. "Unit tests: 2 successful, 1 failed, 0 uncertain, 0 not run." with the
		/// names of the failed and uncertain cases, the performance tests likewise, and the times.
		/// </summary>
		public override string ToString()
		{
			StringBuilder text = new StringBuilder();
			lock (this)
			{
				// ConvertAll copies each list into a base-typed list for AppendCounts, inside the
				// lock so the lists cannot change meanwhile.
				AppendCounts(text, "Unit tests", unitTestRunners.ConvertAll(r => (TestRunnerBase)r), unitSuccessfulCount, unitFailedCount, unitUncertainCount);
				AppendCounts(text, "Performance tests", perfTestRunners.ConvertAll(r => (TestRunnerBase)r), perfSuccessfulCount, perfFailedCount, perfUncertainCount);
			}
			// The times are read outside the lock; 65.4321 s shows as 65.432.
			text.AppendLine(string.Format("Started {0:yyyy-MM-dd HH:mm:ss}, ended {1:yyyy-MM-dd HH:mm:ss}, duration {2:0.###} s.", StartTime, EndTime, Duration.TotalSeconds));
			return text.ToString();
		}

		private static void AppendCounts(StringBuilder text, string title, List<TestRunnerBase> runners, int successful, int failed, int uncertain)
		{
			// A kind with no recorded cases prints no line at all.
			if (runners.Count == 0)
				return;
			// Not run is the recorded count minus the counted states: 5 recorded, 2 successful, 1
			// failed and 1 uncertain gives 1 not run.
			text.AppendLine(string.Format("{0}: {1} successful, {2} failed, {3} uncertain, {4} not run.", title, successful, failed, uncertain, runners.Count - successful - failed - uncertain));
			foreach (TestRunnerBase runner in runners)
			{
				CaseTestResult result = runner.CaseExecuteResult;
				// Only failed and uncertain cases are named, each followed by its message when it
				// has one.
				if (result.TestState == CaseTestState.Failed || result.TestState == CaseTestState.Uncertain)
					text.AppendLine(string.Format("  {0}: {1}{2}", runner.CaseName, result.TestState,
						string.IsNullOrEmpty(result.ErrorMessage) ? string.Empty : " - " + result.ErrorMessage));
			}
		}
	}
}
