using System;


namespace BravaNor.Framework.Assertion.Xml
{
    class RecordCountIsEqualAssertion : RecordCountInRangeAssertionBase
    {
        public override DecimalRangeChecker GetDecimalElementRangeChecker()
        {
            return new DecimalRangeChecker(DecimalRangeCheckerPool.DecimalIsEqual);
        }

        public override string ConvertExpectedToInterval(object expected)
        {
            // For example, 3 becomes "[3,3]".
            string formatStr = "[{0},{1}]";
            string intervalStr = String.Format(formatStr, expected.ToString(), expected.ToString());
            return intervalStr;
        }
    }
}
