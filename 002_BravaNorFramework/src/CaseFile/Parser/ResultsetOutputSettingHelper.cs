using System.Xml.Linq;

namespace BravaNor.Framework.CaseFile.Parser
{
    internal static class ResultsetOutputSettingHelper
    {
        /// <summary>
        /// A statement call with an outputArgument attribute gets its own setting for that
        /// argument: the global counts, overridden by its outputSetting child, and that child's
        /// field list (without one, the global field list applies). A call without outputArgument
        /// uses the global setting, which outputs every out argument.
        /// </summary>
        public static IResultsetOutputSetting CreateResultsetOutputSetting(XElement statementCallElement, DefaultRsOutputSetting globalOutputSetting)
        {
            XAttribute outputArgumentAttr = statementCallElement.Attribute("outputArgument");
            if (outputArgumentAttr == null || outputArgumentAttr.Value.Trim().Length == 0)
            {
                return globalOutputSetting;
            }

            ResultsetOutputSetting outputSetting = new ResultsetOutputSetting(globalOutputSetting, outputArgumentAttr.Value);
            outputSetting.WrapStringByCDATA = globalOutputSetting.WrapStringByCDATA;
            XElement outputSettingElement = statementCallElement.Element("outputSetting");
            OutputSettingAttrParser.OverrideSetting(outputSetting, outputSettingElement);
            if (outputSettingElement != null)
            {
                foreach (XElement field in outputSettingElement.Elements("field"))
                {
                    string name = FieldSettingHelper.GetName(field);
                    outputSetting.AddOutputFieldName(name, FieldSettingHelper.GetOutputName(field, name), FieldSettingHelper.GetNullPlaceholder(field));
                }
            }
            return outputSetting;
        }
    }
}
