/*
 * Checks a recordset's row count against interval text, with either argument allowed to be the
 * interval. Claim tries to parse expected first and then counts actual's rows. Failing that, it
 * parses actual as the interval and counts expected's rows. The claim is false when neither side
 * parses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using BravaNor.Framework.Driver;
using BravaNor.Framework.DbObject;


namespace BravaNor.Framework.Assertion.Xml
{
	class RecordCountIsInNumAxisAssertion_Old : IAssertion
	{
		#region IAssertion Members

		/// <summary>
		/// Counts the rows and parses the count text with the plugin's number type for literals
		/// before the range test.
		/// </summary>
		private bool InRange(IEnumerable<XElement> enumerableArg, 
										ITestDataSource enumerableArgPlugin, 
										Devart.Data.Oracle.OracleNumber lowValue, 
										Devart.Data.Oracle.OracleNumber highValue, 
										bool includeLowValue, 
										bool includeHighValue)
		{
			int cnt = enumerableArg.Count();
			int countType = enumerableArgPlugin.FieldPersistenceService.NumberTypeWhenParseLiteral;
			return AssertionHelper.IsInRange(	cnt.ToString(),
											countType,
											enumerableArgPlugin,
											lowValue,
											highValue,
											includeLowValue,
											includeHighValue);
		}

		public bool Claim(object actual, 
							object expected, 
							List<FieldMetaData> actualMetaData,
                            List<FieldMetaData> expectedMetaData,
							ITestDataSource actualPlugin,
                            ITestDataSource expectedPlugin)
		{
			
			AssertionHelper.VerifySetCountInIntervalOfNumAxisClaimArgs_Old(actual, actualPlugin, expected, expectedPlugin);
			Devart.Data.Oracle.OracleNumber lowValue;
			Devart.Data.Oracle.OracleNumber highValue; 
			bool includeLowValue; 
			bool includeHighValue;
			bool result =
				AssertionHelper.IsNumberAxis(	expected, 
												expectedPlugin, 
												out lowValue, 
												out highValue,
												out includeLowValue, 
												out includeHighValue);
			                               
			// Expected parsed as an interval, so actual is the recordset whose count is tested.
			if (result)
			{
				return InRange((IEnumerable<XElement>)actual, actualPlugin, lowValue, highValue, includeLowValue, includeHighValue); 	
			}
			result = AssertionHelper.IsNumberAxis(actual, actualPlugin, out lowValue, out highValue, out includeLowValue, out includeHighValue);
			// The && short-circuits: if actual is not an interval either, InRange is never called
			// and expected is never cast.
			return result && InRange((IEnumerable<XElement>)expected, expectedPlugin, lowValue, highValue, includeLowValue, includeHighValue);
		}
		#endregion
	}
}
