/*
 * Defines two ways to keep a statement's resultset. RecordsetStorage implements IRecordsetStorage
 * and reports memory as its storage medium. It keeps field metadata, dictionaries keyed by output
 * index name, a row count, a more-data flag and the rows as XML elements. ResultsetFileStorage
 * pairs a resultset XML section and its ResultsetSection settings with a file name.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using BravaNor.Framework.DbObject;
using BravaNor.Framework.Driver;
using BravaNor.Framework.Driver.FieldPersistence;
using BravaNor.Framework.CaseFile;

namespace BravaNor.Framework.Storage
{
    class RecordsetStorage : IRecordsetStorage
    {
        List<FieldMetaData> _metaInfoList;
        Dictionary<string, string> _outputIndexNameTon2IndexName;
        Dictionary<string, string> _outputIndexNameTon2GetValueMethodName;
        Dictionary<string, string> _outputIndexName2Ton2GetValueMethodName;
        ITestDataSource _testDataSource;
        OutputSettingAttribute _ettrib;
        bool _hasMoreData;

        /// <summary>
        /// Declared as long, so row counts above int.MaxValue still fit.
        /// </summary>
        long _resultRowCount;

        XElement _returnValueSection_resultset;
        XElement _rowsElmt;
        List<XElement> _rowElmt_List;



        object ResultData
        {
            get { return null; }
        }

        /// <summary>
        /// Explicit implementation: reachable only through an IRecordsetStorage reference, and
        /// fixed at Memory whatever the object's state.
        /// </summary>
        StorageMediaType IRecordsetStorage.StorageMediaType
        {
            get
            {
                return StorageMediaType.Memory;
            }
        }
    }

    class ResultsetFileStorage
    {
        XElement _returnValueSection_resultset;
        ResultsetSection _ettrib;
        string _fileName;

        public ResultsetSection ResultSetting
        {
            get { return null; }
        }
    }
}
