/*
 * Passes when the actual resultset contains every row of the expected one, after both are checked
 * to be resultsets with the same field list.
 */
using System.Xml.Linq;
using Wintellect.PowerCollections;

namespace BravaNor.Framework.Assertion.Xml
{
    using System.Collections.Generic;
    using BravaNor.Framework.DbObject;
    using BravaNor.Framework.Driver;

    internal class IsSupersetOfAssertion : IAssertion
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

            // Duplicate rows count: two copies of a row in expected need at least two in actual,
            // with rows matched by serialized XML text. An empty expected always passes.
            return actualResultSetBag.IsSupersetOf(expectedResultSetBag);
        }
    }
}
