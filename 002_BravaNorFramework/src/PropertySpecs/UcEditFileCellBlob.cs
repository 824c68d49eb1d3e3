/*
 * Exposes a ResultsetSection read-only. It starts null and nothing in this class sets it.
 */
using BravaNor.Framework.CaseFile;
using BravaNor.Framework.DbObject;

namespace BravaNor.Framework.PropertySpecs
{
    internal class UcEditFileCellBlob
    {
        private ResultsetSection resultsetSection = null;

        public ResultsetSection ResultsetSection
        {
            get { return resultsetSection; }
        }
    }
}
