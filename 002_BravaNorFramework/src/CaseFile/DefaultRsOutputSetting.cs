/*
 * Carries the resultset output options built from a case file's global output setting: whether all
 * fields are output, how many records to export and whether strings are wrapped in CDATA.
 */
namespace BravaNor.Framework.CaseFile
{
  public class DefaultRsOutputSetting : IResultsetOutputSetting
  {
    public bool IndicateOutputAllFields { get; }
    private const long MaxRecordCount = long.MaxValue;

    private long? exportRecordCount;                ///<summary>严格说是Int64可以为空</summary>
    private bool wrapStringByCDATA;

    public bool WrapStringByCDATA { get; set; }
    private string outputArgument;

    public string OutputArgument { get; private set; }

    public bool OutputAllOutArguments { get; }

    public long ExportRecordCount { get; set; }
  }
}
