/*
 * Holds the arguments part of a return-value section, a flag marking multiple-resultset
 * statements, a connection string and a provider name. The collected StatementArgument list is
 * exposed only as a read-only view.
 */
using System.Collections.Generic;
using BravaNor.Framework.DbObject;
using BravaNor.Framework.CaseFile;
using System.Xml.Linq;
using BravaNor.Framework.CaseFile.Parser;
using System.Collections.ObjectModel;
using BravaNor.Framework.Driver;

namespace BravaNor.Framework.Storage
{
    class ArgumentsExtractor
    {
        XElement _returnValueSection_arguments;
        bool _isMultipleResultsetStatement;
        string _dbConnectionString;
        string _providerName;
        List<StatementArgument> _parameterList;

        /// <summary>
        /// Each read creates a new wrapper over the same list, so changes to the list show through
        /// it.
        /// </summary>
        public ReadOnlyCollection<StatementArgument> Arguments { get { return this._parameterList.AsReadOnly(); } }
    }
}
