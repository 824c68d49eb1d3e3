using System;
using BravaNor.Framework.CaseFile;
using BravaNor.Framework.Driver;

namespace BravaNor.Framework.Storage.XmlStorage
{
    /// <summary>
    /// Stores statement results as XML (XmlRecordsetStorage, XmlScalarStorage).
    /// </summary>
    public class XmlStorageFactory : IStorageFactory
    {
        public IRecordsetStorage NewRcdSetStorage(ResultsetSection rsSection, ITestDataSource dbTestPlugin)
        {
            throw new NotImplementedException("issue 5");
        }

        public IScalarStorage NewScalarStorage(ResultsetSection rsSection, ITestDataSource dbTestPlugin)
        {
            throw new NotImplementedException("issue 5");
        }
    }
}
