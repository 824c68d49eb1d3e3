/*
 * Declares a service that converts field values to and from text, keyed by an int type code read
 * from a reader column or a DbParameter. It also lists the codes supported for scalars and for
 * recordsets, gives the code used for parsed number literals, and tells which codes are strings.
 */
using System.Collections.Generic;
using System.Data.Common;

namespace BravaNor.Framework.Driver.FieldPersistence
{
    public interface IFieldPersistence
    {
        List<int> ListSupportedScalarDataType { get; }

        List<int> ListSupportedRecordsetDataType { get; }

        string ConvertToString(object value, int valueType);

        decimal RestoreStringToDecimal(string valueStr, int valueType);

        /// <summary>
        /// As RestoreStringToDecimal, in a number wide enough for Oracle's 38 digits.
        /// </summary>
        Devart.Data.Oracle.OracleNumber RestoreStringToLargeDecimal(string valueStr, int valueType);

        int GetSpecificDbType(DbDataReader dataReader, int columnIndex);

        int GetSpecificDbType(DbParameter dbParam);

        int NumberTypeWhenParseLiteral { get; }

        bool IsStringType(int valueType);
    }
}
