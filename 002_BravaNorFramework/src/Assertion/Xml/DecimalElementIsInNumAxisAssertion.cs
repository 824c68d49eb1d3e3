/*
 * Asserts that tested values fall inside an interval whose text, e.g. "[1,10)", is passed as
 * expected, checking both bounds with DecimalIsInNumberAxis.
 */
using BravaNor.Framework.Driver;
using BravaNor.Framework.DbObject;

namespace BravaNor.Framework.Assertion.Xml
{
	class DecimalElementIsInNumAxisAssertion : DecimalElementInRangeAssertionBase
	{
		public override DecimalRangeChecker GetDecimalElementRangeChecker()
		{
            return new DecimalRangeChecker(DecimalRangeCheckerPool.DecimalIsInNumberAxis);
		}

		public override string ConvertExpectedToInterval(object expected)
		{
			return expected.ToString();
		}
	}
}
