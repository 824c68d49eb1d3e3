/*
 * Asserts that the actual recordset is a proper superset of expected. Both are compared as
 * multisets of records using XElmtRecordEqualityComparer, after the arguments and field lists are
 * verified.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using BravaNor.Framework.Driver;
using BravaNor.Framework.DbObject;

namespace BravaNor.Framework.Assertion.Xml
{
	class IsProperSupersetOfAssertion : IAssertion
	{

		#region IAssertion Members

		public bool Claim(object actual, 
							object expected, 
							List<FieldMetaData> actualMetaData,
                            List<FieldMetaData> expectedMetaData,
							ITestDataSource actualPlugin,
                            ITestDataSource expectedPlugin)
		{			
			AssertionHelper.VerifyRecordsetArguments(actual, expected);		
			AssertionHelper.VerifyRecordsetsHaveSameFields(actualMetaData, expectedMetaData);
			
			XElmtRecordEqualityComparer cmp = new XElmtRecordEqualityComparer();

			Wintellect.PowerCollections.Bag<XElement> bag1 = new Wintellect.PowerCollections.Bag<XElement> (cmp);
			Wintellect.PowerCollections.Bag<XElement> bag2 = new Wintellect.PowerCollections.Bag<XElement>(cmp);

			AssertionHelper.CopyItemsIntoBag(actual, bag1);
			AssertionHelper.CopyItemsIntoBag(expected, bag2);

			// Duplicates count: actual [A,A,B] over expected [A,B] passes, but [A,B] over [A,B]
			// fails because equal bags are not proper supersets.
			bool isProperSupersetOf = bag1.IsProperSupersetOf(bag2);
			
			return isProperSupersetOf;
		}

		#endregion

	}
}
