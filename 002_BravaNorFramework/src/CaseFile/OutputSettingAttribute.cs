/*
 * Holds two output attributes: how many records to export and whether strings get CDATA wrapping.
 */
namespace BravaNor.Framework.CaseFile
{
  public class OutputSettingAttribute
  {
    private long exportRecordCount;
    private bool wrapStringByCDATA;

    public long ExportRecordCount { get; set; }

    public bool WrapStringByCDATA { get; set; }
  }
}
