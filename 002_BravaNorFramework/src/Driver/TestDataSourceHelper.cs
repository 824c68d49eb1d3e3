using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using BravaNor.Framework.Common;
using BravaNor.Framework.DbObject;
using BravaNor.Utils.Db;

namespace BravaNor.Framework.Driver
{
    /// <summary>
    /// The rules the plugins share with OracleTestPlugin2, written once.
    /// </summary>
    internal static class TestDataSourceHelper
    {
        /// <summary>
        /// Maps an argument type name from a case file to a provider type code: first the SQL
        /// names in sqlTypeNames, then the provider enum's own names; matching ignores case and
        /// surrounding whitespace; unknown names give defaultType.
        /// </summary>
        public static int GetArgumentType<TDbType>(string argumentTypeText, Dictionary<string, TDbType> sqlTypeNames, TDbType defaultType)
            where TDbType : struct
        {
            string argTypeName = argumentTypeText.Trim().ToUpperInvariant();
            TDbType specificDbType;
            if (!sqlTypeNames.TryGetValue(argTypeName, out specificDbType)
                && !(Enum.TryParse(argTypeName, true, out specificDbType) && Enum.IsDefined(typeof(TDbType), specificDbType)))
            {
                specificDbType = defaultType;
            }
            return Convert.ToInt32(specificDbType);
        }

        /// <summary>
        /// The arguments sent as parameters: client-side arguments and statement-result arguments
        /// exist only inside the tool, and anonymous outputs are read from the command's reader.
        /// </summary>
        public static IEnumerable<StatementArgument> ParameterArguments(IStatementDeclaration statement)
        {
            return statement.ListArgument.Where(item => item.Direction != ArgumentDirection.ClientSide
                && item.Direction != ArgumentDirection.AnonymousOutput && !item.IsSqlStmtResultArg);
        }

        /// <summary>
        /// A timeout below zero leaves the provider's own default.
        /// </summary>
        public static void SetCommandTimeout(DbCommand cmd, int commandTimeout)
        {
            if (commandTimeout >= 0)
                cmd.CommandTimeout = commandTimeout;
        }

        /// <summary>
        /// Trailing semicolons are only stripped for Text commands. Stored procedure names are only
        /// trimmed.
        /// </summary>
        public static void UpdateCommandText(DbCommand cmd, string newCmdText)
        {
            cmd.CommandText = newCmdText.Trim();
            if (cmd.CommandType == CommandType.Text)
            {
                cmd.CommandText = SqlTextHelper.RightTrimCharacter(cmd.CommandText, ';');
            }
        }

        /// <summary>
        /// With no format given, the value is parsed freely. Otherwise it must match dateTimeFormat
        /// exactly.
        /// </summary>
        public static DateTime ParseDateTime(string value, string dateTimeFormat)
        {
            if (string.IsNullOrEmpty(dateTimeFormat))
            {
                return DateTimeParser.ParseUtc(value);
            }
            return DateTimeParser.ParseExactUtc(value, dateTimeFormat);
        }
    }
}
