/*
 * Names the comparison kinds an assertion can make between expected and actual results: set
 * relations between two resultsets, ignoring the resultset, checks on a decimal element, and
 * checks on the record count.
 */
using System.Reflection;

namespace BravaNor.Framework.Assertion
{
    [Obfuscation]
    public enum AssertPrimitiveType
    {
        NotCareResultset,
        StrictEqual,
        SetEqual,
        IsSupersetOf,
        IsSubsetOf,
        IsProperSupersetOf,
        IsProperSubsetOf,
        Overlaps,
        DecimalElementIsInNumAxis,
        DecimalElementIsEqual,
        DecimalElementIsGreater,
        DecimalElementIsGreaterOrEqual,
        DecimalElementIsLess,
        DecimalElementIsLessOrEqual,
        RecordCountIsEqual,
        RecordCountIsInNumAxis,
        RecordCountIsGreater,
        RecordCountIsGreaterOrEqual,
        RecordCountIsLess,
        RecordCountIsLessOrEqual
    }
}
