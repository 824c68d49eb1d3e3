/*
 * Turns an assertion-name text into an AssertPrimitiveType and reports whether the text carried a
 * '!' negation mark. The text is trimmed and upper-cased, so matching ignores case. Everything up
 * to and including the first '!' is dropped before the name is matched, and several names have two
 * accepted spellings. Unknown names raise BravaNorException, while blank input yields StrictEqual
 * without negation.
 */
using BravaNor.Framework.Common;
using System.Linq;

namespace BravaNor.Framework.Assertion
{
    internal static class AssertionTypeHelper
    {
        public static AssertPrimitiveType Parse(string assertionTypeText, out bool withLogicNotMark)
        {
            // Empty and null give the case's default, StrictEqual; an unrecognised name is an
            // error. Only the NOTCARERESULTSET name itself rejects the '!' mark.
            AssertPrimitiveType assertPrimitiveType = AssertPrimitiveType.StrictEqual;

            // Set before the blank check so the out parameter is also assigned on the early return
            // below.
            withLogicNotMark = false;

            // Whitespace-only text such as "   " passes IsNullOrEmpty but is caught by the
            // trimmed-length test, so it is treated like empty text.
            if (string.IsNullOrEmpty(assertionTypeText) || assertionTypeText.Trim().Length == 0)
            {
                return assertPrimitiveType;
            }

            // StrictEqual等等既可以是单独的标志，也可以在!后面共同作为待Clame的方法名。
            var normalizedTypeText = assertionTypeText.Trim().ToUpper();

            // The flag is set for a '!' anywhere in the text, not only at the start. For example,
            // "x!SetEqual" gives SETEQUAL with withLogicNotMark true.
            withLogicNotMark = normalizedTypeText.Contains('!');

            if (withLogicNotMark)
            {
                var indexOfLogicNotMark = normalizedTypeText.IndexOf('!');

                // The name is only cut when '!' is not the last character, so "SETEQUAL!" stays as
                // it is, reaches the default case and throws. Only the first '!' counts:
                // "!!SETEQUAL" leaves "!SETEQUAL", which is also unknown.
                if (indexOfLogicNotMark < normalizedTypeText.Length - 1)
                {
                    // The remainder is not trimmed again, so "! SetEqual" leaves " SETEQUAL" and
                    // is rejected as unknown.
                    normalizedTypeText = normalizedTypeText.Substring(indexOfLogicNotMark + 1);
                }
            }

            // Cases are written in upper case because the text was upper-cased above.
            switch (normalizedTypeText)
            {
                case "NOTCARERESULTSET":
                    if (withLogicNotMark)
                    {
                        throw new BravaNorException("NotCareResultset assertion has no corresponding not logic type.");
                    }

                    assertPrimitiveType = AssertPrimitiveType.NotCareResultset;
                    break;
                case "STRICTEQUAL":
                    assertPrimitiveType = AssertPrimitiveType.StrictEqual;
                    break;
                case "SETEQUAL":
                    assertPrimitiveType = AssertPrimitiveType.SetEqual;
                    break;
                case "ISSUPERSETOF":
                    assertPrimitiveType = AssertPrimitiveType.IsSupersetOf;
                    break;
                case "ISPROPERSUPERSETOF":
                    assertPrimitiveType = AssertPrimitiveType.IsProperSupersetOf;
                    break;
                case "ISSUBSETOF":
                    assertPrimitiveType = AssertPrimitiveType.IsSubsetOf;
                    break;
                case "ISPROPERSUBSETOF":
                    assertPrimitiveType = AssertPrimitiveType.IsProperSubsetOf;
                    break;
                case "OVERLAPS":
                    assertPrimitiveType = AssertPrimitiveType.Overlaps;
                    break;
                // Two spellings map to one type here and in the two NumAxis groups below, so the
                // input may use either spelling.
                case "RECORDCOUNTEQUAL":
                case "RECORDCOUNTISEQUAL":
                    assertPrimitiveType = AssertPrimitiveType.RecordCountIsEqual;
                    break;
                case "ININTERVALOFNUMAXIS":
                case "DECIMALELEMENTISINNUMAXIS":
                    assertPrimitiveType = AssertPrimitiveType.DecimalElementIsInNumAxis;
                    break;
                case "DECIMALELEMENTISEQUAL":
                    assertPrimitiveType = AssertPrimitiveType.DecimalElementIsEqual;
                    break;
                case "DECIMALELEMENTISGREATER":
                    assertPrimitiveType = AssertPrimitiveType.DecimalElementIsGreater;
                    break;
                case "DECIMALELEMENTISGREATEROREQUAL":
                    assertPrimitiveType = AssertPrimitiveType.DecimalElementIsGreaterOrEqual;
                    break;
                case "DECIMALELEMENTISLESS":
                    assertPrimitiveType = AssertPrimitiveType.DecimalElementIsLess;
                    break;
                case "DECIMALELEMENTISLESSOREQUAL":
                    assertPrimitiveType = AssertPrimitiveType.DecimalElementIsLessOrEqual;
                    break;
                case "RECORDCOUNTININTERVALOFNUMAXIS":
                case "RECORDCOUNTISINNUMAXIS":
                    assertPrimitiveType = AssertPrimitiveType.RecordCountIsInNumAxis;
                    break;
                case "RECORDCOUNTISGREATER":
                    assertPrimitiveType = AssertPrimitiveType.RecordCountIsGreater;
                    break;
                case "RECORDCOUNTISGREATEROREQUAL":
                    assertPrimitiveType = AssertPrimitiveType.RecordCountIsGreaterOrEqual;
                    break;
                case "RECORDCOUNTISLESS":
                    assertPrimitiveType = AssertPrimitiveType.RecordCountIsLess;
                    break;
                case "RECORDCOUNTISLESSOREQUAL":
                    assertPrimitiveType = AssertPrimitiveType.RecordCountIsLessOrEqual;
                    break;
                default:
                    // The message quotes the trimmed original text, not the upper-cased or
                    // '!'-stripped form that was matched.
                    throw new BravaNorException("Unknown assertion: " + assertionTypeText.Trim());
            }

            return assertPrimitiveType;
        }
    }
}
