/*
 * Two run flags, one for exporting data and one for forcing a run before export; both are off
 * until set.
 */
namespace BravaNor.Framework.TestEngine
{
	public class CaseRunDirective
	{
		private bool willExportData = false;
		private bool forceRunBeforeExport = false;

		public bool WillExportData { get { return willExportData; } set { willExportData = value; } }

		public bool ForceRunBeforeExport { get { return forceRunBeforeExport; } set { forceRunBeforeExport = value; } }
	}
}
