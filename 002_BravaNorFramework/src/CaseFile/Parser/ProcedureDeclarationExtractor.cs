namespace BravaNor.Framework.CaseFile.Parser
{
  using System.Collections.Generic;
  using System.Xml.Linq;
  using BravaNor.Framework.DbObject;

  /// <summary>
  /// Builds procedure declarations from the procedures element, with access to the connection
  /// configs.
  /// </summary>
  public class ProcedureDeclarationExtractor
  {
    public System.Collections.ObjectModel.ReadOnlyCollection<ProcedureDeclaration> ListProcDeclaration { get; }

    private XElement proceduresRootElement;

    private DbConnectionConfigExtractor connConfigExtractor;

    private List<ProcedureDeclaration> procDeclarationList;
  }
}
