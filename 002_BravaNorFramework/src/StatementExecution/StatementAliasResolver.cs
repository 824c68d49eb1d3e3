/*
 * Exposes a statement declaration through a property that only this class can set.
 */
using BravaNor.Framework.DbObject;

namespace BravaNor.Framework.StatementExecution
{
    class StatementAliasResolver
    {
        IStatementDeclaration _statementDeclaration;

        public IStatementDeclaration StatementDeclaration { get; private set; }
    }
}
