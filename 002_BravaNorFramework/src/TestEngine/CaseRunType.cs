using System.Reflection;

namespace BravaNor.Framework.TestEngine
{
    [Obfuscation]
    public enum CaseRunType
    {
        /// <summary>
        /// Test runs the assertions, while ExportXml exports the results.
        /// </summary>
        Test,
        ExportXml
    }
}
