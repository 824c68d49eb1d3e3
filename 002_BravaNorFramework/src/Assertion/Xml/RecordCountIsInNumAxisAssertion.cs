using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using BravaNor.Framework.Driver;
using BravaNor.Framework.DbObject;

namespace BravaNor.Framework.Assertion.Xml
{
    class RecordCountIsInNumAxisAssertion : RecordCountInRangeAssertionBase
    {
        public override DecimalRangeChecker GetDecimalElementRangeChecker()
        {
            return new DecimalRangeChecker(DecimalRangeCheckerPool.DecimalIsInNumberAxis);
        }

        public override string ConvertExpectedToInterval(object expected)
        {
            // The expected value is interval text, such as "[1,10)"; a recordset stands for the
            // interval of its own row count, e.g. 3 rows give "[3,3]".
            if (AssertionHelper.IsEnumerable(expected))
            {
                string countValueStr = ((IEnumerable<XElement>)expected).Count().ToString();
                return "[" + countValueStr + "," + countValueStr + "]";
            }
            return expected.ToString();
        }
    }
}
