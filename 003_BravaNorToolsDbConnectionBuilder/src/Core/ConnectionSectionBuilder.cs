/*
 * Converts between a database provider name plus connection string and a one-element dbConnection
 * XML fragment. BuildConnectionSection fills a text template. TryParseConnectionSection reads both
 * attributes back through LINQ to XML. GetProviderName pulls out only the provider by plain text
 * search, so it does not depend on the rest of the text being well-formed XML.
 */
using System;
using System.Xml.Linq;

namespace BravaNor.Tools.DbConnectionBuilder.Core
{
    internal static class ConnectionSectionBuilder
    {
        /// <summary>
        /// Builds the dbConnection element for the tool's configuration. The provider name goes in
        /// unescaped; in the connection string, ampersands, less-than signs and double quotes are dealt with.
        /// </summary>
        public static string BuildConnectionSection(string providerName, string connectionString)
        {
            // The line breaks and indentation in this template become part of the returned text,
            // and connectionName is written as a single space every time.
            var connectionSectionTemplate = "<dbConnection connectionName=\" \" \r\n        connectionString=\"{0}\"\r\n        providerName=\"{1}\" />";
            // Order matters: & is replaced first so the & inside the &lt; added next is not
            // escaped a second time. Double quotes become single quotes, so Password="a;b" is
            // written as Password='a;b' and reads back with single quotes.
            connectionString = connectionString.Replace("&", "&amp;").Replace("<", "&lt;").Replace("\"", "'");
            return string.Format(connectionSectionTemplate, connectionString, providerName);
        }

        public static bool TryParseConnectionSection(string connectionSection, out string connectionString,
                                                     out string providerName)
        {
            var retValue = false;
            try
            {
                // A parse error or a missing attribute (Attribute returns null, so .Value throws)
                // goes to the catch, which returns false with both outputs empty. Entity
                // references such as &amp; are decoded back to & here.
                var x = XElement.Parse(connectionSection);
                connectionString = x.Attribute("connectionString").Value;
                providerName = x.Attribute("providerName").Value;
                retValue = true;
            }
            catch
            {
                connectionString = string.Empty;
                providerName = string.Empty;
                retValue = false;
            }

            return retValue;
        }

        public static string GetProviderName(string connectionSection)
        {
            // The search ignores case and includes the opening quote, so the value starts right
            // after it. For providerName="Npgsql" the text up to the next quote is Npgsql.
            string keyValueString = "providerName=\"";
            var keyValue = string.Empty;

            int indexOfKeyValue = connectionSection.IndexOf(keyValueString, StringComparison.OrdinalIgnoreCase);
            // When the key is absent indexOfKeyValue is -1, so this start index has no meaning.
            // The indexOfKeyValue check below then leaves the result empty.
            int indexOfKeyValueBeginning = indexOfKeyValue + keyValueString.Length;

            //make sure memory does not out of range.
            if (connectionSection.Length <= indexOfKeyValueBeginning + 1)
            {
                return keyValue;
            }

            int indexOfDQuote = connectionSection.IndexOf("\"", indexOfKeyValueBeginning, StringComparison.Ordinal);

            if (indexOfKeyValue >= 0)
            {
                if (indexOfDQuote < 0)
                {
                    keyValue = connectionSection.Substring(indexOfKeyValueBeginning);
                }
                else
                {
                    keyValue = connectionSection.Substring(indexOfKeyValueBeginning, indexOfDQuote - indexOfKeyValueBeginning);
                }
            }

            // Spaces inside the quotes are dropped, so providerName=" Npgsql " gives Npgsql.
            return keyValue.Trim();
            
        }
    }
}
