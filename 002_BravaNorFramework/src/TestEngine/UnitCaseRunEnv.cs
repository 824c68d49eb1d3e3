/*
 * Supplies the runtime setup for a unit case, which always gets an XML storage factory.
 * GetRuntimeEnvironment is the only way to create one, because the constructor is private.
 */
using BravaNor.Framework.Storage;
using BravaNor.Framework.Storage.XmlStorage;

namespace BravaNor.Framework.TestEngine
{
    internal class UnitCaseRunEnv
    {
        public IStorageFactory StorageFactory
        {
            get;
            private set;
        }

        private UnitCaseRunEnv()
        {

        }

        public static UnitCaseRunEnv GetRuntimeEnvironment()
        {
            var env = new UnitCaseRunEnv();

            env.StorageFactory = new XmlStorageFactory();

            return env;
        }
    }
}
