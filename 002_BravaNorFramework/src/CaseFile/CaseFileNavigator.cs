namespace BravaNor.Framework.CaseFile
{
  using System;
  using System.IO;
  using System.Linq;
  using System.Xml.Linq;
  using BravaNor.Framework.DbObject;
  using BravaNor.Framework.CaseFile.Parser;
  using BravaNor.Framework.Common;

  /// <summary>
  /// Wraps the loaded case file XML document and the path it was read from.
  /// </summary>
  public class CaseFileNavigator
  {
    /// <summary>The root element of every case file.</summary>
    public const string RootElementName = "anyDatabaseTest";

    private XDocument xmlDocument;            ///<summary>Xml Document</summary>
    private string filePath;
    private XDocument externalDbCfgDocument;

    /// <summary>
    /// Loads the case file; a file that is missing, not well-formed XML or has another root
    /// element throws.
    /// </summary>
    public CaseFileNavigator(string caseFilePath)
    {
      filePath = Path.GetFullPath(caseFilePath);
      xmlDocument = XDocument.Load(filePath);
      if (xmlDocument.Root == null || xmlDocument.Root.Name.LocalName != RootElementName)
      {
        throw new BravaNorException(string.Format("The root element of a case file must be <{0}>.", RootElementName));
      }
      XElement connsRoot = SelectDbConnsRoot();
      XAttribute externalAttr = connsRoot == null ? null : connsRoot.Attribute("externalConfigFile");
      if (externalAttr != null && externalAttr.Value.Trim().Length > 0)
      {
        // A relative path is taken from the case file's folder.
        ExternalDbCfgFile = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(filePath), externalAttr.Value.Trim()));
      }
    }

    /// <summary>
    /// Full path of the external connection file named by dbConnections/@externalConfigFile, or
    /// null when the connections are in the case file.
    /// </summary>
    public string ExternalDbCfgFile { get; }

    public XElement SelectRootElement()
    {
      return xmlDocument.Root;
    }

    public XElement SelectGlobalSetting()
    {
      return xmlDocument.Root.Element("globalSetting");
    }

    public XElement SelectDbConnsRoot()
    {
      return xmlDocument.Root.Element("dbConnections");
    }

    public XElement SelectSqlDeclsRoot()
    {
      return xmlDocument.Root.Element("sqlDeclarations");
    }

    public XElement SelectProcDeclsRoot()
    {
      return xmlDocument.Root.Element("procDeclarations");
    }

    public XElement SelectUnitTestsRoot()
    {
      return xmlDocument.Root.Element("unitTests");
    }

    public XElement SelectPerfTestsRoot()
    {
      return xmlDocument.Root.Element("perfTests");
    }

    /// <summary>
    /// The dbConnection element of that name, from the external connection file when the case
    /// file names one; null when absent.
    /// </summary>
    public XElement SelectDbConn(string connectionName)
    {
      XElement connsRoot = SelectDbConnsRoot();
      if (ExternalDbCfgFile != null)
      {
        if (externalDbCfgDocument == null)
        {
          if (!File.Exists(ExternalDbCfgFile))
            return null;
          externalDbCfgDocument = XDocument.Load(ExternalDbCfgFile);
        }
        connsRoot = externalDbCfgDocument.Root;
      }
      return SelectByAttribute(connsRoot, "dbConnection", "connectionName", connectionName);
    }

    public XElement SelectSqlDeclaration(string alias)
    {
      return SelectByAttribute(SelectSqlDeclsRoot(), "sqlDeclaration", "alias", alias);
    }

    public XElement SelectProcedureDeclaration(string alias)
    {
      return SelectByAttribute(SelectProcDeclsRoot(), "procDeclaration", "alias", alias);
    }

    public XElement SelectUnitTestCase(string caseName)
    {
      return SelectByAttribute(SelectUnitTestsRoot(), "unitTest", "name", caseName);
    }

    public XElement SelectPerfTestCase(string caseName)
    {
      return SelectByAttribute(SelectPerfTestsRoot(), "perfTest", "name", caseName);
    }

    /// <summary>
    /// The first child element whose attribute equals value, ignoring case and surrounding
    /// spaces.
    /// </summary>
    private static XElement SelectByAttribute(XElement parent, string elementName, string attributeName, string value)
    {
      if (parent == null || value == null)
        return null;
      return parent.Elements(elementName).FirstOrDefault(e =>
        e.Attribute(attributeName) != null
        && string.Equals(e.Attribute(attributeName).Value.Trim(), value.Trim(), StringComparison.OrdinalIgnoreCase));
    }
  }
}
