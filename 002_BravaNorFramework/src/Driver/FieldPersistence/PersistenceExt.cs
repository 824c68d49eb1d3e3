using System;
using System.Collections.Generic;
using System.Data.Common;

namespace BravaNor.Framework.Driver.FieldPersistence
{
    public static class PersistenceExt
    {
        /// <summary>
        /// Array type flag: a bit OR-ed into a type code to mark a PL/SQL array parameter.
        /// </summary>
        public const int 数组类型标记 = 0x40000000;

        /// <summary>
        /// The same field persistence, with a converter from its type codes to CLR types attached.
        /// </summary>
        public static IFieldPersistence WithDataTypeConverter(this IFieldPersistence fieldPersistence, IDataTypeToClrType dataTypeConverter)
        {
            return new FieldPersistenceWithDataTypeConverter(fieldPersistence, dataTypeConverter);
        }
    }

    /// <summary>
    /// Hands every IFieldPersistence member on to the wrapped persistence and carries the type
    /// converter beside it.
    /// </summary>
    public class FieldPersistenceWithDataTypeConverter : IFieldPersistence
    {
        private readonly IFieldPersistence inner;

        public FieldPersistenceWithDataTypeConverter(IFieldPersistence inner, IDataTypeToClrType dataTypeConverter)
        {
            this.inner = inner;
            this.DataTypeConverter = dataTypeConverter;
        }

        public IDataTypeToClrType DataTypeConverter { get; private set; }

        public List<int> ListSupportedScalarDataType { get { return inner.ListSupportedScalarDataType; } }

        public List<int> ListSupportedRecordsetDataType { get { return inner.ListSupportedRecordsetDataType; } }

        public string ConvertToString(object value, int valueType)
        {
            return inner.ConvertToString(value, valueType);
        }

        public decimal RestoreStringToDecimal(string valueStr, int valueType)
        {
            return inner.RestoreStringToDecimal(valueStr, valueType);
        }

        public Devart.Data.Oracle.OracleNumber RestoreStringToLargeDecimal(string valueStr, int valueType)
        {
            return inner.RestoreStringToLargeDecimal(valueStr, valueType);
        }

        public int GetSpecificDbType(DbDataReader dataReader, int columnIndex)
        {
            return inner.GetSpecificDbType(dataReader, columnIndex);
        }

        public int GetSpecificDbType(DbParameter dbParam)
        {
            return inner.GetSpecificDbType(dbParam);
        }

        public int NumberTypeWhenParseLiteral { get { return inner.NumberTypeWhenParseLiteral; } }

        public bool IsStringType(int valueType)
        {
            return inner.IsStringType(valueType);
        }
    }
}
