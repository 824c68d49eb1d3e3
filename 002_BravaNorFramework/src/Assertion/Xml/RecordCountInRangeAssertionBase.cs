/*
 * Checks the row count of the actual recordset against an interval. As in the decimal assertions,
 * subclasses supply the interval text and the comparison method. Claim counts the rows and takes
 * the literal number type from the actual plugin. It then sends the count as text through
 * AssertionHelper.IsInRange2 with the parsed bounds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using BravaNor.Framework.Driver;
using BravaNor.Framework.DbObject;

namespace BravaNor.Framework.Assertion.Xml
{
	abstract class RecordCountInRangeAssertionBase : IAssertion
	{
		#region IAssertion Members
		// return a closure according to child class
		public abstract DecimalRangeChecker GetDecimalElementRangeChecker();

		public abstract string ConvertExpectedToInterval(object expected);

		/// <summary>
		/// A single count is tested, so this only turns it into text and forwards every bound and
		/// the checker.
		/// </summary>
		private bool IsInRange(
			object val,
			int valType,
			ITestDataSource valPlugin,
			Devart.Data.Oracle.OracleNumber lowValue,
			Devart.Data.Oracle.OracleNumber highValue,
			bool includeLowValue,
			bool includeHighValue,
			DecimalRangeChecker checker)
		{
			
			return AssertionHelper.IsInRange2(
											val.ToString(),
											valType,
											valPlugin,
											lowValue,
											highValue,
											includeLowValue,
											includeHighValue,
											checker);
		}

		public bool Claim(object actual,
							object expected,
							List<FieldMetaData> actualMetaData,
                                    List<FieldMetaData> expectedMetaData,
							ITestDataSource actualPlugin,
                            ITestDataSource expectedPlugin)
		{
			// Converted first because the verifier receives interval text, not the raw expected
			// value.
			string expectedInterval = ConvertExpectedToInterval(expected);
			AssertionHelper.VerifySetCountInIntervalOfNumAxisClaimArgs(
																	actual,
																	actualPlugin,
																	expectedInterval,
																	expectedPlugin);
			DecimalRangeChecker checker = GetDecimalElementRangeChecker();

			Devart.Data.Oracle.OracleNumber lowValue;
			Devart.Data.Oracle.OracleNumber highValue;
			bool includeLowValue;
			bool includeHighValue;
			AssertionHelper.IsNumberAxis(
										expectedInterval,
										expectedPlugin,
										out lowValue,
										out highValue,
										out includeLowValue,
										out includeHighValue);

			// Count enumerates the whole recordset. An empty one gives 0, which is tested like any
			// other number, e.g. it fails "(0,max)".
			int val = ((IEnumerable<XElement>)actual).Count();
			// The count text is parsed with the plugin's number type for literals, since a row
			// count has no field metadata.
			int valType = actualPlugin.FieldPersistenceService.NumberTypeWhenParseLiteral;
			
			return IsInRange(
							val,
							valType,
							actualPlugin,
							lowValue,
							highValue,
							includeLowValue,
							includeHighValue,
							checker);
		}
		#endregion
	}
}
