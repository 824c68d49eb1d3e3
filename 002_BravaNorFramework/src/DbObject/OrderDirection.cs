/*
 * Names the two sort orders, ascending and descending.
 */
using System.Reflection;

namespace BravaNor.Framework.DbObject
{
    [Obfuscation]
    internal enum OrderDirection
    {
        Ascending,
        Descending
    }
}
