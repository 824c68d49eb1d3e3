/*
 * IFieldPersistence implementation whose index lists and maximum show-value index are get-only, so
 * they can be assigned only during construction.
 */
using System.Collections.Generic;

namespace BravaNor.Framework.Driver.FieldPersistence
{
    class DefaultFieldPersistence : IFieldPersistence
    {
        public List<int> NotNullDateTimeFieldIndexList { get; }
        public List<int> NotNullNumericFieldIndexList { get; }

        public int MaxField4ShowValueIndex { get; }
    }
}
