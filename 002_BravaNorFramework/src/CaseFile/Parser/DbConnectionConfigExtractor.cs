/*
 * Collects connection configs from a dbConnections element and resolves connection names to them
 * for the declaration extractors. Both constructors set connectionsElement and then call Extract,
 * which reads each dbConnection child and requires all three of its attributes. The file-path
 * constructor throws if the file is missing or has no dbConnections element at or below its root.
 */
namespace BravaNor.Framework.CaseFile.Parser
{
  using System;
  using System.Collections.Generic;
  using System.IO;
  using System.Linq;
  using System.Xml.Linq;
  using BravaNor.Framework.Common;

  /// <summary>
  /// Reads connection settings from the case file's dbConnections element, or from an external
  /// config file whose root element is dbConnections.
  /// </summary>
  public class DbConnectionConfigExtractor
  {
    /// <summary>
    /// Set only by the file-path constructor; it stays null when the extractor is built from an
    /// element.
    /// </summary>
    private string configFilePath;

    private List<DbConnectionConfig> connConfigList = new List<DbConnectionConfig>();

    /// <summary>External Connection Config list</summary>
    public System.Collections.ObjectModel.ReadOnlyCollection<DbConnectionConfig> ListDbConnConfig { get { return connConfigList.AsReadOnly(); } }

    private XElement connectionsElement;

    /// <summary>
    /// connectionsElement may be null (a file without connections).
    /// </summary>
    public DbConnectionConfigExtractor(XElement connectionsElement)
    {
      this.connectionsElement = connectionsElement;
      Extract();
    }

    public DbConnectionConfigExtractor(string configFilePath)
    {
      this.configFilePath = configFilePath;
      if (!File.Exists(configFilePath))
      {
        throw new BravaNorException(string.Format("The external connection config file '{0}' does not exist.", configFilePath));
      }
      XDocument doc = XDocument.Load(configFilePath);
      // DescendantsAndSelf accepts a root that is dbConnections itself or one that holds it at any
      // depth; the first match in document order is used.
      this.connectionsElement = doc.Root.DescendantsAndSelf("dbConnections").FirstOrDefault();
      if (this.connectionsElement == null)
      {
        throw new BravaNorException(string.Format("The external connection config file '{0}' has no dbConnections element.", configFilePath));
      }
      Extract();
    }

    private void Extract()
    {
      // A null element leaves the list empty, so a case file without dbConnections still parses,
      // but any later connectionName lookup throws.
      if (connectionsElement == null)
        return;
      foreach (XElement connElement in connectionsElement.Elements("dbConnection"))
      {
        connConfigList.Add(new DbConnectionConfig
        {
          ConnectionName = CaseFileXmlHelper.RequiredAttribute(connElement, "connectionName"),
          ProviderName = CaseFileXmlHelper.RequiredAttribute(connElement, "providerName"),
          ConnectionString = CaseFileXmlHelper.RequiredAttribute(connElement, "connectionString")
        });
      }
    }

    /// <summary>
    /// The connection of that name (ignoring case); an unknown name is an error.
    /// </summary>
    public DbConnectionConfig GetDbConnConfig(string connectionName)
    {
      // The searched name is trimmed and compared ignoring case, so " MAIN " finds "main"; a null
      // name is searched as an empty string, and with duplicate names the first in file order
      // wins.
      DbConnectionConfig found = connConfigList.FirstOrDefault(c =>
        string.Equals(c.ConnectionName, (connectionName ?? string.Empty).Trim(), StringComparison.OrdinalIgnoreCase));
      if (found == null)
      {
        throw new BravaNorException(string.Format("connectionName '{0}' cannot be found in dbConnections.", connectionName));
      }
      return found;
    }
  }
}
