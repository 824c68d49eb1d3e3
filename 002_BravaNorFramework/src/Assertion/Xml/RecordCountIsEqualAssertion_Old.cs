/*
 * Compares row counts where either argument may be the recordset. Claim passes whichever side is
 * enumerable as the first argument to IsCountEqual, and the other side becomes the count or
 * recordset to compare with.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using BravaNor.Framework.Driver;
using BravaNor.Framework.DbObject;

namespace BravaNor.Framework.Assertion.Xml
{
	class RecordCountIsEqualAssertion_Old : IAssertion
	{
		#region IAssertion Members
		private bool IsCountEqual(IEnumerable<XElement> enumerableArg, object arg2)
		{
			int cnt = enumerableArg.Count();
			// An integer second argument is compared directly with the row count. Otherwise it is
			// cast to a recordset and its rows are counted, e.g. 3 rows against 3 rows passes.
			if(AssertionHelper.IsIntNumber(arg2))
			{
				if(cnt == Convert.ToInt32(arg2))
				{
					return true;
				}
				return false;
			}
			
			int cnt2 = ((IEnumerable<XElement>)arg2).Count();
			if(cnt == cnt2)
			{
				return true;
			}
			return false;
		}
		
		public bool Claim(object actual, 
							object expected, 
							List<FieldMetaData> actualMetaData,
                                    List<FieldMetaData> expectedMetaData,
							ITestDataSource actualPlugin,
                            ITestDataSource expectedPlugin)
		{
			AssertionHelper.VerifyRecordsetCountClaimArgs(
														actual, 
														expected);
			
			if(AssertionHelper.IsEnumerable(actual))
			{
				return IsCountEqual((IEnumerable<XElement>)actual, expected);
			}
			
			// Actual is not a recordset here, so expected is treated as the recordset and actual
			// as the number or second recordset.
			return IsCountEqual((IEnumerable<XElement>)expected, actual);
		}

		#endregion
	}
}
