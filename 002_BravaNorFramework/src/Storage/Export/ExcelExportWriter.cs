using System;

namespace BravaNor.Framework.Storage.Export
{
    /// <summary>
    /// Writes export data (recordset rows or a scalar) to an Excel sheet.
    /// </summary>
    public class ExcelExportWriter : IExportWriter
    {
        public void Export(string outputFileName, object data, long exportRecordCount)
        {
            throw new NotImplementedException("issue 6");
        }
    }
}
