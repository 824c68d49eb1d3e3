using BravaNor.Framework.ReleaseManage;

namespace BravaNor.Framework.TestEngine
{
	/// <summary>
	/// Loaded counts are kept next to total counts, so the gap between them shows how many cases
	/// were not loaded.
	/// </summary>
	public class CaseFileLoadedReport
	{
		private int totalPerfCaseCount = 0;
		private int totalUnitCaseCount = 0;
		private int loadedPerfCaseCount = 0;
		private int loadedUnitCaseCount = 0;
		/// <summary>
		/// Null means the case file loaded with no error.
		/// </summary>
		private string caseFileError = null;

		public int TotalPerfCaseCount
		{
			get { return totalPerfCaseCount; }
			set { totalPerfCaseCount = value; }
		}

		public int TotalUnitCaseCount
		{
			get { return totalUnitCaseCount; }
			set { totalUnitCaseCount = value; }
		}

		public int LoadedPerfCaseCount
		{
			get { return loadedPerfCaseCount; }
			set { loadedPerfCaseCount = value; }
		}

		public int LoadedUnitCaseCount
		{
			get { return loadedUnitCaseCount; }
			set { loadedUnitCaseCount = value; }
		}

		public string CaseFileError
		{
			get { return caseFileError; }
			set { caseFileError = value; }
		}

		/// <summary>
		/// The load report as the runner prints it, e.g. "Loaded 2 of 2 unit cases and 1 of 1
		/// performance cases."; with the edition's count-overflow messages when its limit kept cases
		/// out, or the file's error.
		/// </summary>
		public override string ToString()
		{
			if (caseFileError != null)
			{
				return caseFileError;
			}
			string text = string.Format("Loaded {0} of {1} unit cases and {2} of {3} performance cases.",
				loadedUnitCaseCount, totalUnitCaseCount, loadedPerfCaseCount, totalPerfCaseCount);
			if (loadedUnitCaseCount < totalUnitCaseCount)
			{
				text += string.Format(SensitiveMessage.UnitCaseCountOverflowMsgFmt, totalUnitCaseCount, loadedUnitCaseCount);
			}
			if (loadedPerfCaseCount < totalPerfCaseCount)
			{
				text += string.Format(SensitiveMessage.PerfCaseCountOverflowMsgFmt, totalPerfCaseCount, loadedPerfCaseCount);
			}
			return text;
		}
	}
}
