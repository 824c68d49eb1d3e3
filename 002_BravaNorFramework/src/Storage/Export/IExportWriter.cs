namespace BravaNor.Framework.Storage.Export
{
    public interface IExportWriter
    {
        /// <summary>
        /// data is a recordset (IEnumerable&lt;XElement&gt; rows) or a scalar (XElement);
        /// exportRecordCount limits how many records are written.
        /// </summary>
        void Export(string outputFileName, object data, long exportRecordCount);
    }
}
