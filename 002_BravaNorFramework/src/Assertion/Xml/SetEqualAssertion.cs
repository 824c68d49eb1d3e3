/*
 * Checks that the actual and expected resultsets hold the same rows with the same multiplicities,
 * ignoring row order. It traces timestamps around the copy and compare steps.
 */
using System;
using System.Diagnostics;
using System.Xml.Linq;
using Wintellect.PowerCollections;
using BravaNor.Framework.Driver;
using System.Collections.Generic;
using BravaNor.Framework.DbObject;

namespace BravaNor.Framework.Assertion.Xml
{
    internal class SetEqualAssertion : IAssertion
    {
        public bool Claim(object actual, object expected, List<FieldMetaData> actualMetaData, List<FieldMetaData> expectedMetaData, ITestDataSource actualPlugin, ITestDataSource expectedPlugin)
        {
            AssertionHelper.VerifyRecordsetArguments(actual, expected);
            AssertionHelper.VerifyRecordsetsHaveSameFields(actualMetaData, expectedMetaData);

            XElmtRecordEqualityComparer equalityComparer = new XElmtRecordEqualityComparer();

            // The trace messages carry DateTime.Now.Ticks so that the time spent filling the bags
            // and comparing them can be read from the trace output.
            Trace.TraceInformation("assert:Begin Save into Bag" + DateTime.Now.Ticks);
            Bag<XElement> actualResultSetBag = new Bag<XElement>(equalityComparer);
            Bag<XElement> expectedResultSetBag = new Bag<XElement>(equalityComparer);

            AssertionHelper.CopyItemsIntoBag(actual, actualResultSetBag);
            AssertionHelper.CopyItemsIntoBag(expected, expectedResultSetBag);
            Trace.TraceInformation("assert:End Save into Bag," + DateTime.Now.Ticks);

            Trace.TraceInformation("assert:Begin assert," + DateTime.Now.Ticks);
            // Bag equality needs each row, matched by serialized XML text, to occur the same
            // number of times in both bags. For example, [A, A, B] does not equal [A, B, B].
            var claimed = actualResultSetBag.IsEqualTo(expectedResultSetBag);
            Trace.TraceInformation("assert:End assert," + DateTime.Now.Ticks);

            return claimed;
        }
    }
}
