/*
 * Writes a query result to an XML file wrapped in a resultset element. A sequence of XElement
 * records goes through RecordsetXElmtTextWriter together with the record count; any other object
 * is treated as a single XElement. The whole text is built in memory and written in one call.
 */
using System.Collections.Generic;
using System.Text;
using System.Xml.Linq;
using System.IO;
using BravaNor.Framework.Storage.IO;

namespace BravaNor.Framework.Storage.Export
{
    class XmlExportWriter : IExportWriter
    {
        private void ExportScalar(string xmlFile, XElement dataRootElement)
        {
            StringBuilder fileContent = new StringBuilder();
            fileContent.AppendLine("<resultset>");
            fileContent.AppendLine(dataRootElement.ToString());
            fileContent.AppendLine("</resultset>");
            // File.WriteAllText with Encoding.UTF8 writes a byte-order mark and replaces any
            // existing file.
            File.WriteAllText(xmlFile, fileContent.ToString(), Encoding.UTF8);
        }

        private void ExportRecordset(string xmlFile, IEnumerable<XElement> listRecordElement, long exportRecordCount)
        {
            StringBuilder fileContent = new StringBuilder();
            fileContent.AppendLine("<resultset>");
            RecordsetXElmtTextWriter recordTextWriter = new RecordsetXElmtTextWriter(listRecordElement, true, exportRecordCount);
            fileContent.AppendLine(recordTextWriter.StringBuilder.ToString());
            fileContent.AppendLine("</resultset>");
            File.WriteAllText(xmlFile, fileContent.ToString(), Encoding.UTF8);
        }

        #region IExportWriter Members

        public void Export(string fileName, object obj, long exportRecordCount)
        {
            
            if (ExportWriterHelper.IsRecordset(obj))
            {
                ExportRecordset(fileName, (IEnumerable<XElement>)obj, exportRecordCount);
            }
            else
            {
                // Anything that is not a record sequence is cast to XElement, so another type
                // raises InvalidCastException; null also takes this branch.
                ExportScalar(fileName, (XElement)obj);
            }
            
        }

        #endregion
    }
}
