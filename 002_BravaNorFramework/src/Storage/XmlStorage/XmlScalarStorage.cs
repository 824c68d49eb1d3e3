/*
 * Holds a single scalar command result both as text and as an XML data element. Save converts the
 * value to text through the plugin, using the result's value type. It then wraps the text in a
 * resultsetData element, as a CDATA section when both the output setting and the helper allow it.
 * Initialize and Terminate do nothing, and the field-list methods report one fixed field named
 * DUMMY.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;

using System.Data.Common;

using BravaNor.Framework.CaseFile;
using BravaNor.Framework.Driver;
using BravaNor.Framework.DbObject;
using BravaNor.Framework.Storage.IO;

namespace BravaNor.Framework.Storage.XmlStorage
{
    class XmlScalarStorage : IScalarStorage
    {
        private ITestDataSource m_DbTestPlugin;
        private OutputSettingAttribute m_OutputSettingAttr;

        /// <summary>
        /// Kept so that GetOutputFieldMetaDataQueue can report the value type, and stays null until
        /// Save runs.
        /// </summary>
        private DbCmdScalarResult m_ScalarResult;
        private string m_ScalarValueText;
        private Int32 m_ScalarValueType;

        private XElement CreateResultsetDataElement(string fieldValue)
        {
            //1.new line convert, because of CDATA's protection will be cut off.
            string fieldValueText = StorageTextHelper.EscapeNewlineMark(fieldValue);

            //2.Determing whether use CDATA during the writing process. 

            object content;

            if (this.NeedUseCData(fieldValueText, this.m_ScalarValueType))
            {
                content = new XCData(fieldValueText);

            }
            else
            {
                content = fieldValueText;
            }
            
            XElement root = new XElement("resultsetData", content);

            return root;
        }

        /// <summary>
        /// Both conditions must hold: the output setting enables CDATA wrapping and the helper
        /// accepts this text.
        /// </summary>
        private bool NeedUseCData(string fieldValueText, Int32 valueType)
        {
            return this.m_OutputSettingAttr.WrapStringByCDATA &&
                StorageTextHelper.PossibleNeedUseCData(fieldValueText, valueType, this.m_DbTestPlugin);
        }


        public XmlScalarStorage(ITestDataSource dbTestPlugin, OutputSettingAttribute settingAttr)
        {

            m_DbTestPlugin = dbTestPlugin;
            m_OutputSettingAttr = settingAttr;

        }

        public void Initialize()
        {
        }

        private XElement m_DataRootElement;

        /// <summary>
        /// Each call replaces the stored result, text and element, so only the last saved value is
        /// kept.
        /// </summary>
        public void Save(DbCmdScalarResult scalarResult)
        {

            this.m_ScalarResult = scalarResult;
            this.m_ScalarValueType = scalarResult.ValueType;

            this.m_ScalarValueText = this.m_DbTestPlugin
                            .FieldPersistenceService
                            .ConvertToString(m_ScalarResult.Value, this.m_ScalarResult.ValueType);

            m_DataRootElement = this.CreateResultsetDataElement(this.m_ScalarValueText);

        }

        public void Terminate()
        {
        }

        public string ScalarText
        {
            get { return m_ScalarValueText; }
        }

        public XElement ScalarValueXElement
        {
            get { return this.m_DataRootElement; }
        }

        public List<string> GetOutputFieldNameList()
        {
            // A fixed one-entry list, because a scalar result has no real field name.
            List<string> dummyList = new List<string>() { "DUMMY" };

            return dummyList;
        }

        public List<FieldMetaData> GetOutputFieldMetaDataQueue()
        {
            // Reads the stored result, so call this only after Save.
            var dummyList = new List<FieldMetaData>() { new FieldMetaData
            {
                ActualOutputUpperName = "DUMMY",
                FieldDataType = this.m_ScalarResult.ValueType,
                FieldUpperName = "DUMMY",
                GivenOutputName = "DUMMY", 
                NullPlaceholder = string.Empty
            } };

            return dummyList;
        }
    }
}
