/*
 * Holds the argument checks and numeric helpers shared by the XML resultset assertions. Resultsets
 * arrive as IEnumerable<XElement>. The Verify methods throw ArgumentException when the actual and
 * expected values lack the shape an assertion needs, and otherwise return without effect. Interval
 * texts such as "[1, 10)" are parsed by IsNumberAxis into ordered bounds with inclusion flags,
 * which IsInRange and IsInRange2 then test values against. Numbers become OracleNumber through the
 * data source's FieldPersistenceService, with the keywords min and max mapped to the extreme
 * values.
 */
using System.Collections.Generic;
using System.Text;
using System.Xml.Linq;
using DevartOracle = Devart.Data.Oracle;
using System;
using Wintellect.PowerCollections;
using BravaNor.Framework.DbObject;
using BravaNor.Framework.Driver;
using System.Collections;

namespace BravaNor.Framework.Assertion.Xml
{
    internal class AssertionHelper
    {
        /// <summary>
        /// Returns true when the first argument is a resultset and the second is either a resultset
        /// or an integer-like value. Because the order matters, callers try both orders.
        /// </summary>
        private static bool IsValidArgsForSetCount(object enumerableArg, object arg2)
        {
            if (IsEnumerable(enumerableArg))
            {
                if (IsEnumerable(arg2))
                {
                    return true;
                }
                else if (IsIntNumber(arg2))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }

            return false;
        }

        /// <summary>
        /// Throws unless both arguments are IEnumerable&lt;XElement&gt;. A null in either position
        /// fails the type test and throws.
        /// </summary>
        public static void VerifyRecordsetArguments(object actual, object expected)
        {
            if (actual is IEnumerable<XElement> && expected is IEnumerable<XElement>)
            {
                // Nothing
            }
            else
            {
                throw new ArgumentException("Actual resultset and expected resultset must be IEnumerable<XElement>.");
            }
        }

        /// <summary>
        /// Compares the field names joined one per line, using ordinal comparison, so the lists
        /// must match in count, order and case. For example, ["A","B"] against ["B","A"] throws.
        /// </summary>
        [Obsolete]
        public static void VerifyRecordsetsHaveSameFields(List<string> actualFieldList, List<string> expectedFieldList)
        {
            var actualFieldNameLine = new StringBuilder();
            var expectedFieldNameLine = new StringBuilder();

            foreach (var actualFieldName in actualFieldList)
            {
                actualFieldNameLine.AppendLine(actualFieldName);
            }

            foreach (var expectedFieldName in expectedFieldList)
            {
                expectedFieldNameLine.AppendLine(expectedFieldName);
            }

            if (!string.Equals(actualFieldNameLine.ToString(), expectedFieldNameLine.ToString(), StringComparison.Ordinal))
            {
                throw new ArgumentException("Fields' name and count in actual resultset and expected resultset must be identical.");
            }
        }

        /// <summary>
        /// Performs the same check as the string overload but on each field's
        /// ActualOutputUpperName. Because names are joined in list order, matching fields in a
        /// different order still throw. Two empty lists both give an empty string and pass.
        /// </summary>
        public static void VerifyRecordsetsHaveSameFields(List<FieldMetaData> actualMetaData, List<FieldMetaData> expectedMetaData)
        {
            var actualFieldNameLine = new StringBuilder();
            var expectedFieldNameLine = new StringBuilder();

            foreach (var fieldMeta in actualMetaData)
            {
                actualFieldNameLine.AppendLine(fieldMeta.ActualOutputUpperName);
            }

            foreach (var fieldMeta in expectedMetaData)
            {
                expectedFieldNameLine.AppendLine(fieldMeta.ActualOutputUpperName);
            }

            if (!string.Equals(
                actualFieldNameLine.ToString(),
                expectedFieldNameLine.ToString(),
                StringComparison.Ordinal))
            {
                throw new ArgumentException(
                    "Fields' name and count in actual resultset and expected resultset must be identical.");
            }
        }

        /// <summary>
        /// Accepts the arguments in either position: two resultsets, or one resultset and one
        /// integer-like value. A count may therefore be passed as either actual or expected.
        /// </summary>
        public static void VerifyRecordsetCountClaimArgs(object actual, object expected)
        {
            var valid = IsValidArgsForSetCount(actual, expected) || IsValidArgsForSetCount(expected, actual);

            if (valid == false)
            {
                string errInfo = "Two resultsets must be IEnumerable<XElement> type, \r\n                            or one resultset is IEnumerable<XElement> and another must be integer value.";
                throw new ArgumentException(errInfo);
            }
        }

        /// <summary>
        /// Only IEnumerable&lt;XElement&gt; counts here. Other enumerables, such as a
        /// List&lt;string&gt;, do not, and null gives false.
        /// </summary>
        public static bool IsEnumerable(object obj)
        {
            if (obj is IEnumerable<XElement>)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public static bool IsIntNumber(object obj)
        {
            // A boxed int, short or long passes directly. Anything else passes if its text parses
            // as a long, so the string "42" counts and "4.2" does not. A null obj throws from
            // ToString instead of returning false.
            if (obj is int || obj is short || obj is long)
            {
                return true;
            }

            long llResult;
            return long.TryParse(obj.ToString(), out llResult);
        }

        /// <summary>
        /// Casts to IEnumerable&lt;XElement&gt;, so a non-resultset argument throws
        /// InvalidCastException. Rows are added one by one, and duplicates stay as separate items
        /// in the bag.
        /// </summary>
        public static void CopyItemsIntoBag(object listSource, Bag<XElement> bagDestination)
        {
            foreach (var xRow in (IEnumerable<XElement>)listSource)
            {
                bagDestination.Add(xRow);
            }
        }

        #region Not Last version
        /// <summary>
        /// Requires a resultset first, then an interval text parsed with the decimal overload of
        /// IsNumberAxis. The parsed bounds are discarded; only whether parsing succeeds matters.
        /// </summary>
        [Obsolete]
        private static bool IsValidArgsForSetCountAndNumAxis(object enumerableArg, object intervalOfNumAxis)
        {
            if (IsEnumerable(enumerableArg))
            {
                decimal lowDecimalNumberValue;
                decimal highDecimalNumberValue;
                bool includeLowValue;
                bool includeHighValue;

                if (IsNumberAxis(intervalOfNumAxis, out lowDecimalNumberValue, out highDecimalNumberValue, out includeLowValue, out includeHighValue))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }

            return false;
        }

        /// <summary>
        /// Works like the method above but parses the interval through the given data source,
        /// producing OracleNumber bounds that are likewise discarded.
        /// </summary>
        private static bool IsValidArgsForSetCountAndNumAxis_Old(object enumerableArg, object intervalOfNumAxis, ITestDataSource intervalDbPlugin)
        {
            if (IsEnumerable(enumerableArg))
            {
                DevartOracle.OracleNumber lowDecimalNumberValue;
                DevartOracle.OracleNumber highDecimalNumberValue;
                bool includeLowValue;
                bool includeHighValue;

                if (IsNumberAxis(intervalOfNumAxis, intervalDbPlugin, out lowDecimalNumberValue, out highDecimalNumberValue, out includeLowValue, out includeHighValue))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }

            return false;
        }
        #endregion

        /// <summary>
        /// Requires actual to be a resultset. Expected may be a second resultset or an interval
        /// text parsed through expectedPlugin. Arguments in the other order are rejected.
        /// </summary>
        private static bool IsValidArgsForSetCountAndNumAxis(object actual, object expected, ITestDataSource expectedPlugin)
        {
            if (IsEnumerable(actual))
            {
                if (IsEnumerable(expected))
                {
                    return true;
                }
                else
                {
                    DevartOracle.OracleNumber lowDecimalNumberValue;
                    DevartOracle.OracleNumber highDecimalNumberValue;
                    bool includeLowValue;
                    bool includeHighValue;

                    if (IsNumberAxis(expected, expectedPlugin, out lowDecimalNumberValue, out highDecimalNumberValue, out includeLowValue, out includeHighValue))
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }

            return false;
        }

        #region Old version
        /// <summary>
        /// Accepts a resultset, or a single value that Convert.ToDecimal can convert, paired with
        /// an interval text. The rows inside a resultset are not checked for being numeric.
        /// </summary>
        [Obsolete]
        private static bool IsValidArgsForIntervalOfAxis(object arg, object intervalOfNumAxis)
        {
            decimal lowDecimalNumberValue;
            decimal highDecimalNumberValue;
            bool includeLowValue;
            bool includeHighValue;

            if (IsEnumerable(arg))
            {
                if (IsNumberAxis(intervalOfNumAxis, out lowDecimalNumberValue, out highDecimalNumberValue, out includeLowValue, out includeHighValue))
                {
                    return true;
                }

                return false;
            }

            // 是数字，而非Enumerable，也可以。
            if (IsNumber(arg))
            {
                if (IsNumberAxis(intervalOfNumAxis, out lowDecimalNumberValue, out highDecimalNumberValue, out includeLowValue, out includeHighValue))
                {
                    return true;
                }

                return false;
            }

            return false;
        }
        #endregion

        /// <summary>
        /// Lets arg be a resultset, or a scalar that argPlugin can convert using
        /// argElementValueType. The interval text is parsed through intervalPlugin.
        /// </summary>
        private static bool IsValidArgsForIntervalOfAxis(object arg, int argElementValueType, ITestDataSource argPlugin, object intervalOfNumAxis, ITestDataSource intervalPlugin)
        {
            DevartOracle.OracleNumber lowDecimalNumberValue;
            DevartOracle.OracleNumber highDecimalNumberValue;
            bool includeLowValue;
            bool includeHighValue;

            if (IsEnumerable(arg))
            {
                if (IsNumberAxis(intervalOfNumAxis, intervalPlugin, out lowDecimalNumberValue, out highDecimalNumberValue, out includeLowValue, out includeHighValue))
                {
                    return true;
                }

                return false;
            }

            // 是数字，而非Enumerable，也可以。
            if (IsNumber(arg, argElementValueType, argPlugin))
            {
                if (IsNumberAxis(intervalOfNumAxis, intervalPlugin, out lowDecimalNumberValue, out highDecimalNumberValue, out includeLowValue, out includeHighValue))
                {
                    return true;
                }

                return false;
            }

            return false;
        }

        #region Old
        /// <summary>
        /// Maps min and max to decimal.MinValue and decimal.MaxValue. Other text goes through
        /// Convert.ToDecimal, which throws on non-numeric input and follows the current culture.
        /// </summary>
        [Obsolete]
        private static decimal ConvertToDecimal(string text)
        {
            if (text.Equals("min", StringComparison.OrdinalIgnoreCase))
            {
                // -1是因为 都是bit，啊都设为1就是-1了..
                return new Decimal(-1, -1, -1, true, 0);
            }
            if (text.Equals("max", StringComparison.OrdinalIgnoreCase))
            {
                // -1是因为 都是bit，啊都设为1就是-1了..
                return new Decimal(-1, -1, -1, false, 0);
            }
            return Convert.ToDecimal(text);
        }
        #endregion

        /// <summary>
        /// Trims the text and maps min or max, in any case, to OracleNumber.MinValue or MaxValue.
        /// Any other text is converted by the data source using valueType, and conversion errors
        /// propagate to the caller.
        /// </summary>
        private static DevartOracle.OracleNumber ConvertToDecimal(string valueText, int valueType, ITestDataSource dbPlugin)
        {
            valueText = valueText.Trim();

            if (valueText.Equals("min", StringComparison.OrdinalIgnoreCase))
            {
                return DevartOracle.OracleNumber.MinValue;
            }
            else if (valueText.Equals("max", StringComparison.OrdinalIgnoreCase))
            {
                return DevartOracle.OracleNumber.MaxValue;
            }
            return dbPlugin.FieldPersistenceService.RestoreStringToLargeDecimal(valueText, valueType);
        }

        #region Old
        /// <summary>
        /// Tries both argument orders, so either side may hold the interval.
        /// </summary>
        [Obsolete]
        public static void VerifyInIntervalOfNumAxisClaimArgs(object actual, object expected)
        {
            var valid = IsValidArgsForIntervalOfAxis(actual, expected) || IsValidArgsForIntervalOfAxis(expected, actual);

            if (valid == false)
            {
                string errInfo = @"One argument must be list or scalar only including number, and another argument must be one interval of number axis.";
                throw new ArgumentException(errInfo);
            }
        }
        #endregion

        #region 
        /// <summary>
        /// Checks only the actual-to-expected order: actual must be a resultset or a numeric
        /// scalar, and expected must be an interval. actualMetaData[0] is read first, so an empty
        /// metadata list throws ArgumentOutOfRangeException before any validation.
        /// </summary>
        public static void VerifyInIntervalOfNumAxisClaimArgs(object actual, List<FieldMetaData> actualMetaData, ITestDataSource actualPlugin, object expected, ITestDataSource expectedPlugin)
        {
            var valid = IsValidArgsForIntervalOfAxis(actual, actualMetaData[0].FieldDataType, actualPlugin, expected, expectedPlugin);

            if (valid == false)
            {
                string errInfo = @"actual argument must be decimal list or decimal scalar, and expected argument must be one interval of number axis.";
                throw new ArgumentException(errInfo);
            }
        }

        /// <summary>
        /// Checks both orders, converting each side's value with its own first field type and
        /// plugin. Both metadata lists therefore need at least one entry.
        /// </summary>
        public static void VerifyInIntervalOfNumAxisClaimArgs_Old(object actual, List<FieldMetaData> actualMetaData, ITestDataSource actualPlugin, object expected, List<FieldMetaData> expectedMetaData, ITestDataSource expectedPlugin)
        {
            var valid = IsValidArgsForIntervalOfAxis(actual, actualMetaData[0].FieldDataType, actualPlugin, expected, expectedPlugin) || IsValidArgsForIntervalOfAxis(expected, expectedMetaData[0].FieldDataType, expectedPlugin, actual, actualPlugin);

            if (valid == false)
            {
                string errInfo = @"One argument must be list or scalar only including number, and another argument must be one interval of number axis.";
                throw new ArgumentException(errInfo);
            }
        }
        #endregion

        #region old
        /// <summary>
        /// Lets either argument be the resultset and the other the interval text.
        /// </summary>
        [Obsolete]
        public static void VerifySetCountInIntervalOfNumAxisClaimArgs(object actual, object expected)
        {
            var valid = IsValidArgsForSetCountAndNumAxis(actual, expected) || IsValidArgsForSetCountAndNumAxis(expected, actual);

            if (valid == false)
            {
                string errInfo = @"One argument must be list, and another argument must be one interval of number axis.";
                throw new ArgumentException(errInfo);
            }
        }
        #endregion

        #region Current version
        /// <summary>
        /// Lets only actual be the resultset. actualPlugin is not used, since only the expected
        /// side is parsed.
        /// </summary>
        public static void VerifySetCountInIntervalOfNumAxisClaimArgs(object actual, ITestDataSource actualPlugin, object expected, ITestDataSource expectedPlugin)
        {
            var valid = IsValidArgsForSetCountAndNumAxis(actual, expected, expectedPlugin);

            if (valid == false)
            {
                string errInfo = @"Actual argument must be list, and expected argument must be one list or one interval of number axis.";
                throw new ArgumentException(errInfo);
            }
        }

        /// <summary>
        /// Tries both orders, parsing whichever side is treated as the interval with that side's
        /// plugin.
        /// </summary>
        public static void VerifySetCountInIntervalOfNumAxisClaimArgs_Old(object actual, ITestDataSource actualPlugin, object expected, ITestDataSource expectedPlugin)
        {
            var valid = IsValidArgsForSetCountAndNumAxis_Old(actual, expected, expectedPlugin) || IsValidArgsForSetCountAndNumAxis_Old(expected, actual, actualPlugin);

            if (valid == false)
            {
                string errInfo = @"One argument must be list, and another argument must be one interval of number axis.";
                throw new ArgumentException(errInfo);
            }
        }
        #endregion

        /// <summary>
        /// Counts any value that Convert.ToDecimal accepts, including numeric strings under the
        /// current culture. Any exception gives false.
        /// </summary>
        [Obsolete]
        public static bool IsNumber(object obj)
        {
            try
            {
                Convert.ToDecimal(obj);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Tests by attempting the data source's conversion of obj's text with objDbType. Any
        /// exception, including one from a null obj or plugin, gives false.
        /// </summary>
        public static bool IsNumber(object obj, int objDbType, ITestDataSource dbPlugin)
        {
            try
            {
                dbPlugin.FieldPersistenceService.RestoreStringToLargeDecimal(obj.ToString(), objDbType);
                return true;
            }
            catch
            {
                return false;
            }
        }

        #region
        [Obsolete]
        public static bool IsNumberAxis(object interval, out decimal lowValue, out decimal highValue
            , out bool includeLowValue, out bool includeHighValue)
        {
            // Outputs start at 0 with both ends included, and these are the values a caller sees
            // when false is returned.
            bool isNumberAxis = true;
            lowValue = 0;
            includeLowValue = true;
            highValue = 0;
            includeHighValue = true;

            // '(' or ')' marks an excluded bound and '[' or ']' an included one. Any other first
            // or last character means the text is not an interval.
            bool left_bIsOpenInterval = false, right_bIsOpenInterval = false;

            try
            {
                string strLowValue, strHighValue;
                string[] arrIntevalValues;
                var strInterval = interval.ToString().Trim();

                if (strInterval[0] == '(')
                {
                    left_bIsOpenInterval = true;
                }
                else if (strInterval[0] == '[')
                {
                    left_bIsOpenInterval = false;
                }
                else
                {
                    return false;
                }

                if (strInterval[strInterval.Length - 1] == ')')
                {
                    right_bIsOpenInterval = true;
                }
                else if (strInterval[strInterval.Length - 1] == ']')
                {
                    right_bIsOpenInterval = false;
                }
                else
                {
                    return false;
                }

                // Strips the two bracket characters before splitting the inside on commas.
                strInterval = strInterval.Substring(1);
                strInterval = strInterval.Substring(0, strInterval.Length - 1);

                strInterval = strInterval.Trim();

                // Only the first two comma parts are used, so "[1,2,3]" parses as [1,2]. With no
                // comma, reading index 1 throws and the catch returns false; empty text and a null
                // interval end the same way.
                arrIntevalValues = strInterval.Split(',');

                strLowValue = arrIntevalValues[0].Trim();
                strHighValue = arrIntevalValues[1].Trim();

                decimal decLowValue = ConvertToDecimal(strLowValue);
                decimal decHighValue = ConvertToDecimal(strHighValue);

                // Reversed bounds are swapped together with their flags. For example, "[10, 5)"
                // gives low 5 excluded and high 10 included, the same as "(5, 10]".
                if (decimal.Compare(decHighValue, decLowValue) >= 0)
                {
                    highValue = decHighValue;
                    includeHighValue = !right_bIsOpenInterval;

                    lowValue = decLowValue;
                    includeLowValue = !left_bIsOpenInterval;
                }
                else
                {
                    highValue = decLowValue;
                    includeHighValue = !left_bIsOpenInterval;

                    lowValue = decHighValue;
                    includeLowValue = !right_bIsOpenInterval;
                }
            }
            catch
            {
                isNumberAxis = false;
            }

            return isNumberAxis;
        }
        #endregion

        /// <summary>
        /// Parses like the decimal overload, but converts the bounds through intervalPlugin using
        /// its NumberTypeWhenParseLiteral type code, with min and max allowed. Any failure,
        /// including a null plugin, returns false.
        /// </summary>
        public static bool IsNumberAxis(object interval, ITestDataSource intervalPlugin, out DevartOracle.OracleNumber lowValue, out DevartOracle.OracleNumber highValue, out bool includeLowValue, out bool includeHighValue)
        {
            bool isNumberAxis = true;
            lowValue = 0;
            includeLowValue = true;
            highValue = 0;
            includeHighValue = true;

            bool left_bIsOpenInterval = false, right_bIsOpenInterval = false;

            try
            {
                string strLowValue, strHighValue;
                string[] arrIntevalValues;
                var strInterval = interval.ToString().Trim();

                if (strInterval[0] == '(')
                {
                    left_bIsOpenInterval = true;
                }
                else if (strInterval[0] == '[')
                {
                    left_bIsOpenInterval = false;
                }
                else
                {
                    return false;
                }

                if (strInterval[strInterval.Length - 1] == ')')
                {
                    right_bIsOpenInterval = true;
                }
                else if (strInterval[strInterval.Length - 1] == ']')
                {
                    right_bIsOpenInterval = false;
                }
                else
                {
                    return false;
                }

                strInterval = strInterval.Substring(1);
                strInterval = strInterval.Substring(0, strInterval.Length - 1);

                strInterval = strInterval.Trim();

                arrIntevalValues = strInterval.Split(',');

                strLowValue = arrIntevalValues[0].Trim();
                strHighValue = arrIntevalValues[1].Trim();

                // The literal type comes from the interval's data source, not from the field being
                // tested.
                var intervalValueNumAxisType = intervalPlugin.FieldPersistenceService.NumberTypeWhenParseLiteral;

                DevartOracle.OracleNumber decLowValue;
                DevartOracle.OracleNumber decHighValue;

                decLowValue = ConvertToDecimal(strLowValue, intervalValueNumAxisType, intervalPlugin);
                decHighValue = ConvertToDecimal(strHighValue, intervalValueNumAxisType, intervalPlugin);

                // Equal bounds such as "[3, 3]" keep their original order. Reversed bounds take
                // their flags with them, as in the decimal overload.
                if (decHighValue.CompareTo(decLowValue) >= 0)
                {
                    highValue = decHighValue;
                    includeHighValue = !right_bIsOpenInterval;

                    lowValue = decLowValue;
                    includeLowValue = !left_bIsOpenInterval;
                }
                else
                {
                    highValue = decLowValue;
                    includeHighValue = !left_bIsOpenInterval;

                    lowValue = decHighValue;
                    includeLowValue = !right_bIsOpenInterval;
                }
            }
            catch
            {
                isNumberAxis = false;
            }

            return isNumberAxis;
        }

        #region old
        /// <summary>
        /// Converts the value text with Convert.ToDecimal. Unparsable text returns false instead of
        /// throwing.
        /// </summary>
        [Obsolete]
        public static bool IsInRange(string value, decimal lowValue, decimal highValue
            , bool includeLowValue, bool includeHighValue)
        {
            bool inRange = true;

            try
            {
                decimal dectValue = Convert.ToDecimal(value);

                int compareToHighValue = decimal.Compare(highValue, dectValue);

                if (includeHighValue)
                {
                    inRange = compareToHighValue >= 0;
                }
                else
                {
                    inRange = compareToHighValue > 0;
                }

                if (inRange)
                {
                    int compareToLowValue = decimal.Compare(dectValue, lowValue);

                    if (includeLowValue)
                    {
                        inRange = compareToLowValue >= 0;
                    }
                    else
                    {
                        inRange = compareToLowValue > 0;
                    }
                }
            }
            catch
            {
                inRange = false;
            }

            return inRange;
        }
        #endregion

        #region Current version
        /// <summary>
        /// Converts value through the data source and tests the high bound first, checking the low
        /// bound only when the high test passes. Example: value 10 in [0, 10) gives
        /// compareToHighValue 0, which fails because the high end is excluded, so the result is
        /// false. Conversion errors also give false.
        /// </summary>
        public static bool IsInRange(string value, int valueType, ITestDataSource dbPlugin, DevartOracle.OracleNumber lowValue, DevartOracle.OracleNumber highValue
            , bool includeLowValue, bool includeHighValue)
        {
            bool inRange = true;

            try
            {
                DevartOracle.OracleNumber decimalValue = dbPlugin.FieldPersistenceService.RestoreStringToLargeDecimal(value, valueType);

                int compareToHighValue = highValue.CompareTo(decimalValue);

                if (includeHighValue)
                {
                    inRange = compareToHighValue >= 0;
                }
                else
                {
                    inRange = compareToHighValue > 0;
                }

                if (inRange)
                {
                    int compareToLowValue = decimalValue.CompareTo(lowValue);

                    if (includeLowValue)
                    {
                        inRange = compareToLowValue >= 0;
                    }
                    else
                    {
                        inRange = compareToLowValue > 0;
                    }
                }
            }
            catch
            {
                inRange = false;
            }

            return inRange;
        }
        #endregion

        /// <summary>
        /// Converts the value as IsInRange does but leaves the comparison to the supplied
        /// DecimalRangeChecker. An exception from either step gives false.
        /// </summary>
        public static bool IsInRange2(string value, int valueType, ITestDataSource dbPlugin, DevartOracle.OracleNumber lowValue, DevartOracle.OracleNumber highValue,
            bool includeLowValue, bool includeHighValue, DecimalRangeChecker decimalRangeChecker)
        {
            bool inRange = true;

            try
            {
                DevartOracle.OracleNumber decimalValue = dbPlugin.FieldPersistenceService.RestoreStringToLargeDecimal(value, valueType);

                inRange = decimalRangeChecker(decimalValue, lowValue, highValue, includeLowValue, includeHighValue);
            }
            catch
            {
                inRange = false;
            }

            return inRange;
        }
    }
}
