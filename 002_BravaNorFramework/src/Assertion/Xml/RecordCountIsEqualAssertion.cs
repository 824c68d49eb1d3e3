/*
 * Asserts that the actual recordset's row count equals expected. Expected may be a number or a
 * second recordset whose rows are counted. Either way it becomes a one-point closed interval,
 * which DecimalIsEqual checks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;


namespace BravaNor.Framework.Assertion.Xml
{
    class RecordCountIsEqualAssertion : RecordCountInRangeAssertionBase
    {
        public override DecimalRangeChecker GetDecimalElementRangeChecker()
        {
            return new DecimalRangeChecker(DecimalRangeCheckerPool.DecimalIsEqual);
        }

        /// <summary>
        /// A recordset is reduced to its row count. For example, 3 becomes "[3,3]".
        /// </summary>
        public override string ConvertExpectedToInterval(object expected)
        {
            string countValueStr;
            if (AssertionHelper.IsEnumerable(expected))
            {
                countValueStr = ((IEnumerable<XElement>)expected).Count().ToString();
            }
            else
            {
                // A number or other scalar is used as its ToString text, so expected 12 gives
                // "[12,12]".
                countValueStr = expected.ToString();
            }
            string formatStr = "[{0},{1}]";
            return String.Format(formatStr, countValueStr, countValueStr);
        }
    }
}
