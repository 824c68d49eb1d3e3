namespace BravaNor.Utils.Db
{
    /// <summary>
    /// Text helpers for SQL statements and argument names.
    /// </summary>
    public static class SqlTextHelper
    {
        /// <summary>
        /// Removes every trailing c, e.g. ("select 1;;", ';') gives "select 1".
        /// </summary>
        public static string RightTrimCharacter(string text, char c)
        {
            if (text == null)
                return null;
            return text.TrimEnd(c);
        }

        /// <summary>
        /// Removes every leading c, e.g. (":id", ':') gives "id".
        /// </summary>
        public static string LeftTrimCharacter(string text, char c)
        {
            if (text == null)
                return null;
            return text.TrimStart(c);
        }
    }
}
