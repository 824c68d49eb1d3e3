using System;
using System.Collections.Generic;
using System.Data.Common;

namespace BravaNor.Framework.Driver.FieldPersistence
{
    public class ExcelFieldPersistence : IFieldPersistence
    {
        public List<int> ListSupportedScalarDataType
        {
            get { throw new NotImplementedException("issue 5"); }
        }

        public List<int> ListSupportedRecordsetDataType
        {
            get { throw new NotImplementedException("issue 5"); }
        }

        public int NumberTypeWhenParseLiteral
        {
            get { throw new NotImplementedException("issue 5"); }
        }

        public string ConvertToString(object value, int valueType)
        {
            throw new NotImplementedException("issue 5");
        }

        public decimal RestoreStringToDecimal(string valueStr, int valueType)
        {
            throw new NotImplementedException("issue 5");
        }

        public Devart.Data.Oracle.OracleNumber RestoreStringToLargeDecimal(string valueStr, int valueType)
        {
            throw new NotImplementedException("issue 5");
        }

        public int GetSpecificDbType(DbDataReader dataReader, int columnIndex)
        {
            throw new NotImplementedException("issue 5");
        }

        public int GetSpecificDbType(DbParameter dbParam)
        {
            throw new NotImplementedException("issue 5");
        }

        public bool IsStringType(int valueType)
        {
            throw new NotImplementedException("issue 5");
        }
    }
}
