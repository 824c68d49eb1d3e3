/*
 * Identifies a driver plugin by its ADO.NET provider name and a display name. ToString shows only
 * the display name, Equals compares both names ignoring case, and GetHashCode hashes the two names
 * joined together.
 */
using System;

namespace BravaNor.Tools.DbConnectionBuilder.Core.Plugin
{
    internal class PluginNamePair
    {
        /// <summary>
        /// Joins the two names with no separator and treats null as empty. MySQL Driver and
        /// MySql.Data.MySqlClient give "MySQL DriverMySql.Data.MySqlClient".
        /// </summary>
        private string ToStringWithProviderName()
        {
            string retValue;
            if (string.IsNullOrEmpty(DisplayName))
            {
                retValue = string.Empty;
            }
            else
            {
                retValue = DisplayName;
            }

            if (string.IsNullOrEmpty(ProviderName))
            {
                retValue += string.Empty;
            }
            else
            {
                retValue += ProviderName;
            }

            return retValue;
        }

        /// <summary>
        /// Only the provider name is set here. DisplayName stays null until it is assigned, and
        /// until then ToString returns empty.
        /// </summary>
        public PluginNamePair(string providerName)
        {
           ProviderName = providerName;
        }
        
        public string DisplayName { get; set; }
        public string ProviderName { get; set; }

        public override string ToString()
        {
            if (string.IsNullOrEmpty(DisplayName))
            {
                return string.Empty;
            }
            else
            {
                return DisplayName;
            }
        }

        public override bool Equals(object obj)
        {
            // Anything that is not a PluginNamePair, null included, returns false.
            var other = obj as PluginNamePair;
            if (null == other && null != this)
            {
                return false;
            }

            if (string.Equals(other.ProviderName, ProviderName, StringComparison.OrdinalIgnoreCase) &&
                string.Equals(other.DisplayName, DisplayName, StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }

            return false;

        }

        public override int GetHashCode()
        {
            return ToStringWithProviderName().GetHashCode();
        }
    }
}
