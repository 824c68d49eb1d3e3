/*
 * Asserts that tested values are at most expected by building "(min,x]", so DecimalIsLessOrEqual
 * accepts a value equal to x.
 */
using System;


namespace BravaNor.Framework.Assertion.Xml
{
    class DecimalElementIsLessOrEqualAssertion : DecimalElementInRangeAssertionBase
    {
        public override DecimalRangeChecker GetDecimalElementRangeChecker()
        {
            return new DecimalRangeChecker(DecimalRangeCheckerPool.DecimalIsLessOrEqual);
        }

        public override string ConvertExpectedToInterval(object expected)
        {
            string formatStr = "({0},{1}]";
            return String.Format(formatStr, "min", expected.ToString());
        }
    }
}
