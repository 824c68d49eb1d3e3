/*
 * Keeps one scalar statement result: the DbCmdScalarResult, its text form, a row count and an XML
 * return-value section, together with the test data source and output settings.
 */
using BravaNor.Framework.DbObject;
using BravaNor.Framework.Driver;
using BravaNor.Framework.CaseFile;
using System.Xml.Linq;
using BravaNor.Framework.CaseFile.Parser;

namespace BravaNor.Framework.Storage
{
    class ScalarStorage : IScalarStorage
    {
        ITestDataSource _testDataSource;
        OutputSettingAttribute _ettrib;
        DbCmdScalarResult _dbCmdScalarResult;
        string _resultAsString;
        int _rowCount;
        XElement _returnValueSection_scalar;

        /// <summary>
        /// Explicit interface member that returns the stored string field as is; it is visible only
        /// through IScalarStorage.
        /// </summary>
        string IScalarStorage.AsString
        {
            get { return this._resultAsString; }
        }

        /// <summary>
        /// A property, not a method: it returns the stored XML section rather than building a new
        /// one.
        /// </summary>
        public XElement Serialize
        {
            get { return this._returnValueSection_scalar; }
        }
    }
}
