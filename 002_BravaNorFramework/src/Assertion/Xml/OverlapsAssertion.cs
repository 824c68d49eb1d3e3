/*
 * Passes when the actual and expected resultsets share at least one row, compared by serialized
 * XML text after the usual resultset and field-list checks.
 */
using System.Xml.Linq;
using Wintellect.PowerCollections;

namespace BravaNor.Framework.Assertion.Xml
{
    using System.Collections.Generic;
    using BravaNor.Framework.DbObject;
    using BravaNor.Framework.Driver;

    internal class OverlapsAssertion : IAssertion
    {
        public bool Claim(object actual, object expected, List<FieldMetaData> actualMetaData, List<FieldMetaData> expectedMetaData, ITestDataSource actualPlugin, ITestDataSource expectedPlugin)
        {
            AssertionHelper.VerifyRecordsetArguments(actual, expected);
            AssertionHelper.VerifyRecordsetsHaveSameFields(actualMetaData, expectedMetaData);

            XElmtRecordEqualityComparer equalityComparer = new XElmtRecordEqualityComparer();

            Bag<XElement> actualResultSetBag = new Bag<XElement>(equalityComparer);
            Bag<XElement> expectedResultSetBag = new Bag<XElement>(equalityComparer);

            AssertionHelper.CopyItemsIntoBag(actual, actualResultSetBag);
            AssertionHelper.CopyItemsIntoBag(expected, expectedResultSetBag);

            // Disjoint bags have no common row. Two empty resultsets are disjoint, so they fail
            // this claim.
            if (actualResultSetBag.IsDisjointFrom(expectedResultSetBag))
            {
                return false;
            }

            return true;
        }
    }
}
