/*
 * Asserts that the actual recordset is a proper subset of expected, treating both as multisets of
 * records. Record equality comes from XElmtRecordEqualityComparer. After the arguments and field
 * lists are verified, each recordset is copied into its own Bag and the bags are compared.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using BravaNor.Framework.Driver;
using BravaNor.Framework.DbObject;

namespace BravaNor.Framework.Assertion.Xml
{
	class IsProperSubsetOfAssertion : IAssertion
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

			// A Bag keeps duplicate counts, so actual [A] against expected [A,A] passes, while
			// [A,A] against [A,A] fails because the two are equal.
			Wintellect.PowerCollections.Bag<XElement> bag1 = new Wintellect.PowerCollections.Bag<XElement>(cmp);
			Wintellect.PowerCollections.Bag<XElement> bag2 = new Wintellect.PowerCollections.Bag<XElement>(cmp);

			AssertionHelper.CopyItemsIntoBag(actual, bag1);
			AssertionHelper.CopyItemsIntoBag(expected, bag2);

			bool isProperSubsetOf = bag1.IsProperSubsetOf(bag2);

			return isProperSubsetOf;
		}

		#endregion

	}
}
