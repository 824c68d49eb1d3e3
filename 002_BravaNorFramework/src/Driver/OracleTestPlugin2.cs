/*
 * Adapts Devart's Oracle provider to the tool's ITestDataSource interface. It opens connections,
 * builds commands from statement declarations, fills parameters from text, and tells cursor
 * arguments from scalar ones. A command is assembled in steps: PrepareCommand creates it with its
 * parameters but no text, UpdateCommandText sets the SQL, and AssignParameterValue converts each
 * textual value into what the parameter's type needs. Argument types arrive as ORA_-prefixed names
 * that are mapped to OracleDbType codes, and an unknown name becomes VarChar.
 */
using System;
using System.Collections.Generic;
using Devart.Data.Oracle;
using System.Data;
using System.Data.Common;
using System.Collections;
using BravaNor.Utils.Db;
using BravaNor.Framework.DbObject;
using BravaNor.Framework.Common;

namespace BravaNor.Framework.Driver
{
    class OracleTestPlugin2 : ITestDataSource
    {
        /// <summary>
        /// Created once per plugin instance and returned unchanged by FieldPersistenceService.
        /// </summary>
        BravaNor.Framework.Driver.FieldPersistence.IFieldPersistence m_FieldPersistenceService = new FieldPersistence.OracleFieldPersistence2();

        /// <summary>
        /// Called only from UpdateCommandText, and only for Text commands, so stored-procedure
        /// names never pass through it.
        /// </summary>
        private string RemoveTailedSemiColons(string sql)
        {
            return SqlTextHelper.RightTrimCharacter(sql, ';');
        }

        /// <summary>
        /// Matching ignores surrounding spaces and letter case; for example, " ora_varchar2 " maps
        /// to VarChar. ORA_VARCHAR and ORA_VARCHAR2, ORA_NVARCHAR and ORA_NVARCHAR2, and ORA_FLOAT
        /// and ORA_REAL are synonyms. Any unlisted name, such as "ORA_CLOB", becomes VarChar
        /// without an error, and a null text raises NullReferenceException at Trim.
        /// </summary>
        private int GetArgumentType(string argumentTypeText)
        {
            const string ORA_CHAR = "ORA_CHAR";
            const string ORA_VARCHAR = "ORA_VARCHAR";
            const string ORA_VARCHAR2 = "ORA_VARCHAR2";
            const string ORA_NCHAR = "ORA_NCHAR";
            const string ORA_NVARCHAR = "ORA_NVARCHAR";
            const string ORA_NVARCHAR2 = "ORA_NVARCHAR2";
            const string ORA_NUMBER = "ORA_NUMBER";
            const string ORA_DATETIME = "ORA_DATETIME";
            const string ORA_TIMESTAMP = "ORA_TIMESTAMP";
            const string ORA_TIMESTAMPLOCAL = "ORA_TIMESTAMPLOCAL";
            const string ORA_TIMESTAMPWITHTZ = "ORA_TIMESTAMPWITHTZ";
            const string ORA_INTERVALDAYTOSECOND = "ORA_INTERVALDAYTOSECOND";
            const string ORA_INTERVALYEARTOMONTH = "ORA_INTERVALYEARTOMONTH";
            const string ORA_INT = "ORA_INT";
            const string ORA_FLOAT = "ORA_FLOAT";
            const string ORA_REAL = "ORA_REAL";
            const string ORA_DOUBLE = "ORA_DOUBLE";
            const string ORA_ROWID = "ORA_ROWID";
            const string ORA_CURSOR = "ORA_CURSOR";
            OracleDbType specificDbType=OracleDbType.VarChar;
            string argTypeName = argumentTypeText.Trim().ToUpper();
            switch (argTypeName)
            {
                case ORA_CHAR:
                    specificDbType = OracleDbType.Char;break;
                case ORA_VARCHAR:
                case ORA_VARCHAR2:
                    specificDbType = OracleDbType.VarChar; break;
                case ORA_NCHAR:
                    specificDbType = OracleDbType.NChar; break;
                case ORA_NVARCHAR:
                case ORA_NVARCHAR2:
                    specificDbType = OracleDbType.NVarChar; break;
                case ORA_NUMBER:
                    specificDbType = OracleDbType.Number; break;
                // ORA_DATETIME maps to Oracle's Date type, which AssignParameterValue fills
                // through the date-time parser rather than as a raw string.
                case ORA_DATETIME:
                    specificDbType = OracleDbType.Date; break;
                case ORA_TIMESTAMP:
                    specificDbType = OracleDbType.TimeStamp; break;
                case ORA_TIMESTAMPLOCAL:
                    specificDbType = OracleDbType.TimeStampLTZ; break;
                case ORA_TIMESTAMPWITHTZ:
                    specificDbType = OracleDbType.TimeStampTZ; break;
                case ORA_INTERVALDAYTOSECOND:
                    specificDbType = OracleDbType.IntervalDS; break;
                case ORA_INTERVALYEARTOMONTH:
                    specificDbType = OracleDbType.IntervalYM; break;
                case ORA_INT:
                    specificDbType = OracleDbType.Integer; break;
                case ORA_FLOAT:
                case ORA_REAL:
                    specificDbType = OracleDbType.Float; break;
                case ORA_DOUBLE:
                    specificDbType = OracleDbType.Double; break;
                case ORA_ROWID:
                    specificDbType = OracleDbType.RowId; break;
                case ORA_CURSOR:
                    specificDbType = OracleDbType.Cursor; break;
                default:
                    specificDbType = OracleDbType.VarChar;
                    break;
            }
            // Returned as an int; PrepareCommand and IsRecordsetTypeArgument cast it back to
            // OracleDbType.
            return (int)(specificDbType);
        }

        public DateTime GetDbServerTime(DbConnection conn)
        {
            // sysdate reads the database server's clock, not this machine's.
            const string sql = "Select sysdate from dual ";
            // The connection passed in must already be open, because ExecuteScalar runs on it
            // directly.
            DbCommand cmd = new OracleCommand();
            cmd.Connection = conn;
            cmd.CommandType = CommandType.Text;
            cmd.CommandText = sql;
            return (DateTime)cmd.ExecuteScalar();
        }

        public bool IsRecordsetTypeArgument(string argumentTypeText)
        {
            // A type name counts as a recordset argument only when it maps to Cursor, that is
            // "ORA_CURSOR" in any letter case.
            if (GetArgumentType(argumentTypeText) == (int)OracleDbType.Cursor) return true;
            return false;
        }

        public bool IsRecordsetTypeParameter(DbParameter param)
        {
            // A null parameter is treated as scalar instead of raising; a non-Oracle parameter
            // still raises InvalidCastException at the cast below.
            if (param == null) return false;
            if (((OracleParameter)param).OracleDbType == OracleDbType.Cursor) return true;
            return false;
        }

        public DbConnection CreateConnection(string connString)
        {
            // The connection is returned unopened.
            return new OracleConnection { ConnectionString = connString };
        }

        public DbCommand PrepareCommand(IStatementDeclaration statement)
        {
            DbCommand cmd = new OracleCommand();
            cmd.CommandType = statement.CommandType;//should be "Text" or "StoredProcedure"

            OracleParameter param;
            IList<StatementArgument> lstArg = statement.ListArgument;
            foreach (var item in lstArg)
            {
                // Client-side arguments and statement-result arguments exist only inside the tool
                // and are never sent to Oracle; anonymous outputs are read from the reader.
                if (item.Direction != ArgumentDirection.ClientSide && item.Direction != ArgumentDirection.AnonymousOutput
                    && !item.IsSqlStmtResultArg)
                {
                    param = new OracleParameter();
                    param.Direction = ArgumentDirectionHelper.ConvertToParamDirection(item.Direction);
                    // The type comes from the argument's text name, so an unrecognised TypeStr
                    // yields a VarChar parameter.
                    param.OracleDbType = (OracleDbType)GetArgumentType(item.TypeStr);
                    param.Size = item.Size;
                    // Uses NormalizeArgumentName, so parameter names follow the same rule the
                    // plugin exposes to its callers.
                    param.ParameterName = NormalizeArgumentName(item.Name);
                    cmd.Parameters.Add(param);
                }
            }

            // CommandText and Connection are still unset here; UpdateCommandText supplies the text
            // before the command is run.
            return cmd;
        }

        public void UpdateCommandText(DbCommand cmd, string newCmdText)
        {
            cmd.CommandText = newCmdText.Trim();
            // Trimming comes first so that a semicolon followed by spaces or a newline, as in
            // "select 1 from dual; ", sits at the very end when RemoveTailedSemiColons runs.
            if (cmd.CommandType == CommandType.Text)
            {
                cmd.CommandText = RemoveTailedSemiColons(cmd.CommandText);
            }
        }

        /// <summary>
        /// Date and the three timestamp types go through DateTimeParser: the exact format is used
        /// when one is given, the free-form parser when dateTimeFormat is null or empty. Interval
        /// types use Devart's interval parsers, and every other type receives the raw string for
        /// the provider to convert. Parse errors are not caught here.
        /// </summary>
        public void AssignParameterValue(DbParameter param, string value, string dateTimeFormat)
        {
            OracleParameter p = (OracleParameter)param;
            if ((p.OracleDbType == OracleDbType.Date)
                || (p.OracleDbType == OracleDbType.TimeStamp)
                || (p.OracleDbType == OracleDbType.TimeStampLTZ)
                || (p.OracleDbType == OracleDbType.TimeStampTZ)
                )
            {
                if (string.IsNullOrEmpty(dateTimeFormat))
                {
                    p.Value = DateTimeParser.ParseUtc(value);
                }
                else
                {
                    p.Value = DateTimeParser.ParseExactUtc(value, dateTimeFormat);
                }
            }
            else if (p.OracleDbType == OracleDbType.IntervalDS)
            {
                p.Value = OracleIntervalDS.Parse(value);
            }
            else if (p.OracleDbType == OracleDbType.IntervalYM)
            {
                p.Value = OracleIntervalYM.Parse(value);
            }
            else
            {
                p.Value = value;
            }
        }

        /// <summary>
        /// Always reported as true for this provider.
        /// </summary>
        public bool TransactionSupported { get { return true; } }

        public bool HoldResultsetMustWithNamedArgInSP { get { return true; } }

        public string NormalizeArgumentName(string argumentName)
        {
            return SqlTextHelper.LeftTrimCharacter(argumentName, ':');
        }

        public BravaNor.Framework.Driver.FieldPersistence.IFieldPersistence FieldPersistenceService
        {
            get { return m_FieldPersistenceService; }
        }
    }
}
