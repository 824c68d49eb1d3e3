/*
 * Passes when every row of the actual resultset also appears in the expected one, after both are
 * checked to be resultsets with the same field list.
 */
using System.Xml.Linq;
using Wintellect.PowerCollections;

namespace BravaNor.Framework.Assertion.Xml
{
    using System.Collections.Generic;
    using BravaNor.Framework.DbObject;
    using BravaNor.Framework.Driver;

    internal class IsSubsetOfAssertion : IAssertion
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

            // Bags count duplicates and compare rows by their serialized XML text. A row that
            // appears twice in actual needs at least two copies in expected, and an empty actual
            // is a subset of anything.
            return actualResultSetBag.IsSubsetOf(expectedResultSetBag);
        }
    }
}
