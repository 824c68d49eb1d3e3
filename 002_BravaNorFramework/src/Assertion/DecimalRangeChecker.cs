namespace BravaNor.Framework.Assertion
{
    /// <summary>
    /// Tells whether value lies in the range given by the bounds; the signature of every checker in
    /// DecimalRangeCheckerPool.
    /// </summary>
    internal delegate bool DecimalRangeChecker(
                                Devart.Data.Oracle.OracleNumber value,
                                Devart.Data.Oracle.OracleNumber lowValue,
                                Devart.Data.Oracle.OracleNumber highValue,
                                bool includeLowValue,
                                bool includeHighValue);
}
