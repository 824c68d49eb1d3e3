/*
 * Fetches Win32_SystemPartitions instances through the inherited GetObjectCollection and converts
 * each into a Win32_SystemPartitions model. For each object, it iterates the
 * PropertyDataCollection and looks each name up on the model type by reflection. Non-null values
 * are assigned to matching properties, and the object's path is recorded in MyPath. Errors in the
 * query and in per-property work are logged to debug output rather than thrown.
 */
using EasyWMI.Interfaces;
using EasyWMI.Models.root.CIMV2;
using System.Collections.Generic;
using System.Diagnostics;
using System.Management;
using System.Net;
using System.Reflection;

namespace EasyWMI.Controllers.root.CIMV2
{
    public class SystemPartitions : WMIBase, IWDObject<Win32_SystemPartitions>
    {
        public SystemPartitions()
        {

        } 

        /// <summary>
        /// Each overload passes its arguments straight to the WMIBase constructor with the same
        /// parameter list; nothing is stored here.
        /// </summary>
        public SystemPartitions(string ComputerName) : base(ComputerName) { } 

        public SystemPartitions(IPAddress IPAddress) : base(IPAddress) { } 

        public SystemPartitions(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName) { } 

        public SystemPartitions(string Username, string Password, IPAddress IPAddress) : base(Username, Password, IPAddress) { }

        public IList<Win32_SystemPartitions> SelectAll()
        {
            ManagementObjectCollection query = null;
            IList<Win32_SystemPartitions> result = new List<Win32_SystemPartitions>();
            try
            {
                query = GetObjectCollection("Win32_SystemPartitions");
            }
            catch (System.Exception ex)
            {
                Debug.WriteLine(ex.Message);
            }

            // Null here means the query call threw or returned null; either way the caller gets an
            // empty, non-null list.
            if (query == null)
            {
                return result;
            }

            ManagementObjectCollection.ManagementObjectEnumerator enumerator = query.GetEnumerator();
            for (int i = 0; i < query.Count; i++)
            {
                Win32_SystemPartitions item = new Win32_SystemPartitions();

                enumerator.MoveNext();
                ManagementObject MO = (ManagementObject)enumerator.Current;

                PropertyDataCollection properties = MO.Properties;

                if (properties != null)
                {
                    PropertyDataCollection.PropertyDataEnumerator propertyEnumerator = properties.GetEnumerator();
                    // Both loops bound their passes with Count and step the enumerator manually; a
                    // property count of 0 skips the inner loop, and the model is still added.
                    for (int p = 0; p < properties.Count; p++)
                    {
                        PropertyInfo info = null;
                        PropertyData property = null;
                        try
                        {
                            propertyEnumerator.MoveNext();
                            property = propertyEnumerator.Current;

                            info = typeof(Win32_SystemPartitions).GetProperty(property.Name);
                        }
                        catch (System.Exception ex)
                        {
                            Debug.WriteLine(ex.Message);
                        }

                        try
                        {
                            if (info != null && property.Value != null)
                            {
                                // If the WMI value's type does not match the model property's
                                // type, SetValue throws; the catch logs it, MyPath is not set in
                                // that pass, and later properties are still tried.
                                info.SetValue(item, property.Value, null);
                                PropertyInfo pathInfo = typeof(Win32_SystemPartitions).GetProperty("MyPath");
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
            // Result order follows the enumeration order of the ManagementObjectCollection.
            return result;
        }
    }
}
