using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using BravaNor.Framework.Common;

namespace BravaNor.Framework.CaseFile.Parser
{
    /// <summary>
    /// Attribute readers shared by the case-file extractors.
    /// </summary>
    internal static class CaseFileXmlHelper
    {
        /// <summary>
        /// The trimmed value; a missing or blank attribute is an error naming the element.
        /// </summary>
        public static string RequiredAttribute(XElement element, string attributeName)
        {
            XAttribute attr = element.Attribute(attributeName);
            if (attr == null || attr.Value.Trim().Length == 0)
            {
                throw new BravaNorException(string.Format("A {0} element has no {1}.", element.Name.LocalName, attributeName));
            }
            return attr.Value.Trim();
        }

        /// <summary>
        /// The trimmed value, or null when the attribute is missing.
        /// </summary>
        public static string OptionalAttribute(XElement element, string attributeName)
        {
            XAttribute attr = element.Attribute(attributeName);
            return attr == null ? null : attr.Value.Trim();
        }

        /// <summary>
        /// Only "true" (any letter case) turns a flag on.
        /// </summary>
        public static bool FlagAttribute(XElement element, string attributeName)
        {
            XAttribute attr = element.Attribute(attributeName);
            return attr != null && string.Equals(attr.Value.Trim(), "TRUE", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Tags are separated by commas or semicolons, e.g. "orders, smoke".
        /// </summary>
        public static List<string> SplitTags(string tagsValue)
        {
            if (string.IsNullOrEmpty(tagsValue))
                return new List<string>();
            return tagsValue.Split(new[] { ',', ';' })
                            .Select(t => t.Trim())
                            .Where(t => t.Length > 0)
                            .ToList();
        }
    }
}
