/*
 * Checks numbers against an interval: either one value or every field of every record in an XML
 * recordset. A subclass supplies two things, the interval text built from the expected value and a
 * comparison method from DecimalRangeCheckerPool. Claim builds the interval text, verifies the
 * arguments and fetches the checker. It then lets AssertionHelper.IsNumberAxis fill the bounds and
 * inclusion flags, and IsInRange applies them field by field. All pool methods share one parameter
 * list so that any of them can be wrapped in a DecimalRangeChecker, though the one-sided tests
 * read only one bound.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using BravaNor.Framework.Driver;
using BravaNor.Framework.DbObject;

namespace BravaNor.Framework.Assertion.Xml
{
	/// <summary>
	/// Comparison methods with one shared signature, so a subclass can wrap any of them in a
	/// DecimalRangeChecker and the base class can call it without knowing which test it is.
	/// </summary>
	static class DecimalRangeCheckerPool
	{
		/// <summary>
		/// Tests the upper bound first and the lower bound only when the upper one passed. Example:
		/// value 5 in "[1,5)" gives cmp1 = 0, which fails because includeHighValue is false, so
		/// lowValue is never compared.
		/// </summary>
		public static bool DecimalIsInNumberAxis(
										Devart.Data.Oracle.OracleNumber value, 
										Devart.Data.Oracle.OracleNumber lowValue, 
										Devart.Data.Oracle.OracleNumber highValue,
										bool includeLowValue, 
										bool includeHighValue)
		{
			bool isInRange;

			// The comparison runs from highValue to value, so a positive cmp1 means value lies
			// below the upper bound.
			int cmp1 = highValue.CompareTo(value);
			if (includeHighValue)
			{
				isInRange = cmp1 >= 0;
			}
			else
			{
				isInRange = cmp1 > 0;
			}

			if (isInRange)
			{
				int cmp2 = value.CompareTo(lowValue);
				if (includeLowValue)
				{
					isInRange = cmp2 >= 0;
				}
				else
				{
					isInRange = cmp2 > 0;
				}
			}
			return isInRange;
		}

		/// <summary>
		/// Passes only when value is strictly above lowValue. The Greater subclasses put the
		/// expected number in the low slot, e.g. "(3,max)", so 3 fails and 3.01 passes.
		/// </summary>
		public static bool DecimalIsGreater(
										Devart.Data.Oracle.OracleNumber value,
										Devart.Data.Oracle.OracleNumber lowValue,
										Devart.Data.Oracle.OracleNumber highValue,
										bool includeLowValue,
										bool includeHighValue)
		{
			bool isInRange;

			int cmp1 = value.CompareTo(lowValue);
			isInRange = cmp1 > 0;

			return isInRange;
		}

		/// <summary>
		/// Same as DecimalIsGreater but also accepts equality, matching a "[3,max)" interval where
		/// 3 passes.
		/// </summary>
		public static bool DecimalIsGreaterOrEqual(
										Devart.Data.Oracle.OracleNumber value,
										Devart.Data.Oracle.OracleNumber lowValue,
										Devart.Data.Oracle.OracleNumber highValue,
										bool includeLowValue,
										bool includeHighValue)
		{
			bool isInRange;

			int cmp1 = value.CompareTo(lowValue);
			isInRange = cmp1 >= 0;

			return isInRange;
		}

		/// <summary>
		/// Compares value with lowValue alone. The Equal subclasses write the same number into both
		/// bounds, e.g. "[7,7]", so lowValue holds the expected number.
		/// </summary>
		public static bool DecimalIsEqual(
										Devart.Data.Oracle.OracleNumber value,
										Devart.Data.Oracle.OracleNumber lowValue,
										Devart.Data.Oracle.OracleNumber highValue,
										bool includeLowValue,
										bool includeHighValue)
		{
			bool isInRange;

			int cmp = value.CompareTo(lowValue);
			isInRange = cmp == 0;

			return isInRange;
		}

		/// <summary>
		/// Passes when highValue compares above value, i.e. value is strictly below the upper bound
		/// that the Less subclasses put in the high slot, as in "(min,5)".
		/// </summary>
		public static bool DecimalIsLess(
										Devart.Data.Oracle.OracleNumber value,
										Devart.Data.Oracle.OracleNumber lowValue,
										Devart.Data.Oracle.OracleNumber highValue,
										bool includeLowValue,
										bool includeHighValue)
		{
			bool isInRange;

			int cmp1 = highValue.CompareTo(value);
			isInRange = cmp1 > 0;

			return isInRange;
		}

		/// <summary>
		/// Inclusive form of DecimalIsLess: with "(min,5]", a value of 5 gives cmp1 = 0 and passes.
		/// </summary>
		public static bool DecimalIsLessOrEqual(
										Devart.Data.Oracle.OracleNumber value,
										Devart.Data.Oracle.OracleNumber lowValue,
										Devart.Data.Oracle.OracleNumber highValue,
										bool includeLowValue,
										bool includeHighValue)
		{
			bool isInRange;

			int cmp1 = highValue.CompareTo(value);
			isInRange = cmp1 >= 0;

			return isInRange;
		}
	}
	/// <summary>
	/// Base for assertions that test actual numeric data against an interval. Subclasses choose the
	/// interval shape and the comparison.
	/// </summary>
	abstract class DecimalElementInRangeAssertionBase : IAssertion
	{
		#region IAssertion Members
		// return a closure according to child class
		public abstract DecimalRangeChecker GetDecimalElementRangeChecker();

		/// <summary>
		/// Turns the raw expected value into interval text that AssertionHelper.IsNumberAxis can
		/// later split into bounds.
		/// </summary>
		public abstract string ConvertExpectedToInterval(object expected);

		/// <summary>
		/// Every field of every record must pass, and an empty recordset passes. Values are parsed
		/// using the type of their field.
		/// </summary>
		private bool IsInRange(
			object val,
			List<FieldMetaData> valMetaList,
			ITestDataSource valPlugin,
			Devart.Data.Oracle.OracleNumber lowValue,
			Devart.Data.Oracle.OracleNumber highValue,
			bool includeLowValue,
			bool includeHighValue,
			DecimalRangeChecker checker)
		{
			bool isInRange = true;
			if (AssertionHelper.IsEnumerable(val))
			{
				IEnumerable<XElement> valResultset = (IEnumerable<XElement>)val;
				foreach (XElement elmt in valResultset)
				{
					// Each field of the row is tested with its own field's type.
					foreach (XElement field in elmt.Elements())
					{
						// Matches the field's local name against ActualOutputUpperName. When
						// nothing matches, the first metadata entry's type is used, and an empty
						// metadata list then throws ArgumentOutOfRangeException.
						FieldMetaData fieldMeta = valMetaList.Find(m => m.ActualOutputUpperName == field.Name.LocalName) ?? valMetaList[0];
						if (!AssertionHelper.IsInRange2(
													field.Value,
													fieldMeta.FieldDataType,
													valPlugin,
													lowValue,
													highValue,
													includeLowValue,
													includeHighValue,
													checker))
						{
							isInRange = false;
							// Leaves the field loop at the first failing field. The check below
							// then leaves the record loop too, so nothing further is parsed.
							break;
						}
					}
					if (!isInRange)
						break;
				}
			}
			else if (AssertionHelper.IsNumber(val, valMetaList[0].FieldDataType, valPlugin))
			{
				// A scalar that IsNumber accepts is tested once, parsed with the type of the first
				// metadata entry.
				isInRange = AssertionHelper.IsInRange2(
													val.ToString(),
													valMetaList[0].FieldDataType,
													valPlugin,
													lowValue,
													highValue,
													includeLowValue,
													includeHighValue,
													checker);
			}
			else
			{
				// A value that is neither a recordset nor a number fails the claim instead of
				// throwing.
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
			// The interval text has to exist before verification, because the verifier receives it
			// rather than the raw expected value.
			string expectedInterval = ConvertExpectedToInterval(expected);
			AssertionHelper.VerifyInIntervalOfNumAxisClaimArgs(
																actual,
																actualMetaData,
																actualPlugin,
																expectedInterval,
																expectedPlugin);
			DecimalRangeChecker checker = GetDecimalElementRangeChecker();
			
			Devart.Data.Oracle.OracleNumber lowValue;
			Devart.Data.Oracle.OracleNumber highValue;
			bool includeLowValue;
			bool includeHighValue;
			// The out parameters carry the parsed bounds and inclusion flags into IsInRange below.
			AssertionHelper.IsNumberAxis(
										expectedInterval,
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
							includeHighValue,
							checker);	
		}

		#endregion
	}
}
