/*
 * Another IFieldPersistence implementation with the same get-only members, which can be assigned
 * only while the object is constructed.
 */
using System.Collections.Generic;

namespace BravaNor.Framework.Driver.FieldPersistence
{
    class GenericFieldPersistence : IFieldPersistence
    {
        public List<int> NotNullDateTimeFieldIndexList { get; }
        public List<int> NotNullNumericFieldIndexList { get; }

        public int MaxField4ShowValueIndex { get; }
    }
}
