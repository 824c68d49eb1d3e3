/*
 * Holds the pair of source and destination ResultsetSection objects for a data pump;
 * DataPumpSectionParser sets both.
 */
namespace BravaNor.Framework.CaseFile
{
    class DataPumpSection
    {
        public ResultsetSection PumpSrcResultsetSection
        {
            get;
            set;
        }

        public ResultsetSection PumpDestResultsetSection
        {
            get;
            set;
        }


    }
}
