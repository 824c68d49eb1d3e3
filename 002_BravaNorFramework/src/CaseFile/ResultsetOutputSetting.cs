/*
 * Holds one resultset's output settings, falling back to a DefaultRsOutputSetting where nothing
 * was set. These settings are which fields to write and under what names, a null placeholder per
 * field, a record limit and the CDATA option. Field keys are stored trimmed and upper-cased, so
 * GetFieldOutputName ignores case and surrounding whitespace. While no field has been added, all
 * fields are output under names from the default setting. Once AddOutputFieldName is called, only
 * the added fields are output.
 */
using System;
using System.Collections.Generic;

namespace BravaNor.Framework.CaseFile
{
    internal class ResultsetOutputSetting :IResultsetOutputSetting
    {
        private DefaultRsOutputSetting m_DefaultOutputSetting;
        private Dictionary<string, string> m_ListOutputFieldNamePair = new Dictionary<string, string>();
        private Dictionary<string, string> m_ListFieldNullPlaceholderPair = new Dictionary<string, string>();
        private string m_OutputArgument;
        private long? m_ExportRecordCount;
        private bool m_WrapStringByCDATA;

        /// <summary>
        /// OutputArgument is stored trimmed and upper-cased. An empty or whitespace-only value is
        /// rejected, and a null one throws NullReferenceException on Trim.
        /// </summary>
        public ResultsetOutputSetting(DefaultRsOutputSetting defaultOutputSetting, string OutputArgument)
        {
            m_DefaultOutputSetting = defaultOutputSetting;
            if (OutputArgument.Trim().Length == 0)
                throw new ArgumentException("OutputArgument must not be empty.");
            m_OutputArgument = OutputArgument.Trim().ToUpper();
        }

        public string GetFieldOutputName(string fieldName)
        {
            if (string.IsNullOrEmpty(fieldName))
                return string.Empty;
            if (m_ListOutputFieldNamePair.Count == 0)
            {
                // With no field list, every field is output under the name the default setting
                // gives it.
                return m_DefaultOutputSetting.GetFieldOutputName(fieldName);
            }
            string idx = fieldName.Trim().ToUpper();
            // An explicit list hides every field not in it. E.g. after adding "id",
            // GetFieldOutputName(" Id ") returns the chosen name, while "name" returns an empty
            // string.
            if (m_ListOutputFieldNamePair.ContainsKey(idx))
                return m_ListOutputFieldNamePair[idx];
            else
                return string.Empty; //return string.Empty indicates this field is not output
        }

        public bool IndicateOutputAllFields
        {
            get
            {
                if (m_ListOutputFieldNamePair.Count == 0)
                    return true; //return true indicates you can use GetFieldOutputName to lookup field name 
                else
                    return false; //return false indicates you must not use GetFieldOutputName to lookup field name because it always returns an empty string
            }
        }


        public bool WrapStringByCDATA 
        {
            get 
            { 
                return m_WrapStringByCDATA;
            }
            set
            {
                m_WrapStringByCDATA = value;
            }
        }

        public string OutputArgument
        {
            get { return m_OutputArgument; }
        }


        /// <summary>
        /// Fixed at false for this setting, which names a single output argument through
        /// OutputArgument.
        /// </summary>
        public bool OutputAllOutArguments
        {
            get { return false; }
        }

        public long ExportRecordCount
        {
            get
            {
                // Until a value is set, the default setting's limit applies.
                if (!m_ExportRecordCount.HasValue)
                    return m_DefaultOutputSetting.ExportRecordCount;
                else
                    return m_ExportRecordCount.Value;
            }
            set
            {
                // Any negative value is stored as long.MaxValue, so -1 exports all records.
                if (value < 0)
                    m_ExportRecordCount = long.MaxValue;
                else
                    m_ExportRecordCount = value;
            }
        }

        public void AddOutputFieldName(string fieldName, string outputName, string nullValuePlaceholder)
        {
            // A field that was already added is ignored, so it keeps its first output name and
            // placeholder.
            if (!m_ListOutputFieldNamePair.ContainsKey(fieldName.Trim().ToUpper()))
            {
                if (fieldName.Trim().Length == 0)
                    throw new ArgumentException("fieldName cannot is an empty string.");
                // A blank output name falls back to the field name as given: trimmed, but keeping
                // its original case.
                if (outputName.Trim().Length == 0)
                    outputName = fieldName;

                m_ListOutputFieldNamePair.Add(fieldName.Trim().ToUpper(), outputName.Trim());

                // A null placeholder is stored as an empty string, so every added field has an
                // entry in both dictionaries.
                if (string.IsNullOrEmpty(nullValuePlaceholder))
                    nullValuePlaceholder = string.Empty;
                m_ListFieldNullPlaceholderPair.Add(fieldName.Trim().ToUpper(), nullValuePlaceholder);
            }
        }

        /// <summary>
        /// Returns the internal dictionary itself, not a copy, so any change the caller makes
        /// changes this setting.
        /// </summary>
        public Dictionary<string, string> GetFieldOutputNamePairs()
        {
            return m_ListOutputFieldNamePair;
        }

        public Dictionary<string, string> GetFieldNullPlaceholderPairs()
        {
            return m_ListFieldNullPlaceholderPair;
        }
    }
}
