/*
 * Names the ways a database command is run: scalar, non-query or reader.
 */
using System.Reflection;

namespace BravaNor.Framework.DbObject
{
    [Obfuscation]
    public enum DbCommandExecuteType
    {
        ExecuteScalar,
        ExecuteNoQuery,
        ExecuteReader
    }
}
