namespace BravaNor.Framework.CaseFile
{
  using System.Xml.Linq;
  using BravaNor.Framework.DbObject;
  using BravaNor.Framework.CaseFile.Parser;

  /// <summary>
  /// Wraps the loaded case file XML document and the path it was read from.
  /// </summary>
  public class CaseFileNavigator
  {
    private XDocument xmlDocument;            ///<summary>Xml Document</summary>
    private string filePath;

    public string ExternalDbCfgFile { get; }
  }
}
