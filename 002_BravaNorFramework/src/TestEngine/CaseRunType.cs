using System.Reflection;

namespace BravaNor.Framework.TestEngine
{
    [Obfuscation]
    public enum CaseRunType
    {
        /// <summary>
        /// Normal runs the assertions, ExportedRun runs them and exports the results, and
        /// OnlyExport exports the results of the last run without running again.
        /// </summary>
        Normal,
        ExportedRun,
        OnlyExport
    }
}
