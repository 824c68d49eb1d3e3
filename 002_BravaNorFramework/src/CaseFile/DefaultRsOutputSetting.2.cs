using System.Collections.Generic;



namespace BravaNor.Framework.CaseFile
{
    /// <summary>
    /// Implementation of IResultsetOutputSetting
    /// </summary>
    internal class DefaultRsOutputSetting : IResultsetOutputSetting
    {
        /// <summary>
        /// Always true here, so every out argument is output.
        /// </summary>
        public bool OutputAllOutArguments
        {
            get { return true; }
        }

        /// <summary>
        /// Always false, since nothing in this class sets the field.
        /// </summary>
        public bool IndicateOutputAllFields
        {
            get { return this._indicateOutputAllFields; }
        }

        public string OutputArgument
        {
            get
            {
                return this._outputArgument;
            }
        }

        public bool WrapStringByCDATA { get; set; }

        public long ExportRecordCount { get; set; }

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


        private Dictionary<string, string> _outputFieldNamesSettingDictionary = new Dictionary<string, string>();
        private Dictionary<string, string> _nullPlaceHolderSettingDictionary = new Dictionary<string, string>();
        private string _outputArgument;
        private long? _exportRecordCount;
        private bool _indicateOutputAllFields = false;

    }
}
