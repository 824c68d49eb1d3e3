/*
 * Holds the setup part of a case: the return-value and SQL XML sections, the declared statements
 * and the case content folder. It also holds a list of SetupAction entries that callers see only
 * as a read-only view.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using BravaNor.Framework.DbObject;
using System.Collections.ObjectModel;
using BravaNor.Framework.CaseFile;
using BravaNor.Framework.Storage;

namespace BravaNor.Framework.StatementExecution
{
    class SetupExecutor
    {
        XElement _returnValueSection_setup;
        XElement _sqlSection;
        IEnumerable<IStatementDeclaration> _statementDeclarationList;
        List<SetupAction> _setupActions;
        string _caseContentFolder;

        /// <summary>
        /// AsReadOnly wraps the live list, so callers see later additions but cannot add or remove
        /// entries themselves.
        /// </summary>
        public ReadOnlyCollection<SetupAction> Actions { get { return this._setupActions.AsReadOnly(); } }
    }
}
