/*
 * Turns one pump statement element into a ResultsetSection. It reads the global default output
 * setting and finds the declaration named by statementAlias. It applies the inputArguments values
 * through StatementInputArgsProcessor, then builds the output setting from the element and the
 * global default.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using BravaNor.Framework.DbObject;
using BravaNor.Framework.Common;


namespace BravaNor.Framework.CaseFile.Parser
{
    class DataPumpStatementParser
    {
        ResultsetSection m_StatementSection = new ResultsetSection();
        public DataPumpStatementParser( string caseName,
                                        IEnumerable<IStatementDeclaration> listStatement,
                                        XElement globalSettingElement,
                                        XElement statementRootElement)
        {
            // The global setting element is parsed again for each statement, so source and
            // destination each get their own default object.
            DefaultRsOutputSettingParser globalOutputSettingParser = 
                new DefaultRsOutputSettingParser(globalSettingElement);
            DefaultRsOutputSetting globalOutputSetting = globalOutputSettingParser.Setting;

            XAttribute statementAliasAttr = statementRootElement.Attribute("statementAlias");
            // A missing statementAlias attribute makes this line throw NullReferenceException
            // rather than BravaNorException.
            string statementAlias = statementAliasAttr.Value.Trim();

            // The first declaration whose FindByAlias returns true wins, so a duplicated alias
            // resolves to the earliest entry in listStatement.
            IStatementDeclaration foundSqlElement = 
                listStatement.FirstOrDefault(sql => sql.FindByAlias(statementAlias));

            if (foundSqlElement == null)
            {
                // The message names both the missing alias and the test case to help locate the
                // bad reference.
                string format = "statementAlias'{0}' used in Test Case '{1}' cannot be found in sqlDeclarations and procDeclarations";
                string errorMsg = String.Format(format, statementAlias, caseName);
                throw new BravaNorException(errorMsg);
            }

            // A missing inputArguments child yields null, which is passed to the processor as is.
            XElement sqlInputArgsElement =
                statementRootElement.Element("inputArguments");

            StatementInputArgsProcessor sqlInArgProcessor =
                new StatementInputArgsProcessor(
                        sqlInputArgsElement,
                        foundSqlElement);

            IStatementDeclaration preparedSqlElement =
                sqlInArgProcessor.StatementWithInArgValues;

            // Element-level output settings are combined with the global default.
            IResultsetOutputSetting outputSetting =
                ResultsetOutputSettingHelper.CreateResultsetOutputSetting(statementRootElement, globalOutputSetting);
               
            m_StatementSection.OutputSetting = outputSetting;
            m_StatementSection.StatementDeclaration = preparedSqlElement;

            //assume source is non-update resultset,
            // rs of update SQL/Prc doesnot have meta data
            m_StatementSection.IsTargetResultset = false; 


        }

        public ResultsetSection StatementSection
        {
            get
            {
                return m_StatementSection;
            }
        }
    }
}
