/*
 * Strict equality with two modes. When actual is a recordset, both recordsets must verify with
 * matching fields and agree record by record in the same order under XElmtRecordEqualityComparer.
 * Otherwise both values are compared as text, ordinal and case-sensitive, with null read as empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using BravaNor.Framework.DbObject;
using BravaNor.Framework.Driver;

namespace BravaNor.Framework.Assertion.Xml
{
	class StrictEqualAssertion : IAssertion
	{

		#region IAssertion Members

		public bool Claim(object actual, 
							object expected, 
							List<FieldMetaData> actualMetaData,
                            List<FieldMetaData> expectedMetaData,
							ITestDataSource actualPlugin,
                            ITestDataSource expectedPlugin)
		{
			if(actual is IEnumerable<XElement>)
			{
				
				AssertionHelper.VerifyRecordsetArguments(actual, expected);
				
				AssertionHelper.VerifyRecordsetsHaveSameFields(actualMetaData, expectedMetaData);
				
				IEnumerable<XElement> actualEnumerable = (IEnumerable<XElement>)actual;
				IEnumerable<XElement> expectedEnumerable = (IEnumerable<XElement>)expected;

				if((actualEnumerable == null) && (expectedEnumerable == null))
				{
					return true;
				}
				
				if(actualEnumerable == null)
				{
					return false;
				}

				if(expectedEnumerable == null)
				{
					return false;
				}

				// Checking counts first means the paired loop below never steps expected past its
				// end. Order matters too: [A,B] against [B,A] fails.
				if (actualEnumerable.Count() != expectedEnumerable.Count())
				{
					return false;
				}
				XElmtRecordEqualityComparer cmp = new XElmtRecordEqualityComparer();
				
				using (IEnumerator<XElement> rsl = actualEnumerable.GetEnumerator(),
											 rsr = expectedEnumerable.GetEnumerator())
				{
					while (rsl.MoveNext())
					{
						rsr.MoveNext();
						if (!cmp.Equals(rsl.Current, rsr.Current))
						{
							return false;
						}
					}
				}
				return true;
			}
			else
			{
				// Null becomes the empty string, so a null actual equals an empty-string expected.
				string actualString = 	actual == null ? 
										string.Empty : 
										actual.ToString();

				string expectedString = expected == null ?
										string.Empty :
										expected.ToString();
				
				// Ordinal comparison is exact: "1.0" and "1" differ, as do "abc" and "ABC".
				return string.Equals(actualString, expectedString, StringComparison.Ordinal);		
			}
		}


		#endregion
	}
}
