/*
 * Writes one export to an Excel file, choosing the older format or the 2007 format from the output
 * file name.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using BravaNor.Framework.Storage.IO;

namespace BravaNor.Framework.Storage.Export
{
    /// <summary>
    /// Writes export data (recordset rows or a scalar) to an Excel sheet.
    /// </summary>
    public class ExcelExportWriter : IExportWriter
    {
        public void Export(string outputFileName, object data, long exportRecordCount)
        {
            ExcelFileWriter excelWriter = new ExcelFileWriter(outputFileName, ExcelFileWriterHelper.Is2007ExcelFile(outputFileName));
            // A recordset goes out as one block: each parallel list holds a single entry, and the
            // sheet takes the default title. The column headers come from the rows, and
            // exportRecordCount is passed along as that block's limit.
            if (ExportWriterHelper.IsRecordset(data))
            {
                IEnumerable<XElement> rows = (IEnumerable<XElement>)data;
                excelWriter.SaveToFile(ExcelFileWriterHelper.GetSheetDefaultTitle(), string.Empty,
                    excelWriter.GetFieldColumnHeaders(rows),
                    new List<string> { string.Empty },
                    new List<IEnumerable<XElement>> { rows },
                    new List<long> { exportRecordCount });
            }
            else
            {
                // Any data that is not a recordset is cast to XElement, so data of another type
                // throws InvalidCastException here.
                excelWriter.SaveToFile((XElement)data);
            }
        }
    }
}
