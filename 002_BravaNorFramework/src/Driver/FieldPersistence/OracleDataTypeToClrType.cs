using System;

namespace BravaNor.Framework.Driver.FieldPersistence
{
    public class OracleDataTypeToClrType : IDataTypeToClrType
    {
        public Type ToClrType(int dataType)
        {
            throw new NotImplementedException("issue 5");
        }
    }
}
