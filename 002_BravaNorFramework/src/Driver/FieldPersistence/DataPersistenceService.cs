/*
 * Implements IFieldPersistence. It exposes read-only index lists for non-null date/time fields and
 * non-null numeric fields. It reports the maximum show-value index from
 * NumberFieldValueReturnService rather than storing it.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using BravaNor.Framework.CaseFile;

namespace BravaNor.Framework.Driver.FieldPersistence
{
    class DataPersistenceService : IFieldPersistence
    {
        DefaultFieldPersistence _defaultFieldPersistence;

        public List<int> NotNullDateTimeFieldIndexList { get; }
        public List<int> NotNullNumericFieldIndexList { get; }

        /// <summary>
        /// Read from NumberFieldValueReturnService on every access, so this class keeps no copy of
        /// the value.
        /// </summary>
        public int MaxField4ShowValueIndex { get { return NumberFieldValueReturnService.MaxField4ShowValueIndex; } }


    }
}
