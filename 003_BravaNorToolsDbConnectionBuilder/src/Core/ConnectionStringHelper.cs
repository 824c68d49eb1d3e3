/*
 * Pulls the value that follows a given key out of a connection string by plain text search.
 */
using System;

namespace BravaNor.Tools.DbConnectionBuilder.Core
{
    internal static class ConnectionStringHelper
    {
        public static string ExtractKeyValue(string keyString, string connectionstring)
        {
            var retValue = string.Empty;

            // The match ignores case and keyString is taken literally, so the value begins right
            // after it. The value runs to the next semicolon, or failing that to the next double
            // quote, or else to the end. Example: key "Server=" in "Server=db1;Port=5432" gives
            // start 7, semicolon 10 and result "db1". An absent key gives an empty string, and the
            // value is not trimmed.
            int indexOfKeyString = connectionstring.IndexOf(keyString, StringComparison.OrdinalIgnoreCase);
            int indexOfKeyStringEnding = indexOfKeyString + keyString.Length;

            //make sure memory does not out of range.
            if (connectionstring.Length <= indexOfKeyStringEnding + 1)
            {
                return retValue;
            }

            int indexOfSemicolon = connectionstring.IndexOf(";", indexOfKeyStringEnding, StringComparison.Ordinal);
            if (indexOfSemicolon < 0)
            {
                indexOfSemicolon = connectionstring.IndexOf("\"", indexOfKeyStringEnding, StringComparison.Ordinal);
            }

            if (indexOfKeyString >= 0)
            {
                if (indexOfSemicolon < 0)
                {
                    retValue = connectionstring.Substring(indexOfKeyStringEnding);
                }
                else
                {
                    retValue = connectionstring.Substring(indexOfKeyStringEnding, indexOfSemicolon - indexOfKeyStringEnding);
                }
            }

            return retValue;
            
        }
    }
}
