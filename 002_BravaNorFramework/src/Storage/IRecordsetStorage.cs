/*
 * Declares a recordset store that is initialized from a DbDataReader, saves records from it and is
 * terminated. It exposes its container, media type and output field names and metadata.
 */
using System.Collections.Generic;
using System.Data.Common;
using BravaNor.Framework.DbObject;

namespace BravaNor.Framework.Storage
{
    public interface IRecordsetStorage
    {
        void Initialize(DbDataReader reader);

        void SaveRecord(DbDataReader reader);

        void Terminate();

        object RecordsetContainer { get; }

        StorageMediaType StorageMediaType { get; }

        List<string> GetOutputFieldNameList();

        List<FieldMetaData> GetOutputFieldMetaDataQueue();
    }
}
