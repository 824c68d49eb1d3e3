/*
 * Translates an int type code, read as an OleDbType value, into the CLR type used for a column of
 * that type. All text codes map to string, the money and exact numeric codes to decimal, and the
 * three binary codes to byte[].
 */
using System;
using System.Data.OleDb;

namespace BravaNor.Framework.Driver.FieldPersistence
{
    /// <summary>
    /// The CLR type OLE DB reads for an OleDbType code of an Excel column; object when it has none
    /// here.
    /// </summary>
    public class ExcelDataTypeToClrType : IDataTypeToClrType
    {
        public Type ToClrType(int dataType)
        {
            // The int is cast straight to OleDbType, so a code outside the listed cases falls to
            // the default and gives object rather than failing.
            switch ((OleDbType)dataType)
            {
                case OleDbType.WChar:
                case OleDbType.VarWChar:
                case OleDbType.LongVarWChar:
                case OleDbType.Char:
                case OleDbType.VarChar:
                case OleDbType.LongVarChar:
                case OleDbType.BSTR: return typeof(string);
                case OleDbType.Double: return typeof(double);
                case OleDbType.Single: return typeof(float);
                case OleDbType.Currency:
                case OleDbType.Decimal:
                case OleDbType.Numeric:
                case OleDbType.VarNumeric: return typeof(decimal);
                case OleDbType.Date:
                case OleDbType.DBDate:
                case OleDbType.DBTimeStamp: return typeof(DateTime);
                // DBTime alone maps to TimeSpan, and the other date and time codes give DateTime.
                case OleDbType.DBTime: return typeof(TimeSpan);
                case OleDbType.Boolean: return typeof(bool);
                case OleDbType.Integer: return typeof(int);
                case OleDbType.SmallInt: return typeof(short);
                case OleDbType.BigInt: return typeof(long);
                // TinyInt is signed and maps to sbyte, while UnsignedTinyInt maps to byte.
                case OleDbType.TinyInt: return typeof(sbyte);
                case OleDbType.UnsignedTinyInt: return typeof(byte);
                case OleDbType.Guid: return typeof(Guid);
                case OleDbType.Binary:
                case OleDbType.VarBinary:
                case OleDbType.LongVarBinary: return typeof(byte[]);
                default: return typeof(object);
            }
        }
    }
}
