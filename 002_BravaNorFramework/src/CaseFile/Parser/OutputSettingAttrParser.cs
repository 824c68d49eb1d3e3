/*
 * Overrides fields of an existing output setting from optional attributes on an element. A missing
 * element or attribute leaves the current value unchanged.
 */
using System;
using System.Xml.Linq;



namespace BravaNor.Framework.CaseFile.Parser
{
    class OutputSettingAttrParser
    {
        

        public static void OverrideSetting(
                        IResultsetOutputSetting outputSetting, 
                        XElement outputSettingElmt)
        {
            if (outputSettingElmt == null)
            {
                return;
            }

            XAttribute countAttr = outputSettingElmt.Attribute("exportRecordCount");
            long count;
            // An unparsable value such as "ten" is silently skipped; "500" sets ExportRecordCount
            // to 500.
            if (countAttr != null && long.TryParse(countAttr.Value, out count))
            {
                outputSetting.ExportRecordCount = count;
            }
            countAttr = outputSettingElmt.Attribute("wrapStringByCDATA");
            bool wrapByCData = false;
            if (countAttr != null)
            {
                // Only "true", in any case and with surrounding whitespace trimmed, gives true.
                // Any other value that is present, such as "yes", sets false.
                wrapByCData = String.Equals(countAttr.Value.Trim(), 
                    "TRUE", StringComparison.OrdinalIgnoreCase);
                outputSetting.WrapStringByCDATA = wrapByCData;
            }            

        }
    }
}
