// Stand-in for the WMI repository of the machine queried (see ManagementScope.cs): an XML file
// named by the WMI_REPOSITORY environment variable, read afresh on each query:
//   <repository>
//     <namespace path="root\CIMV2">
//       <instance class="Win32_LogicalDisk">
//         <property name="DeviceID" type="string" key="true">C:</property>
//         <property name="Size" type="uint64">1000</property>
//         <property name="VolumeName" type="string" null="true" />
//         <property name="Capabilities" type="uint16[]"><value>3</value><value>4</value></property>
// Types are the CIM types, and each value reaches the caller as WMI types it: uint8 byte, sint8
// sbyte, uint16 ushort, sint16 short, uint32 uint, sint32 int, uint64 ulong, sint64 long, real32
// float, real64 double, boolean bool, char16 char; string, datetime (DMTF text) and reference (an
// object path) stay strings; "[]" makes an array. The key properties make the object's path.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;
using System.Xml.Linq;

namespace System.Management
{
    internal class Repository
    {
        internal const string Setting = "WMI_REPOSITORY";

        private readonly XDocument document;

        private Repository(XDocument document)
        {
            this.document = document;
        }

        internal static Repository Load()
        {
            string file = Environment.GetEnvironmentVariable(Setting);
            if (string.IsNullOrEmpty(file))
                throw new InvalidOperationException("No WMI repository: set " + Setting + " to the path of a repository file.");
            return new Repository(XDocument.Load(file));
        }

        internal IList<ManagementObject> Instances(string server, string namespacePath, string className)
        {
            XElement ns = document.Root.Elements("namespace").FirstOrDefault(n =>
                string.Equals(((string)n.Attribute("path")).Replace('/', '\\'), namespacePath.Replace('/', '\\'), StringComparison.OrdinalIgnoreCase));
            if (ns == null)
                throw new InvalidOperationException("Invalid namespace: " + namespacePath);
            return ns.Elements("instance")
                .Where(i => string.Equals((string)i.Attribute("class"), className, StringComparison.OrdinalIgnoreCase))
                .Select(i => ToObject(server, (string)ns.Attribute("path"), i))
                .ToList();
        }

        private static ManagementObject ToObject(string server, string namespacePath, XElement instance)
        {
            List<PropertyData> properties = new List<PropertyData>();
            List<string> keys = new List<string>();
            foreach (XElement property in instance.Elements("property"))
            {
                string type = (string)property.Attribute("type");
                object value = (bool?)property.Attribute("null") == true ? null
                    : type.EndsWith("[]") ? ToArray(type.Substring(0, type.Length - 2), property.Elements("value").Select(v => v.Value).ToList())
                    : ToValue(type, property.Value);
                properties.Add(new PropertyData((string)property.Attribute("name"), value));
                if ((bool?)property.Attribute("key") == true)
                    keys.Add((string)property.Attribute("name") + "=" + (value is string ? "\"" + ((string)value).Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"" : Convert.ToString(value, CultureInfo.InvariantCulture)));
            }
            string relativePath = (string)instance.Attribute("class") + (keys.Count == 0 ? "=@" : "." + string.Join(",", keys));
            return new ManagementObject(new ManagementPath(@"\\" + server + @"\" + namespacePath + ":" + relativePath), new PropertyDataCollection(properties));
        }

        private static Array ToArray(string type, IList<string> texts)
        {
            Array array = Array.CreateInstance(ToValue(type, "0").GetType(), texts.Count);
            for (int i = 0; i < texts.Count; i++)
                array.SetValue(ToValue(type, texts[i]), i);
            return array;
        }

        private static object ToValue(string type, string text)
        {
            CultureInfo c = CultureInfo.InvariantCulture;
            switch (type)
            {
                case "string":
                case "datetime":
                case "reference":
                    return text;
                case "boolean": return XmlConvert.ToBoolean(text);
                case "char16": return text[0];
                case "uint8": return byte.Parse(text, c);
                case "sint8": return sbyte.Parse(text, c);
                case "uint16": return ushort.Parse(text, c);
                case "sint16": return short.Parse(text, c);
                case "uint32": return uint.Parse(text, c);
                case "sint32": return int.Parse(text, c);
                case "uint64": return ulong.Parse(text, c);
                case "sint64": return long.Parse(text, c);
                case "real32": return float.Parse(text, c);
                case "real64": return double.Parse(text, c);
                default: throw new InvalidOperationException("Unknown CIM type: " + type);
            }
        }
    }
}
