/*
 * Asserts that tested values are strictly below expected by building the open interval "(min,x)",
 * whose high bound DecimalIsLess compares against.
 */
using System;


namespace BravaNor.Framework.Assertion.Xml
{
    class DecimalElementIsLessAssertion : DecimalElementInRangeAssertionBase
    {
        public override DecimalRangeChecker GetDecimalElementRangeChecker()
        {
            return new DecimalRangeChecker(DecimalRangeCheckerPool.DecimalIsLess);
        }

        public override string ConvertExpectedToInterval(object expected)
        {
            string formatStr = "({0},{1})";
            return String.Format(formatStr, "min", expected.ToString());
        }
    }
}
