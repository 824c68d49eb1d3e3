/*
 * Fetches all Win32_PerfRawData instances through the inherited GetObjectCollection and maps each
 * one into a Win32_PerfRawData model by reflection. Every WMI property whose name matches a public
 * model property and whose value is not null is copied. Failures in the query call and in each
 * property lookup or copy are written to debug output and swallowed. In those cases the caller
 * gets a shorter or empty list instead of an exception.
 */
using EasyWMI.Interfaces;
using EasyWMI.Models.root.WMI.ms_409;
using System.Collections.Generic;
using System.Diagnostics;
using System.Management;
using System.Reflection;

namespace EasyWMI.Controllers.root.WMI.ms_409
{
    public class PerfRawData : WMIBase, IWDObject<Win32_PerfRawData>
    {
        public IList<Win32_PerfRawData> SelectAll()
        {
            ManagementObjectCollection query = null;
            IList<Win32_PerfRawData> result = new List<Win32_PerfRawData>();
            try
            {
                query = GetObjectCollection("Win32_PerfRawData");
            }
            catch (System.Exception ex)
            {
                Debug.WriteLine(ex.Message);
            }

            if (query == null)
            {
                return result;
            }

            ManagementObjectCollection.ManagementObjectEnumerator enumerator = query.GetEnumerator();
            // The loop runs query.Count times and advances the enumerator by hand once per pass,
            // so each index consumes exactly one ManagementObject; for a collection of 3 instances
            // the list ends with 3 items.
            for (int i = 0; i < query.Count; i++)
            {
                Win32_PerfRawData item = new Win32_PerfRawData();

                enumerator.MoveNext();
                ManagementObject MO = (ManagementObject)enumerator.Current;

                PropertyDataCollection properties = MO.Properties;

                if (properties != null)
                {
                    PropertyDataCollection.PropertyDataEnumerator propertyEnumerator = properties.GetEnumerator();
                    for (int p = 0; p < properties.Count; p++)
                    {
                        PropertyInfo info = null;
                        PropertyData property = null;
                        try
                        {
                            propertyEnumerator.MoveNext();
                            property = propertyEnumerator.Current;

                            info = typeof(Win32_PerfRawData).GetProperty(property.Name);
                        }
                        catch (System.Exception ex)
                        {
                            Debug.WriteLine(ex.Message);
                        }

                        try
                        {
                            // When the lookup block failed, info is still null and the && stops
                            // before property is read; a null WMI value leaves the model's default
                            // in place.
                            if (info != null && property.Value != null)
                            {
                                info.SetValue(item, property.Value, null);
                                PropertyInfo pathInfo = typeof(Win32_PerfRawData).GetProperty("MyPath");
                                pathInfo.SetValue(item, MO.Path.ToString(), null);
                            }
                        }
                        catch (System.Exception ex)
                        {
                            Debug.WriteLine(ex.Message);
                        }
                    }
                }

                result.Add(item);
            }
            return result;
        }
    }
}
