/*
 * Tells recordset exports from scalar ones: a recordset is any sequence of XElement.
 */
using System.Collections.Generic;
using System.Xml.Linq;

namespace BravaNor.Framework.Storage.Export
{
    class ExportWriterHelper
    {
        public static bool IsRecordset(object obj)
        {
            return obj is IEnumerable<XElement>;
        }
    }
}
