/*
 * Chooses the storage setup for a performance case from its run type. Both export run types get an
 * XML storage factory with WillExport set, and any other type gets no factory. Instances come only
 * from GetRuntimeEnvironment, because the constructor is private.
 */
using BravaNor.Framework.Storage;
using BravaNor.Framework.Storage.XmlStorage;

namespace BravaNor.Framework.TestEngine
{
    internal class PerfCaseRunEnv
    {
        public bool WillExport
        {
            get;
            private set;
        }

        public IStorageFactory StorageFactory
        {
            get;
            private set;
        }

        private PerfCaseRunEnv()
        {

        }

        public static PerfCaseRunEnv GetRuntimeEnvironment(CaseRunType runType)
        {
            var env = new PerfCaseRunEnv();


            switch (runType) {
                case CaseRunType.ExportedRun:
                case CaseRunType.OnlyExport:
                    env.WillExport = true;
                    env.StorageFactory = new XmlStorageFactory();
                    break;

                case CaseRunType.Normal:
                default:
                    env.WillExport = false;
                    // Callers need to check WillExport, or test for null, before using
                    // StorageFactory.
                    env.StorageFactory = null;
                    break;
            }
            
            return env;
        }
    }
}
