/*
 * Builds a DataPumpSection in its constructor. It runs DataPumpStatementParser on the
 * pumpSourceStatement child and then on the pumpDestinationStatement child, giving both the same
 * case name, declarations and global settings. The PumpSection property returns the filled object.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using BravaNor.Framework.DbObject;


namespace BravaNor.Framework.CaseFile.Parser
{
    class DataPumpSectionParser
    {
        /// <summary>
        /// Created once per parser, so PumpSection always returns this same instance with both
        /// sections set.
        /// </summary>
        DataPumpSection m_PumpSection = new DataPumpSection();
        public DataPumpSectionParser(   string caseName, 
                                        IEnumerable<IStatementDeclaration> listStatement,
                                        XElement globalSettingElement,
                                        XElement pumpSectionRootElement)
        {
            // Element returns null when the child is missing, and that null is handed on to
            // DataPumpStatementParser unchanged.
            XElement pumpSrcElement = pumpSectionRootElement.Element("pumpSourceStatement");
            DataPumpStatementParser p1 = new DataPumpStatementParser(
                                                            caseName,
                                                            listStatement,
                                                            globalSettingElement,
                                                            pumpSrcElement);
            m_PumpSection.PumpSrcResultsetSection = p1.StatementSection;

            // The source is parsed first, so an error in it throws before the destination element
            // is read.
            XElement pumpDestElement = pumpSectionRootElement.Element("pumpDestinationStatement");
            DataPumpStatementParser p2 = new DataPumpStatementParser(
                                                            caseName,
                                                            listStatement,
                                                            globalSettingElement,
                                                            pumpDestElement);
            m_PumpSection.PumpDestResultsetSection = p2.StatementSection;
        }

        public DataPumpSection PumpSection
        {
            get
            {
                return m_PumpSection;
            }
        }
    }

}
