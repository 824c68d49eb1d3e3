namespace BravaNor.Framework.CaseFile.Parser
{
  using System.Xml.Linq;
  using System.Xml.XPath;

  /// <summary>
  /// Builds a DefaultRsOutputSetting from one settings element.
  /// </summary>
  public class DefaultRsOutputSettingParser
  {
    private XElement settingElement;

    private DefaultRsOutputSetting setting;

    public DefaultRsOutputSetting Setting { get { return setting; } }

    /// <summary>
    /// globalSettingElement is the case file's globalSetting element (may be null). Its
    /// outputSetting child gives exportRecordCount and wrapStringByCDATA and the default field
    /// list: field elements with name (or "*" for all fields), outputName and nullPlaceholder.
    /// Without a field list every field is output under its own name.
    /// </summary>
    public DefaultRsOutputSettingParser(XElement globalSettingElement)
    {
      settingElement = globalSettingElement == null ? null : globalSettingElement.Element("outputSetting");
      setting = new DefaultRsOutputSetting();
      OutputSettingAttrParser.OverrideSetting(setting, settingElement);
      bool anyField = false;
      if (settingElement != null)
      {
        foreach (XElement field in settingElement.Elements("field"))
        {
          string name = FieldSettingHelper.GetName(field);
          anyField = true;
          if (name == "*")
          {
            setting.IndicateOutputAllFields = true;
            continue;
          }
          setting.AddOutputFieldName(name.ToUpper(), FieldSettingHelper.GetOutputName(field, name), FieldSettingHelper.GetNullPlaceholder(field));
        }
      }
      if (!anyField)
      {
        setting.IndicateOutputAllFields = true;
      }
    }
  }
}
