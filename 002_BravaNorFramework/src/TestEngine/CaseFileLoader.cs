using BravaNor.Framework.CaseFile.Parser;

namespace BravaNor.Framework.TestEngine
{
    public class CaseFileLoader
    {
        /// <summary>
        /// Parses case files into test cases.
        /// </summary>
        private CaseFileParser _caseFileParser;
    }
}
