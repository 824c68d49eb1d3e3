/*
 * Names where a recordset is stored: XML or SQLite.
 */
using System.Reflection;

namespace BravaNor.Framework.Storage
{
    [Obfuscation]
    public enum StorageMediaType
    {
        Xml,
        Sqlite
    }
}
