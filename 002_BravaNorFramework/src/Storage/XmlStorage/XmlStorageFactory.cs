/*
 * Builds the XML storages for one result-set section, first reading its output setting into plain
 * values. A missing section is handled the same as a missing output setting: no record limit, no
 * CDATA, and every field written.
 */
using System;
using System.Collections.Generic;
using BravaNor.Framework.CaseFile;
using BravaNor.Framework.Driver;

namespace BravaNor.Framework.Storage.XmlStorage
{
    /// <summary>
    /// Stores statement results as XML (XmlRecordsetStorage, XmlScalarStorage).
    /// </summary>
    public class XmlStorageFactory : IStorageFactory
    {
        /// <summary>
        /// The section's output setting gives the counts, the CDATA switch, the field names and
        /// null placeholders; "*" is added when every field is output.
        /// </summary>
        public IRecordsetStorage NewRcdSetStorage(ResultsetSection rsSection, ITestDataSource dbTestPlugin)
        {
            // This is null when either the section or its setting is missing, and every later step
            // checks only this one value.
            IResultsetOutputSetting setting = rsSection == null ? null : rsSection.OutputSetting;
            Dictionary<string, string> fieldNames = new Dictionary<string, string>();
            Dictionary<string, string> nullPlaceholders = new Dictionary<string, string>();
            if (setting != null)
            {
                // The indexer keeps the last pair for a repeated field name. A null output name or
                // placeholder is stored as "".
                foreach (KeyValuePair<string, string> pair in setting.GetFieldOutputNamePairs())
                    fieldNames[pair.Key] = pair.Value ?? string.Empty;
                foreach (KeyValuePair<string, string> pair in setting.GetFieldNullPlaceholderPairs())
                    nullPlaceholders[pair.Key] = pair.Value ?? string.Empty;
            }
            // With no setting, the "*" entry stands for all fields, so a null section still yields
            // a map holding just "*" to "*".
            if (setting == null || setting.IndicateOutputAllFields)
                fieldNames["*"] = "*";
            return new XmlRecordsetStorage(dbTestPlugin, CreateSettingAttribute(setting), fieldNames, nullPlaceholders);
        }

        public IScalarStorage NewScalarStorage(ResultsetSection rsSection, ITestDataSource dbTestPlugin)
        {
            return new XmlScalarStorage(dbTestPlugin, CreateSettingAttribute(rsSection == null ? null : rsSection.OutputSetting));
        }

        private static OutputSettingAttribute CreateSettingAttribute(IResultsetOutputSetting setting)
        {
            OutputSettingAttribute attr = new OutputSettingAttribute();
            // long.MaxValue puts no limit on exported records when there is no setting.
            attr.ExportRecordCount = setting == null ? long.MaxValue : setting.ExportRecordCount;
            attr.WrapStringByCDATA = setting != null && setting.WrapStringByCDATA;
            return attr;
        }
    }
}
