/*
 * Buffers the rows of a database reader as XML elements and records which columns are output and
 * under what names. Initialize must be called first: it resolves each column to an output name,
 * builds the structure element and an empty data element, and clears the row buffer. SaveRecord is
 * then called once per row to append a row element. Terminate moves all buffered rows into the
 * data element. The given-name map, the resolved-name map and the field metadata list are shared
 * by these steps, so names resolved in Initialize decide which columns every row includes.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Linq;
using System.Linq;

using System.Data.Common;
using System.Data;

using BravaNor.Framework.CaseFile;
using BravaNor.Framework.Driver;
using BravaNor.Framework.DbObject;
using BravaNor.Framework.Storage.IO;

namespace BravaNor.Framework.Storage.XmlStorage
{
    class XmlRecordsetStorage : IRecordsetStorage
    {

        /// <summary>
        /// Supplies the column type lookup and the conversion of values to text.
        /// </summary>
        private ITestDataSource m_DbTestPlugin;
        private OutputSettingAttribute m_OutputSettingAttr;
        private List<FieldMetaData> m_ListFieldMetaData = new List<FieldMetaData>();
        /// <summary>
        /// Keys are trimmed, upper-cased field names. Values are the configured output names in
        /// their original case, or the field name itself when no output name was given.
        /// </summary>
        private Dictionary<string /*upperFieldName*/, string /*own-defined name (OutputSetting)*/> m_ListGivenFieldOutputName = new Dictionary<string, string>();
        /// <summary>
        /// Filled by InitActualOutputFieldMeta, and a column absent here is left out of every row
        /// and of the structure.
        /// </summary>
        private Dictionary<string /*upperFieldName*/, string /*own-defined name (OutputSetting/Table-List)*/> m_ListActualFieldOutputUpperName = new Dictionary<string, string>();
        /// <summary>
        /// Keys are trimmed and upper-cased by the constructor, so lookups must use upper-case
        /// names.
        /// </summary>
        private Dictionary<string /*FieldName*/, string  /*NULL as*/> m_ListFieldNullPlaceholder = new Dictionary<string, string>();

        /// <summary>
        /// True when the configured names include "*", and then every column is output under its
        /// own name.
        /// </summary>
        private bool m_StarMarkInOutputFieldNames;

        private List<XElement> m_ListRecordElement = new List<XElement>();
        private Int64 m_SavedRowCount = 0;

        /// <summary>
        /// Returns the output name in upper case, or an empty string when the column is not
        /// configured. For example, a mapping from "id" to "Key" gives "KEY", and with "*" the
        /// column's own name is returned upper-cased.
        /// </summary>
        private string GetGivenFieldOutputUpperName(string fieldName)
        {
            string actualOutputUpperName;

            actualOutputUpperName = string.Empty;

            if (this.m_StarMarkInOutputFieldNames)
            {
                actualOutputUpperName = fieldName.Trim();
            }
            else
            {
                string fieldUpperName = fieldName.Trim().ToUpper();

                if (this.m_ListGivenFieldOutputName.ContainsKey(fieldUpperName)) {
                    actualOutputUpperName = this.m_ListGivenFieldOutputName[fieldUpperName];
                }
            }

            return actualOutputUpperName.ToUpper();   
        }
        
        /// <summary>
        /// An empty result means the column is not output, and the row and structure queries use
        /// this to filter columns.
        /// </summary>
        private string GetActualFieldOutputUpperName(string upperFieldName)
        {
            string actualOutputUpperName;

            if (this.m_ListActualFieldOutputUpperName.ContainsKey(upperFieldName)) {
                actualOutputUpperName = this.m_ListActualFieldOutputUpperName[upperFieldName];
            }
            else
            {
                actualOutputUpperName = string.Empty;
            }

            return actualOutputUpperName;   
        }



        /// <summary>
        /// Matches on the output name, not the column name, and returns -1 when nothing matches.
        /// </summary>
        private Int32 GetFieldType(string upperFieldName)
        {
            Int32 outputType = -1;

            foreach (FieldMetaData m in this.m_ListFieldMetaData)
            {


                if (string.Equals(m.ActualOutputUpperName, upperFieldName, StringComparison.Ordinal)) {
                    outputType = m.FieldDataType;
                    break;

                }

            }

            return outputType;
        }

        /// <summary>
        /// Skips blank keys and uses the field name when the output name is blank. A null key or
        /// value, or two keys that are equal after trimming and upper-casing, throws inside the
        /// loop, and the method then returns false.
        /// </summary>
        private bool TryNormalizeGivenOutputFieldNames(Dictionary<string /*FieldName*/, string /*OutputFieldName*/> listFieldOutputName,
                                                       ref Dictionary<string, string> listGivenFieldOutputName)
        {
            listGivenFieldOutputName.Clear();


            try
            {
                foreach (var item in listFieldOutputName)
                {
                    var fieldName = item.Key.Trim();
                    var upperFieldName = fieldName.ToUpper();
                    var outputFieldName = item.Value.Trim();


                    if (fieldName.Length == 0)
                        continue;


                    if (outputFieldName.Length == 0) {
                        outputFieldName = fieldName;
                    }

                    //Use given name as default output name
                    listGivenFieldOutputName.Add(upperFieldName, outputFieldName);

                }

                return true;


            } catch
            {
            }

            return false;

        }

        private bool NeedUseCData(string fieldValue, Int32 valueType)
        {
            return this.m_OutputSettingAttr.WrapStringByCDATA &&
                StorageTextHelper.PossibleNeedUseCData(fieldValue, valueType, this.m_DbTestPlugin);
        }

        /// <summary>
        /// Builds one row element whose children are the output columns sorted by output name, so
        /// every row has the same child order as the structure element. Each value is
        /// null-replaced, converted to text by the plugin using the column's type, and wrapped in
        /// CDATA when NeedUseCData allows it.
        /// </summary>
        private XElement CreateResultsetRowElement(DbDataReader reader)
        {

            var slice = from i in Enumerable.Range(0, reader.VisibleFieldCount)
                        let upperFieldName = reader.GetName(i).ToUpper()
                        let outputFieldName = this.GetActualFieldOutputUpperName(upperFieldName)
                        where outputFieldName.Length > 0
                        let outputType = this.GetFieldType(outputFieldName)

                        let fieldValue1 = ReplaceNullWithPlaceholder(upperFieldName, reader.GetValue(i))
                        let fieldValueText = m_DbTestPlugin.FieldPersistenceService.ConvertToString(fieldValue1, outputType)
                        let fieldValueText2 = StorageTextHelper.EscapeNewlineMark(fieldValueText)

                        let fieldOutputValue = this.NeedUseCData(fieldValueText, outputType) ? (object)(new XCData(fieldValueText2))
                                                                                             : (object)fieldValueText2

                        orderby outputFieldName

                        select new XElement(outputFieldName, fieldOutputValue);

            // ToArray runs the query now, while the reader is still on this row.
            var row = new XElement("row", slice.ToArray());


            return row;
        }

        /// <summary>
        /// A null value becomes the configured placeholder, or an empty string when none is
        /// configured, so a null field without a placeholder looks the same as an empty value in
        /// the output.
        /// </summary>
        private object ReplaceNullWithPlaceholder(string fieldUpperName, object fieldValue)
        {
            if ((fieldValue == null) || (fieldValue is DBNull))
            {
                if (this.m_ListFieldNullPlaceholder.ContainsKey(fieldUpperName)) {
                    return this.m_ListFieldNullPlaceholder[fieldUpperName];
                }
                else
                {
                    return string.Empty;
                }
            }

            return fieldValue;
        }

        /// <summary>
        /// The element starts empty, and Terminate adds the buffered rows to it.
        /// </summary>
        private XElement CreateResultsetDataElement(DbDataReader reader)
        {
            var root = new XElement("resultsetData");
            

            //We don't create the recordset data element xml until the last row fetched.

            return root;
        }

        /// <summary>
        /// Must run before any rows are built, because row building filters on the name map filled
        /// here.
        /// </summary>
        private void InitActualOutputFieldMeta(DbDataReader reader)
        {
            m_ListActualFieldOutputUpperName.Clear();
            m_ListFieldMetaData.Clear();

            for (var i = 0; i < reader.VisibleFieldCount; i++)
            {
                string fieldUpperName = reader.GetName(i).ToUpper();
                string givenOutputFieldName = this.GetGivenFieldOutputUpperName(fieldUpperName);
                string validOutputName = givenOutputFieldName;

                // Columns with no given output name are skipped, so they never appear in rows or
                // in the structure.
                if (!string.IsNullOrEmpty(validOutputName))
                {
                    //Use again the default one, generated automatically
                    try {
                        // XElement throws on a name that is not a valid XML name. Such a field is
                        // output as "F" plus the absolute hash of that name.
                        new XElement(validOutputName);
                    } catch {
                        validOutputName = "F" + Math.Abs(validOutputName.GetHashCode());
                    }


                    // When two columns share an upper-case name, only the first is recorded.
                    if (!m_ListActualFieldOutputUpperName.ContainsKey(fieldUpperName)) {

                        m_ListActualFieldOutputUpperName.Add(fieldUpperName, validOutputName);

                        m_ListFieldMetaData.Add(new FieldMetaData
                        {
                            FieldUpperName = fieldUpperName,
                            ActualOutputUpperName = validOutputName,
                            FieldDataType = m_DbTestPlugin.FieldPersistenceService.GetSpecificDbType(reader, i),
                            NullPlaceholder = GetFieldNullPlaceholder(fieldUpperName),
                            GivenOutputName = givenOutputFieldName
                        });

                    }
                }


            }
        }

        private string GetFieldNullPlaceholder(string fieldUpperName)
        {
            if (this.m_ListFieldNullPlaceholder.ContainsKey(fieldUpperName))
            {
                return m_ListFieldNullPlaceholder[fieldUpperName];
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Lists each output column as a field element with its output name and the provider's type
        /// name. The fields are in the same order as the children of each row, so structure and
        /// data line up.
        /// </summary>
        private XElement CreateResultsetStructElement(DbDataReader reader)
        {

            var slice = from i in Enumerable.Range(0, reader.VisibleFieldCount)
                        let upperFieldName = reader.GetName(i).ToUpper()
                        let outputFieldName = this.GetActualFieldOutputUpperName(upperFieldName)

                        let fieldMeta = new
                        {
                            Name = outputFieldName,
                            Type = reader.GetDataTypeName(i)
                        }

                        where outputFieldName.Length > 0

                        orderby outputFieldName.ToUpper()

                        select new XElement("field",
                                        new XAttribute("fieldName", fieldMeta.Name),
                                        new XAttribute("dataType", fieldMeta.Type)
                                );

            var root = new XElement("resultsetStructure", slice.ToArray());

            return root;
        }

        /// <param name="listGivenFieldOutputName">Field Alias, Case Insensitive</param>
        public XmlRecordsetStorage(ITestDataSource dbTestPlugin, OutputSettingAttribute settingAttr,
                            Dictionary<string /*FieldName*/, string /*OutputFieldName*/> listGivenFieldOutputName,
                            Dictionary<string /*FieldName*/, string /*NULL as*/> listFieldNullPlaceHolder)
        {

            m_DbTestPlugin = dbTestPlugin;
            m_OutputSettingAttr = settingAttr;

            //Normalize the output fields setting
            if (listGivenFieldOutputName == null ||
                !this.TryNormalizeGivenOutputFieldNames(listGivenFieldOutputName, ref m_ListGivenFieldOutputName))
            {
                // A null map, or one that fails normalization, stops construction.
                throw new ArgumentNullException("listGivenFieldOutputName is null or some of items contain null object.");
            }

            m_ListFieldNullPlaceholder.Clear();
            foreach (var kv in listFieldNullPlaceHolder)
            {
                // Keys are normalized the same way as column names, so later upper-case lookups
                // match.
                m_ListFieldNullPlaceholder.Add(kv.Key.Trim().ToUpper(), kv.Value);
            }

            // Checked after normalization, so a configured key of " * " also counts.
            this.m_StarMarkInOutputFieldNames = this.m_ListGivenFieldOutputName.Keys.Contains("*");
        }

        //Save recordsetMetadata
        public void Initialize(DbDataReader reader)
        {

            // Output names must be resolved before the structure element is built, because it
            // reads them.
            this.InitActualOutputFieldMeta(reader);

            this.m_SavedRowCount = 0;
            // Clearing the buffer lets the same instance be reused for another result set.
            this.m_ListRecordElement.Clear();

            m_StructRootElement = this.CreateResultsetStructElement(reader);
            m_DataRootElement = this.CreateResultsetDataElement(reader);

        }

        private XElement m_StructRootElement;
        private XElement m_DataRootElement;
        

        //Save one row
        public void SaveRecord(DbDataReader reader)
        {
            // Call once per row while the reader is positioned on that row.
            m_ListRecordElement.Add(CreateResultsetRowElement(reader));

            m_SavedRowCount++;
        }

        //All rows in reader saved
        public void Terminate()
        {

            // Each buffered row becomes a child of the data element, in the order it was saved.
            m_DataRootElement.Add(m_ListRecordElement);

        }

        public object RecordsetContainer
        {
            // Returns the buffer list itself, typed as object.
            get { return m_ListRecordElement; }
        }

        /// <summary>
        /// Sorted by output name, matching the child order of each row.
        /// </summary>
        public List<string> GetOutputFieldNameList()
        {
            //Sorting output field names
            var slice = from item in this.m_ListActualFieldOutputUpperName
                            orderby item.Value
                            select item.Value;

            return slice.ToList();
        }

        /// <summary>
        /// Uses the same ordering as GetOutputFieldNameList, so index i in both lists refers to the
        /// same field.
        /// </summary>
        public List<FieldMetaData> GetOutputFieldMetaDataQueue()
        {
            //Sorting output field names
            var slice = (from item in this.m_ListFieldMetaData
                         orderby item.ActualOutputUpperName
                         select item);

            return slice.ToList();
        }

        public StorageMediaType StorageMediaType
        {
            get { return StorageMediaType.Xml; }
        }
    }
}
