/*
 * Turns each procDeclaration child into a ProcedureDeclaration, resolving its connectionName
 * through the shared DbConnectionConfigExtractor before anything else. An unknown connection name
 * therefore throws before the declaration is built. The connection's provider name and connection
 * string are copied onto the declaration and passed to the argument extractor.
 */
namespace BravaNor.Framework.CaseFile.Parser
{
  using System.Collections.Generic;
  using System.Xml.Linq;
  using BravaNor.Framework.DbObject;

  /// <summary>
  /// Builds procedure declarations from the procedures element, with access to the connection
  /// configs: each procDeclaration has alias, procedureName, namespace, connectionName and remark
  /// attributes and an arguments child.
  /// </summary>
  public class ProcedureDeclarationExtractor
  {
    public System.Collections.ObjectModel.ReadOnlyCollection<ProcedureDeclaration> ListProcDeclaration { get { return procDeclarationList.AsReadOnly(); } }

    private XElement proceduresRootElement;

    private DbConnectionConfigExtractor connConfigExtractor;

    private List<ProcedureDeclaration> procDeclarationList = new List<ProcedureDeclaration>();

    public ProcedureDeclarationExtractor(XElement proceduresRootElement, DbConnectionConfigExtractor connConfigExtractor)
    {
      this.proceduresRootElement = proceduresRootElement;
      this.connConfigExtractor = connConfigExtractor;
      Extract();
    }

    private void Extract()
    {
      // A missing procDeclarations element gives an empty list.
      if (proceduresRootElement == null)
        return;
      foreach (XElement declElement in proceduresRootElement.Elements("procDeclaration"))
      {
        DbConnectionConfig conn = connConfigExtractor.GetDbConnConfig(CaseFileXmlHelper.RequiredAttribute(declElement, "connectionName"));
        StatementDeclarationArgsExtractor argsExtractor = new StatementDeclarationArgsExtractor(
          declElement.Element("arguments"), conn.ProviderName, conn.ConnectionString, false);
        // The alias and procedureName are read only after the connection resolves, so a bad
        // connection is reported before a missing alias. ListArgument gets a new list copied from
        // the extractor's, so each declaration owns its arguments.
        procDeclarationList.Add(new ProcedureDeclaration
        {
          Alias = CaseFileXmlHelper.RequiredAttribute(declElement, "alias"),
          ProcedureName = CaseFileXmlHelper.RequiredAttribute(declElement, "procedureName"),
          Namespace = CaseFileXmlHelper.OptionalAttribute(declElement, "namespace"),
          Remark = CaseFileXmlHelper.OptionalAttribute(declElement, "remark"),
          ConnectionProviderName = conn.ProviderName,
          ConnectionString = conn.ConnectionString,
          ListArgument = new List<StatementArgument>(argsExtractor.ListArgument)
        });
      }
    }
  }
}
