/*
 * Three independent static readers each take one field element. GetOutputName receives the value
 * from GetName as its fallback, so the name has to be read first.
 */
using System.Xml.Linq;
using BravaNor.Framework.Common;

namespace BravaNor.Framework.CaseFile.Parser
{
    /// <summary>
    /// Reads one field element of an outputSetting: name (required), outputName (default: the
    /// name) and nullPlaceholder (default: empty).
    /// </summary>
    internal static class FieldSettingHelper
    {
        public static string GetName(XElement fieldElement)
        {
            XAttribute nameAttr = fieldElement.Attribute("name");
            if (nameAttr == null || nameAttr.Value.Trim().Length == 0)
                throw new BravaNorException("A field element of an outputSetting has no name.");
            return nameAttr.Value.Trim();
        }

        public static string GetOutputName(XElement fieldElement, string name)
        {
            XAttribute outputNameAttr = fieldElement.Attribute("outputName");
            // A present but blank outputName also falls back: outputName=" " with name "ID" gives
            // "ID".
            if (outputNameAttr == null || outputNameAttr.Value.Trim().Length == 0)
                return name;
            return outputNameAttr.Value.Trim();
        }

        public static string GetNullPlaceholder(XElement fieldElement)
        {
            XAttribute nullAttr = fieldElement.Attribute("nullPlaceholder");
            // Unlike the other two values this one is not trimmed, so a placeholder made of spaces
            // is kept as written.
            return nullAttr == null ? string.Empty : nullAttr.Value;
        }
    }
}
