/*
 * Declares exporting a recordset container to a file, capped at a record count.
 */
namespace BravaNor.Framework.Storage
{
    internal interface IRecordsetExporter
    {
        void Export(string outputFileName, object recordsetContainer, long exportRecordCount);
    }
}
