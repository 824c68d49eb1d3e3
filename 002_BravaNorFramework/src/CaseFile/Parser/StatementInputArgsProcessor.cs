/*
 * Clones a statement declaration and writes a case's input values onto the matching arguments of
 * the clone, leaving the original declaration as it was. Each argument element either carries a
 * literal value or, when valueIsReferFieldName is true, the name of a field whose value must be
 * looked up later. StatementWithInArgValues returns the filled clone.
 */
using System;
using System.Linq;
using BravaNor.Framework.Common;
using BravaNor.Framework.DbObject;
using System.Xml.Linq;

namespace BravaNor.Framework.CaseFile.Parser
{
    /// <summary>
    /// this class return a statementDeclaration with assigned argument's values
    /// </summary>
    internal class StatementInputArgsProcessor
    {
        private XElement m_InputArgsRootElement;
        private IStatementDeclaration m_StatementWithInArgValues;

        public StatementInputArgsProcessor(XElement inputArgsRootElement, IStatementDeclaration statementDeclaration)
        {
            // A missing declaration is an error only when there are argument elements to apply.
            // With no elements, a null declaration simply gives a null result.
            if (inputArgsRootElement != null && statementDeclaration == null && inputArgsRootElement.Elements("argument").Count() > 0)
                throw new ArgumentNullException("statementDeclaration");
            m_InputArgsRootElement = inputArgsRootElement;
            // Values go onto the clone so the same declaration can be reused by other cases with
            // different inputs.
            m_StatementWithInArgValues = statementDeclaration == null ? null : statementDeclaration.CloneStatement();
            Extract();
        }

        private void Extract()
        {
            if (m_InputArgsRootElement == null)
                return;

            // The value text is kept untrimmed. valueIsReferFieldName counts as true only for
            // "true" in any letter case, ignoring surrounding whitespace.
            var q =
                from arg in m_InputArgsRootElement.Elements("argument")
                let valueAttribute = arg.Attribute("value")
                let valueIsReferFieldNameAttr = arg.Attribute("valueIsReferFieldName")
                let valueFieldInLookupStatementAttr = arg.Attribute("valueFieldInSourceStatement")
                let dateTimeFormatAttr = arg.Attribute("dateTimeFormat")
                select new
                {
                    name = arg.Attribute("name").Value.Trim(),
                    value = valueAttribute == null ? null : valueAttribute.Value,
                    valueIsReferFieldName = (valueIsReferFieldNameAttr != null) && (valueIsReferFieldNameAttr.Value.Trim().ToUpper() == "TRUE"),
                    valueFieldInLookupStatement = valueFieldInLookupStatementAttr == null ? null : valueFieldInLookupStatementAttr.Value.Trim().ToUpper(),
                    dateTimeFormat = dateTimeFormatAttr == null ? null : dateTimeFormatAttr.Value.Trim(),
                };
            StatementArgument argument;
            foreach (var i in q)
            {
                argument = m_StatementWithInArgValues.FindArgument(i.name);
                // Argument names that the declaration does not know are skipped without error.
                if (argument != null)
                {
                    // Assigned even when the attribute is absent, so a missing dateTimeFormat sets
                    // the argument's format to null.
                    argument.DataTimeFormat = i.dateTimeFormat;
                    if (i.valueIsReferFieldName)
                    {
                        // Here the value is a field name: value="CUST_ID" marks the argument for a
                        // lookup of the CUST_ID field instead of binding the text CUST_ID.
                        argument.ValueFieldInLookupStatement = i.value;
                        argument.ValueNeedLookUp = true;
                    }
                    else
                    {
                        argument.Value = i.value;
                        argument.ValueNeedLookUp = false;
                    }
                }
            }
        }

        public IStatementDeclaration StatementWithInArgValues
        {
            get { return m_StatementWithInArgValues; }
        }
    }
}
