using System;

namespace BravaNor.Framework.Driver.FieldPersistence
{
    /// <summary>
    /// Maps an engine-specific type code to the CLR type its values are read as.
    /// </summary>
    public interface IDataTypeToClrType
    {
        Type ToClrType(int dataType);
    }
}
