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

    public DefaultRsOutputSetting Setting { get; }
  }
}
