/*
 * Reads the argument elements under a statement's declaration XML into StatementArgument objects
 * once, during construction, and then exposes them read-only. For each element it trims the name,
 * direction and type and parses the size. It turns the direction text into an enum through
 * ArgumentDirectionHelper.ParseDirection and normalizes the name for the statement's provider and
 * connection. For SQL statements it also flags every non-input argument as a result argument.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BravaNor.Framework.Common;
using BravaNor.Framework.DbObject;
using System.Xml.Linq;
using System.Collections.ObjectModel;

namespace BravaNor.Framework.CaseFile.Parser
{
    internal class StatementDeclarationArgsExtractor
    {
        /// <summary>
        /// May be null, in which case the argument list stays empty.
        /// </summary>
        private XElement m_DeclarationArgsRootElement;
        private bool m_IsSqlStatement;
        private List<StatementArgument> m_ListArgument = new List<StatementArgument>();
        private string m_ProviderName;
        private string m_ConnectionString;

        public StatementDeclarationArgsExtractor(XElement declarationArgsRootElement, string providerName, string connectionString, bool isSqlStatement)
        {
            m_DeclarationArgsRootElement = declarationArgsRootElement;
            m_ProviderName = providerName;
            m_ConnectionString = connectionString;
            m_IsSqlStatement = isSqlStatement;
            // Extraction runs here once, so ListArgument is already filled before any caller can
            // read it.
            Extract();
        }

        /// <summary>
        /// extract all argument, this class must be used before other methods can invoke
        /// </summary>
        private void Extract()
        {
            int tempInt;
            m_ListArgument.Clear();
            if (m_DeclarationArgsRootElement == null)
                return;
            // The name, direction and type attributes are required: if one is missing, .Value
            // throws NullReferenceException while the query is enumerated. A missing or
            // non-integer size becomes 0, e.g. size=" 20 " gives 20 and size="max" gives 0.
            var q =
                from arg in m_DeclarationArgsRootElement.Elements("argument")
                let sizeAttribute = arg.Attribute("size")
                let sizeIsInteger = (sizeAttribute != null) && int.TryParse(sizeAttribute.Value.Trim(), out tempInt)
                select new
                {
                    name = arg.Attribute("name").Value.Trim(),
                    direction = arg.Attribute("direction").Value.Trim(),
                    type = arg.Attribute("type").Value.Trim(),
                    size = sizeIsInteger ? int.Parse(sizeAttribute.Value.Trim()) : 0
                };

            StatementArgument statementArg;
            foreach (var i in q)
            {
                statementArg = new StatementArgument
                {
                    DirectionStr = i.direction,
                    Direction = ArgumentDirectionHelper.ParseDirection(i.direction),
                    TypeStr = i.type,
                    Name = StatementDeclarationExt.NormalizeArgumentName(m_ProviderName, m_ConnectionString, i.name),
                    Size = i.size
                };
                // For a SQL statement, every argument that is not Input is marked as a result
                // argument: Output, InputOutput, ReturnValue, AnonymousOutput and ClientSide. On a
                // non-SQL statement no argument is marked.
                if (m_IsSqlStatement && statementArg.Direction != ArgumentDirection.Input)
                {
                    statementArg.IsSqlStmtResultArg = true;
                }
                else
                {
                    statementArg.IsSqlStmtResultArg = false;
                }
                
                m_ListArgument.Add(statementArg);
            }
        }

        /// <summary>
        /// Each read wraps the live list in a new read-only view. Callers cannot add or remove
        /// arguments, but they get the same StatementArgument objects this extractor holds.
        /// </summary>
        public ReadOnlyCollection<StatementArgument> ListArgument { get { return new ReadOnlyCollection<StatementArgument>(m_ListArgument); } }
    }
}
