using System;
using System.Collections.Generic;



namespace BravaNor.Framework.CaseFile
{
    /// <summary>
    /// Implementation of IResultsetOutputSetting
    /// </summary>
    public class DefaultRsOutputSetting : IResultsetOutputSetting
    {
        /// <summary>
        /// Always true here, so every out argument is output.
        /// </summary>
        public bool OutputAllOutArguments
        {
            get { return true; }
        }

        /// <summary>
        /// Set by the parser when the default field list names "*".
        /// </summary>
        public bool IndicateOutputAllFields
        {
            get { return this._indicateOutputAllFields; }
            internal set { this._indicateOutputAllFields = value; }
        }

        public string OutputArgument
        {
            get
            {
                return this._outputArgument;
            }
        }

        public bool WrapStringByCDATA { get; set; }

        /// <summary>
        /// Unset means no limit (long.MaxValue); any negative count also means no limit.
        /// </summary>
        public long ExportRecordCount
        {
            get { return this._exportRecordCount.HasValue ? this._exportRecordCount.Value : MaxRecordCount; }
            set { this._exportRecordCount = value < 0 ? MaxRecordCount : value; }
        }

        /// <summary>
        /// The output name of a field (matched ignoring case); a field not listed keeps its own
        /// name when all fields are output, otherwise it is not output (empty string).
        /// </summary>
        public string GetFieldOutputName(string fieldName)
        {
            if (string.IsNullOrEmpty(fieldName))
                return string.Empty;
            string idx = fieldName.Trim().ToUpper();
            foreach (KeyValuePair<string, string> pair in this._outputFieldNamesSettingDictionary)
            {
                if (string.Equals(pair.Key.Trim(), idx, StringComparison.OrdinalIgnoreCase))
                    return pair.Value;
            }
            if (this._indicateOutputAllFields || this._outputFieldNamesSettingDictionary.Count == 0)
                return fieldName.Trim();
            return string.Empty;
        }

        #region IResultsetOutputSetting Members


        /// <summary>
        /// Only the first call for a field name is kept. Later calls with the same name change
        /// neither the output name nor the null placeholder, so both dictionaries always share the
        /// same keys.
        /// </summary>
        public void AddOutputFieldName(string fieldName, string outputName, string nullPlaceHolder)
        {
            if (!this._outputFieldNamesSettingDictionary.ContainsKey(fieldName))
            {
                this._outputFieldNamesSettingDictionary.Add(fieldName, outputName);
                this._nullPlaceHolderSettingDictionary[fieldName] = nullPlaceHolder;
            }
        }

        /// <summary>
        /// Returns the live dictionary rather than a copy, so changes made by a caller alter this
        /// setting.
        /// </summary>
        public Dictionary<string, string> GetFieldOutputNamePairs()
        {
            return this._outputFieldNamesSettingDictionary;
        }


        /// <summary>
        /// Also the live dictionary; its keys match those of GetFieldOutputNamePairs.
        /// </summary>
        public Dictionary<string, string> GetFieldNullPlaceholderPairs()
        {
            return this._nullPlaceHolderSettingDictionary;
        }

        #endregion


        /// <summary>
        /// Equals long.MaxValue, the largest count a long can hold, used as the no-limit ceiling.
        /// </summary>
        private const long MaxRecordCount = long.MaxValue;

        private Dictionary<string, string> _outputFieldNamesSettingDictionary = new Dictionary<string, string>();
        private Dictionary<string, string> _nullPlaceHolderSettingDictionary = new Dictionary<string, string>();
        private string _outputArgument;
        private long? _exportRecordCount;
        private bool _indicateOutputAllFields = false;

    }
}
