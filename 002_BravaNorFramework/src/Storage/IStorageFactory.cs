/*
 * Declares creating recordset and scalar stores for a resultset section and the data source that
 * runs it.
 */
using BravaNor.Framework.CaseFile;
using BravaNor.Framework.Driver;

namespace BravaNor.Framework.Storage
{
    public interface IStorageFactory
    {
        IRecordsetStorage NewRcdSetStorage(ResultsetSection rsSection, ITestDataSource dbTestPlugin);

        IScalarStorage NewScalarStorage(ResultsetSection rsSection, ITestDataSource dbTestPlugin);
    }
}
