/*
 * Asserts that a number, or every field of a recordset, equals expected by building the one-point
 * closed interval "[x,x]" and testing it with DecimalIsEqual.
 */
using System;


namespace BravaNor.Framework.Assertion.Xml
{
	class DecimalElementIsEqualAssertion : DecimalElementInRangeAssertionBase
	{
        public override DecimalRangeChecker GetDecimalElementRangeChecker()
        {
            return new DecimalRangeChecker(DecimalRangeCheckerPool.DecimalIsEqual);
        }

		public override string ConvertExpectedToInterval(object expected)
		{
			string formatStr = "[{0},{1}]";
			return String.Format(formatStr, expected.ToString(), expected.ToString());
		}
	}
}
