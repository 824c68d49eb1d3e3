/*
 * Holds an IStorageFactory and an Initialized flag, both settable only from within this class.
 */
namespace BravaNor.Framework.Storage
{
    class StorageFactorySelector
    {
        bool _initialized;
        IStorageFactory _storageFactory;

        public bool Initialized { get; private set; }
        public IStorageFactory StorageFactory { get; private set; }
    }
}
