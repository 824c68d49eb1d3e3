/*
 * Declares a store for scalar command results, with initialize, save and terminate. It exposes the
 * value as an XElement and as text, plus the output field names and metadata.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using BravaNor.Framework.DbObject;

namespace BravaNor.Framework.Storage
{
    public interface IScalarStorage
    {
        void Initialize();

        void Save(DbCmdScalarResult scalarResult);

        void Terminate();

        XElement ScalarValueXElement { get; }

        string ScalarText { get; }

        List<string> GetOutputFieldNameList();

        List<FieldMetaData> GetOutputFieldMetaDataQueue();
    }
}
