/*
 * Declares what the engine needs from a database driver. That covers creating connections,
 * building a command from a statement declaration, setting its text and filling parameters from
 * text with a date-time format. It also reads server time, detects recordset-type arguments,
 * normalizes argument names and gives the field persistence service.
 */
using System;
using System.Data.Common;
using BravaNor.Framework.DbObject;
using BravaNor.Framework.Driver.FieldPersistence;

namespace BravaNor.Framework.Driver
{
    public interface ITestDataSource
    {
        DateTime GetDbServerTime(DbConnection conn);

        bool IsRecordsetTypeArgument(string argumentTypeText);

        bool IsRecordsetTypeParameter(DbParameter param);

        DbConnection CreateConnection(string connString);

        DbCommand PrepareCommand(IStatementDeclaration statement);

        void UpdateCommandText(DbCommand cmd, string newCmdText);

        void AssignParameterValue(DbParameter param, string value, string dateTimeFormat);

        bool TransactionSupported { get; }

        bool HoldResultsetMustWithNamedArgInSP { get; }

        string NormalizeArgumentName(string argumentName);

        IFieldPersistence FieldPersistenceService { get; }
    }
}
