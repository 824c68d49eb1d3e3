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
	}
}
