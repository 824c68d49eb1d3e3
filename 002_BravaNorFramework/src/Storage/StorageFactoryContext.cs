/*
 * Holds an IStorageFactory that only this class can set.
 */
namespace BravaNor.Framework.Storage
{
    class StorageFactoryContext
    {
        IStorageFactory _storageFactory;

        public IStorageFactory StorageFactory { get; private set; }
    }
}
