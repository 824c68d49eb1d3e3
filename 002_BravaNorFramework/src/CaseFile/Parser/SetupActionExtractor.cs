/*
 * Turns the children of a setup or teardown element into a list of SetupAction entries, one per
 * child. It picks the parser by the child's local name: DataPumpStatementParser for a statement,
 * DataPumpSectionParser for a dataPump. Both parsers get the case name, the declared statements
 * and the global setting element. The list keeps document order, so actions run in the order they
 * are written, and any other child aborts the whole read.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using BravaNor.Framework.Common;
using BravaNor.Framework.DbObject;

namespace BravaNor.Framework.CaseFile.Parser
{
    /// <summary>
    /// Reads a setup or teardown element: its statement children (a statement call, Action = its
    /// ResultsetSection) and dataPump children (Action = its DataPumpSection), in file order.
    /// </summary>
    internal static class SetupActionExtractor
    {
        public static List<SetupAction> Extract(string caseName,
                                                IEnumerable<IStatementDeclaration> listStatement,
                                                XElement globalSettingElement,
                                                XElement actionsRootElement)
        {
            List<SetupAction> actions = new List<SetupAction>();
            // A case with no setup or teardown element gets an empty list rather than null, so
            // callers can loop over the result without a check.
            if (actionsRootElement == null)
                return actions;
            foreach (XElement actionElement in actionsRootElement.Elements())
            {
                switch (actionElement.Name.LocalName)
                {
                    case "statement":
                        DataPumpStatementParser stmtParser = new DataPumpStatementParser(caseName, listStatement, globalSettingElement, actionElement);
                        actions.Add(new SetupAction { ActionType = SetupActionType.OrdinaryStatement, Action = stmtParser.StatementSection });
                        break;
                    case "dataPump":
                        DataPumpSectionParser pumpParser = new DataPumpSectionParser(caseName, listStatement, globalSettingElement, actionElement);
                        actions.Add(new SetupAction { ActionType = SetupActionType.DataPumpAction, Action = pumpParser.PumpSection });
                        break;
                    // Unknown children are not skipped. For example, a <sql> child under the
                    // teardown of case 'A' fails with "<sql> in the teardown of Test Case 'A' is
                    // neither a statement nor a dataPump."
                    default:
                        string format = "<{0}> in the {1} of Test Case '{2}' is neither a statement nor a dataPump.";
                        throw new BravaNorException(string.Format(format, actionElement.Name.LocalName, actionsRootElement.Name.LocalName, caseName));
                }
            }
            return actions;
        }
    }
}
