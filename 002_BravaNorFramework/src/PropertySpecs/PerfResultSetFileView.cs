/*
 * Exposes one CsvRsltView through a read-only property. The field starts null and nothing in this
 * class assigns it.
 */
using BravaNor.Framework.Diff;
using BravaNor.Framework.Storage;

namespace BravaNor.Framework.PropertySpecs
{
    internal class PerfResultSetFileView
    {
        private CsvRsltView resultView = null;

        public CsvRsltView ResultView
        {
            get { return resultView; }
        }
    }
}
