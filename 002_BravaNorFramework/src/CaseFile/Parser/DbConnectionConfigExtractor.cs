namespace BravaNor.Framework.CaseFile.Parser
{
  using System.Collections.Generic;
  using System.Xml.Linq;

  /// <summary>
  /// Reads connection settings from an external config file's connections element.
  /// </summary>
  public class DbConnectionConfigExtractor
  {
    private string configFilePath;

    /// <summary>
    /// Backing list behind the read-only ListDbConnConfig view.
    /// </summary>
    private List<DbConnectionConfig> connConfigList;

    /// <summary>External Connection Config list</summary>
    public System.Collections.ObjectModel.ReadOnlyCollection<DbConnectionConfig> ListDbConnConfig { get; }

    private XElement connectionsElement;
  }
}
