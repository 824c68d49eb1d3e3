/*
 * Declares the settings for outputting a resultset: which arguments and fields are output, field
 * output names and null placeholders, CDATA wrapping of strings, and how many records to export.
 */
using System.Collections.Generic;

namespace BravaNor.Framework.CaseFile
{
    public interface IResultsetOutputSetting
    {
        string OutputArgument { get; }

        bool OutputAllOutArguments { get; }

        bool IndicateOutputAllFields { get; }

        bool WrapStringByCDATA { get; set; }

        long ExportRecordCount { get; set; }

        void AddOutputFieldName(string fieldName, string outputName, string nullValuePlaceHolder);

        Dictionary<string, string> GetFieldOutputNamePairs();

        Dictionary<string, string> GetFieldNullPlaceholderPairs();
    }
}
