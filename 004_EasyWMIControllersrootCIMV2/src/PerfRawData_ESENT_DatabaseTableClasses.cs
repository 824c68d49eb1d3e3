/*
 * Lists all Win32_PerfRawData_ESENT_DatabaseTableClasses instances as typed models. A constructor
 * passes its target and credentials to WMIBase. SelectAll then passes the WMI class name to the
 * inherited GetObjectCollection and walks the returned objects. It fills one new model per object,
 * copying each property whose name is found on the model type and whose value is non-null.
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
    public class PerfRawData_ESENT_DatabaseTableClasses : WMIBase, IWDObject<Win32_PerfRawData_ESENT_DatabaseTableClasses>
    {
        /// <summary>
        /// The parameterless overload relies on the implicit base() call; the other four hand a
        /// computer name or IP address, with or without credentials, unchanged to the matching
        /// WMIBase constructor.
        /// </summary>
        public PerfRawData_ESENT_DatabaseTableClasses()
        {

        } 

        public PerfRawData_ESENT_DatabaseTableClasses(string ComputerName) : base(ComputerName) { } 

        public PerfRawData_ESENT_DatabaseTableClasses(IPAddress IPAddress) : base(IPAddress) { } 

        public PerfRawData_ESENT_DatabaseTableClasses(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName) { } 

        public PerfRawData_ESENT_DatabaseTableClasses(string Username, string Password, IPAddress IPAddress) : base(Username, Password, IPAddress) { }

        public IList<Win32_PerfRawData_ESENT_DatabaseTableClasses> SelectAll()
        {
            ManagementObjectCollection query = null;
            IList<Win32_PerfRawData_ESENT_DatabaseTableClasses> result = new List<Win32_PerfRawData_ESENT_DatabaseTableClasses>();
            try
            {
                query = GetObjectCollection("Win32_PerfRawData_ESENT_DatabaseTableClasses");
            }
            catch (System.Exception ex)
            {
                Debug.WriteLine(ex.Message);
            }

            // A failed or null query returns the list created above, still empty, so callers never
            // receive null from this method.
            if (query == null)
            {
                return result;
            }

            ManagementObjectCollection.ManagementObjectEnumerator enumerator = query.GetEnumerator();
            for (int i = 0; i < query.Count; i++)
            {
                Win32_PerfRawData_ESENT_DatabaseTableClasses item = new Win32_PerfRawData_ESENT_DatabaseTableClasses();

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

                            // Type.GetProperty matches the name case-sensitively and returns null
                            // when the model has no such public property, which makes extra WMI
                            // properties drop out silently in the check below.
                            info = typeof(Win32_PerfRawData_ESENT_DatabaseTableClasses).GetProperty(property.Name);
                        }
                        catch (System.Exception ex)
                        {
                            Debug.WriteLine(ex.Message);
                        }

                        try
                        {
                            if (info != null && property.Value != null)
                            {
                                info.SetValue(item, property.Value, null);
                                PropertyInfo pathInfo = typeof(Win32_PerfRawData_ESENT_DatabaseTableClasses).GetProperty("MyPath");
                                // MyPath is rewritten after every successful copy, so an object
                                // with 8 successful property copies sets it 8 times, and one with
                                // none keeps the model's default MyPath.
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
