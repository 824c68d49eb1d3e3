using System.Collections.Generic;
using BravaNor.Framework.CaseFile;
using BravaNor.Framework.CaseFile.Parser;

namespace BravaNor.Framework.TestEngine
{
    public class CaseFileLoader
    {
        /// <summary>
        /// Parses case files into test cases.
        /// </summary>
        private CaseFileParser _caseFileParser;

        public CaseFileLoader(CaseFileParser caseFileParser)
        {
            _caseFileParser = caseFileParser;
        }

        /// <summary>
        /// One runner per unit case of the file, in file order.
        /// </summary>
        public List<UnitTestRunner> LoadUnitCaseRunners()
        {
            List<UnitTestRunner> runners = new List<UnitTestRunner>();
            foreach (UnitTestCase testCase in _caseFileParser.ListUnitTestCase)
            {
                runners.Add(new UnitTestRunner(testCase));
            }
            return runners;
        }

        /// <summary>
        /// One runner per performance case of the file, in file order.
        /// </summary>
        public List<PerfTestRunner> LoadPerfCaseRunners()
        {
            List<PerfTestRunner> runners = new List<PerfTestRunner>();
            foreach (PerformanceTestCase testCase in _caseFileParser.ListPerfTestCase)
            {
                runners.Add(new PerfTestRunner(testCase));
            }
            return runners;
        }
    }
}
