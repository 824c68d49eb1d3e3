/*
 * Holds one instance of each of the seven driver plugins and selects one either by display name or
 * by ADO.NET provider name. The constructor records every plugin's name pair in a fixed order for
 * GetSupportedDbPlugins. Both ChoosePlugin overloads return those same shared instances rather
 * than new ones. Selection by provider name also inspects the connection string for the two OLE DB
 * Excel providers, and it can return null where selection by display name throws.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using BravaNor.Tools.DbConnectionBuilder.Core.Plugin;

namespace BravaNor.Tools.DbConnectionBuilder.Core
{
    internal class PluginProvider
    {
        #region Fields

        /// <summary>
        /// Each plugin is created once per provider object and reused for every selection, so any
        /// state a plugin kept would be shared by all callers. The plugin classes hold no fields.
        /// </summary>
        private readonly IDbConnectionPlugin m_OracleConnectionPlugin2 = new OracleConnectionPlugin2();
        private readonly IDbConnectionPlugin m_OracleConnectionPlugin = new OracleConnectionPlugin();
        private readonly IDbConnectionPlugin m_MsSqlConnectionPlugin= new MsSqlConnectionPlugin();
        private readonly IDbConnectionPlugin m_ExcelOleConnectionPlugin = new ExcelOleConnectionPlugin();
        private readonly IDbConnectionPlugin m_Excel2007OleConnectionPlugin = new Excel2007OleConnectionPlugin();
        private readonly IDbConnectionPlugin m_MySqlConnectionPlugin = new MySqlConnectionPlugin();
        private readonly IDbConnectionPlugin m_PostgresqlConnectionPlugin = new PostgresqlConnectionPlugin();
        
        /// <summary>
        /// Filled once in the constructor. The order here is the order GetSupportedDbPlugins
        /// reports.
        /// </summary>
        private readonly List<PluginNamePair> m_ListPluginNamePair = new List<PluginNamePair>();
        #endregion
        
        public PluginProvider()
        {
            // Each PluginNamePair getter builds a new object, so the list stores the instances
            // made at construction. Later reads of a plugin's PluginNamePair return equal but
            // separate objects.
            m_ListPluginNamePair.Add(m_OracleConnectionPlugin2.PluginNamePair);
            m_ListPluginNamePair.Add(m_OracleConnectionPlugin.PluginNamePair);
            m_ListPluginNamePair.Add(m_MsSqlConnectionPlugin.PluginNamePair);
            m_ListPluginNamePair.Add(m_ExcelOleConnectionPlugin.PluginNamePair);
            m_ListPluginNamePair.Add(m_Excel2007OleConnectionPlugin.PluginNamePair);
            m_ListPluginNamePair.Add(m_MySqlConnectionPlugin.PluginNamePair);
            m_ListPluginNamePair.Add(m_PostgresqlConnectionPlugin.PluginNamePair);
        }

        public IDbConnectionPlugin ChoosePlugin(string pluginDisplayName)
        {
            IDbConnectionPlugin retValue = null;
            // Trim runs first, so a null name throws NullReferenceException before any comparison.
            // Matching ignores case, and because all seven display names differ, the order of the
            // tests does not change the result.
            string displayName = pluginDisplayName.Trim();
            if (string.Equals(displayName, m_OracleConnectionPlugin2.PluginNamePair.DisplayName,
                              StringComparison.OrdinalIgnoreCase))
            {
                retValue = m_OracleConnectionPlugin2;
            }
            else if (string.Equals(displayName, m_OracleConnectionPlugin.PluginNamePair.DisplayName,
                              StringComparison.OrdinalIgnoreCase))
            {
                retValue = m_OracleConnectionPlugin;
            }
            else if (string.Equals(displayName, m_MsSqlConnectionPlugin.PluginNamePair.DisplayName,
                                   StringComparison.OrdinalIgnoreCase))
            {
                retValue = m_MsSqlConnectionPlugin;
            }
            else if (string.Equals(displayName, m_ExcelOleConnectionPlugin.PluginNamePair.DisplayName,
                                   StringComparison.OrdinalIgnoreCase))
            {
                retValue = m_ExcelOleConnectionPlugin;
            }
            else if (string.Equals(displayName, m_Excel2007OleConnectionPlugin.PluginNamePair.DisplayName,
                                   StringComparison.OrdinalIgnoreCase))
            {
                retValue = m_Excel2007OleConnectionPlugin;
            }
            else if (string.Equals(displayName, m_MySqlConnectionPlugin.PluginNamePair.DisplayName,
                       StringComparison.OrdinalIgnoreCase))
            {
                retValue = m_MySqlConnectionPlugin;
            }
            else if (string.Equals(displayName, m_PostgresqlConnectionPlugin.PluginNamePair.DisplayName,
                       StringComparison.OrdinalIgnoreCase))
            {
                retValue = m_PostgresqlConnectionPlugin;
            }
            else
            {
                // An unknown display name raises NotImplementedException rather than returning
                // null.
                throw new NotImplementedException("This Db is not implemented yet.");
            }

            return retValue;
        }

        public IDbConnectionPlugin ChoosePlugin(string providerName, string connectionString)
        {
           IDbConnectionPlugin retValue = null;
           // Provider names are trimmed and compared ignoring case. The connection string is
           // consulted only for the Jet and ACE providers and is ignored for the rest.
           providerName = providerName.Trim();
           if (string.Equals(providerName, m_OracleConnectionPlugin2.PluginNamePair.ProviderName,
                                 StringComparison.OrdinalIgnoreCase))
           {
               retValue = m_OracleConnectionPlugin2;
           }
           else if (string.Equals(providerName, m_OracleConnectionPlugin.PluginNamePair.ProviderName,
                                  StringComparison.OrdinalIgnoreCase))
           {
               retValue = m_OracleConnectionPlugin;
           }
           else if (string.Equals(providerName, m_MsSqlConnectionPlugin.PluginNamePair.ProviderName,
                                  StringComparison.OrdinalIgnoreCase))
           {
               retValue = m_MsSqlConnectionPlugin;
           }
           else if (string.Equals(providerName, m_ExcelOleConnectionPlugin.PluginNamePair.ProviderName,
                                  StringComparison.OrdinalIgnoreCase))
           {
               // The Jet provider alone is not enough: the string must also carry Extended
               // Properties containing Excel. Extended Properties="Excel 8.0;HDR=YES" selects the
               // xls plugin, while a Jet string with no Extended Properties leaves retValue null
               // and null is returned. A malformed string throws from this constructor.
               var excelPluginConnectionStr = new OleDbConnectionStringBuilder(connectionString);
               object extendedProperties;
               if (excelPluginConnectionStr.TryGetValue("Extended Properties", out extendedProperties))
               {
                   var excelPluginExtendedProperties = extendedProperties.ToString().Trim().ToUpper();
                   int indexOfExcel = excelPluginExtendedProperties.IndexOf("Excel", StringComparison.OrdinalIgnoreCase);
                   if (indexOfExcel> -1)
                   {
                       retValue = m_ExcelOleConnectionPlugin;
                   }
               }
           }
           else if (string.Equals(providerName, m_Excel2007OleConnectionPlugin.PluginNamePair.ProviderName,
                                  StringComparison.OrdinalIgnoreCase))
           {
               // The same rule applies to the ACE provider: Extended Properties must mention
               // Excel, otherwise null is returned instead of the Excel 2007 plugin.
               var excelPluginConnectionStr = new OleDbConnectionStringBuilder(connectionString);
               object extendedProperties;
               if (excelPluginConnectionStr.TryGetValue("Extended Properties", out extendedProperties))
               {
                   var excelPluginExtendedProperties = extendedProperties.ToString().Trim().ToUpper();
                   int indexOfExcel = excelPluginExtendedProperties.IndexOf("Excel", StringComparison.OrdinalIgnoreCase);
                   if (indexOfExcel > -1)
                   {
                       retValue = m_Excel2007OleConnectionPlugin;
                   }
               }
           }
            else if (string.Equals(providerName, m_MySqlConnectionPlugin.PluginNamePair.ProviderName,
                                   StringComparison.OrdinalIgnoreCase))
            {
                retValue = m_MySqlConnectionPlugin;
            }
            else if (string.Equals(providerName, m_PostgresqlConnectionPlugin.PluginNamePair.ProviderName,
                                   StringComparison.OrdinalIgnoreCase))
            {
                retValue = m_PostgresqlConnectionPlugin;
            }
            else
           {
               // Only an unrecognised provider name throws. A recognised OLE DB provider without
               // Excel properties returns null instead.
               throw new NotImplementedException("This Db is not implemented yet.");
           }

           return retValue;
        }

        public List<PluginNamePair> GetSupportedDbPlugins()
        {
            // Returns the internal list itself, so a caller that adds or removes entries changes
            // what later calls see.
            return m_ListPluginNamePair;
        }
    }

    
}
