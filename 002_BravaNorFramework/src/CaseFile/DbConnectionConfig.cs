/*
 * Holds one named database connection's name, connection string and provider name, and shows it as
 * expandable in property grids through its type converter.
 */
namespace BravaNor.Framework.CaseFile
{
  using System.ComponentModel;

  [ TypeConverter(typeof(ExpandableObjectConverter)) ]
  public class DbConnectionConfig
  {
    private string connectionName;
    private string connectionString;
    private string providerName;

    public string ConnectionName { get; set; }
    public string ConnectionString { get; set; }
    public string ProviderName { get; set; }
  }
}
