/*
 * Keeps a statement-call XML section and a statement declaration, and exposes the declaration
 * read-only.
 */
using System.Xml.Linq;
using BravaNor.Framework.DbObject;

namespace BravaNor.Framework.StatementExecution
{
    class StatementCallExtractor
    {
        XElement _statementCallSection;
        IStatementDeclaration _statementDeclaration;

        /// <summary>
        /// Returns the field itself, which is null until something assigns it.
        /// </summary>
        public IStatementDeclaration StatementDeclaration { get { return this._statementDeclaration; } }
    }
}
