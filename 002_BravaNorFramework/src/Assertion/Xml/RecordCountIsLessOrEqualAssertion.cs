/*
 * Asserts that the actual recordset has no more rows than expected, building "(min,x]" for
 * DecimalIsLessOrEqual.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;


namespace BravaNor.Framework.Assertion.Xml
{
    class RecordCountIsLessOrEqualAssertion : RecordCountInRangeAssertionBase
    {
        public override DecimalRangeChecker GetDecimalElementRangeChecker()
        {
            return new DecimalRangeChecker(DecimalRangeCheckerPool.DecimalIsLessOrEqual);
        }

        public override string ConvertExpectedToInterval(object expected)
        {
            string countValueStr;
            // A recordset given as expected is replaced by its row count: 4 rows gives "(min,4]",
            // so 4 actual rows pass.
            if (AssertionHelper.IsEnumerable(expected))
            {
                countValueStr = ((IEnumerable<XElement>)expected).Count().ToString();
            }
            else
            {
                countValueStr = expected.ToString();
            }

            string formatStr = "({0},{1}]";
            return String.Format(formatStr, "min", countValueStr);
        }
    }
}
