/*
 * Checks numbers against an interval given on either side. Claim first tries to read actual as
 * interval text. If that works, expected becomes the value tested; otherwise expected is read as
 * the interval and actual is tested. IsInRange treats a recordset record by record, each parsed
 * with the type of the first metadata entry.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using BravaNor.Framework.Driver;
using BravaNor.Framework.DbObject;

namespace BravaNor.Framework.Assertion.Xml
{
	class DecimalElementIsInNumAxisAssertion_Old : IAssertion
	{
		#region IAssertion Members
		
		private bool IsInRange(	object val,
								List<FieldMetaData> valMetaList,
								ITestDataSource valPlugin, 
								Devart.Data.Oracle.OracleNumber lowValue, 
								Devart.Data.Oracle.OracleNumber highValue, 
								bool includeLowValue, 
								bool includeHighValue)
		{
			bool isInRange = true;
			if (AssertionHelper.IsEnumerable(val))
			{
				IEnumerable<XElement> valResultset = (IEnumerable<XElement>)val;
				foreach (XElement elmt in valResultset)
				{
					// XElement.Value joins the text of all descendant nodes, so a record with
					// several fields is parsed as one concatenated string rather than field by
					// field.
					if (!AssertionHelper.IsInRange(
												elmt.Value, 
												valMetaList[0].FieldDataType,
												valPlugin, 
												lowValue, 
												highValue, 
												includeLowValue, 
												includeHighValue))
					{
						isInRange = false;
						// Stops at the first record outside the interval; an empty recordset keeps
						// the initial true.
						break;
					}
				}
			}
			else if (AssertionHelper.IsNumber(val, valMetaList[0].FieldDataType, valPlugin))
			{
				isInRange = AssertionHelper.IsInRange(
													val.ToString(),
													valMetaList[0].FieldDataType,
													valPlugin, 
													lowValue, 
													highValue, 
													includeLowValue, 
													includeHighValue);
			}
			else
			{
				// Input that is neither a recordset nor a number fails rather than throws.
				isInRange = false;
			}

			return isInRange;
		}
		
		public bool Claim(object actual, 
							object expected, 
							List<FieldMetaData> actualMetaData,
                                    List<FieldMetaData> expectedMetaData,
							ITestDataSource actualPlugin,
                            ITestDataSource expectedPlugin)
		{
			AssertionHelper.VerifyInIntervalOfNumAxisClaimArgs_Old(
																actual, 
																actualMetaData,
																actualPlugin, 
																expected, 
																expectedMetaData,
																expectedPlugin);
			
			Devart.Data.Oracle.OracleNumber lowValue;
			Devart.Data.Oracle.OracleNumber highValue;
			bool includeLowValue;
			bool includeHighValue;
			// The success of parsing actual as an interval decides which argument plays interval
			// and which plays value.
			bool result = 
				AssertionHelper.IsNumberAxis(
											actual, 
											actualPlugin, 
											out lowValue, 
											out highValue, 
											out includeLowValue, 
											out includeHighValue);						
			if (result)
			{
				// The roles are swapped here: expected is tested against the interval taken from
				// actual, using expected's metadata and plugin.
				return IsInRange(
								expected, 
								expectedMetaData,
								expectedPlugin,
								lowValue, 
								highValue, 
								includeLowValue, 
								includeHighValue);
			}
			// Actual did not parse as an interval, so expected is parsed as one and actual becomes
			// the tested value.
			AssertionHelper.IsNumberAxis(
										expected, 
										expectedPlugin, 
										out lowValue, 
										out highValue, 
										out includeLowValue, 
										out includeHighValue);
			return IsInRange(
							actual, 
							actualMetaData,
							actualPlugin,
                            lowValue, 
                            highValue, 
                            includeLowValue, 
                            includeHighValue);

		}

		#endregion
	}
}
