/*
 * Asserts that tested values are strictly greater than expected by building the open interval
 * "(x,max)", whose low bound DecimalIsGreater compares against.
 */
using System;


namespace BravaNor.Framework.Assertion.Xml
{
	class DecimalElementIsGreaterAssertion : DecimalElementInRangeAssertionBase
	{
        public override DecimalRangeChecker GetDecimalElementRangeChecker()
        {
            return new DecimalRangeChecker(DecimalRangeCheckerPool.DecimalIsGreater);
        }

		public override string ConvertExpectedToInterval(object expected)
		{
			string formatStr = "({0},{1})";
			return String.Format(formatStr, expected.ToString(), "max");
		}
	}
}
