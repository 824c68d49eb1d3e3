/*
 * Returns all Win32_PerfRawData_PerfOS_Objects instances as models. SelectAll asks the inherited
 * GetObjectCollection for that class and creates a fresh model for each returned ManagementObject.
 * By reflection it assigns every property whose WMI name equals a public model property name and
 * whose value is present, plus the object's path in MyPath. Lookup and assignment failures are
 * logged and skipped per property.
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
    public class PerfRawData_PerfOS_Objects : WMIBase, IWDObject<Win32_PerfRawData_PerfOS_Objects>
    {
        /// <summary>
        /// The body is empty, so only the implicit base() call runs, unlike the four overloads
        /// below that forward a name, an address or credentials.
        /// </summary>
        public PerfRawData_PerfOS_Objects()
        {

        } 

        public PerfRawData_PerfOS_Objects(string ComputerName) : base(ComputerName) { } 

        public PerfRawData_PerfOS_Objects(IPAddress IPAddress) : base(IPAddress) { } 

        public PerfRawData_PerfOS_Objects(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName) { } 

        public PerfRawData_PerfOS_Objects(string Username, string Password, IPAddress IPAddress) : base(Username, Password, IPAddress) { }

        public IList<Win32_PerfRawData_PerfOS_Objects> SelectAll()
        {
            ManagementObjectCollection query = null;
            IList<Win32_PerfRawData_PerfOS_Objects> result = new List<Win32_PerfRawData_PerfOS_Objects>();
            try
            {
                query = GetObjectCollection("Win32_PerfRawData_PerfOS_Objects");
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
            for (int i = 0; i < query.Count; i++)
            {
                Win32_PerfRawData_PerfOS_Objects item = new Win32_PerfRawData_PerfOS_Objects();

                enumerator.MoveNext();
                // The cast expects each element of the collection to be a ManagementObject;
                // Current is read only after MoveNext, so it refers to the object for this pass.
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

                            // Reflection is redone for every property of every object; with 100
                            // objects of 20 properties that is 2000 GetProperty calls, plus one
                            // more for MyPath per successful copy.
                            info = typeof(Win32_PerfRawData_PerfOS_Objects).GetProperty(property.Name);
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
                                PropertyInfo pathInfo = typeof(Win32_PerfRawData_PerfOS_Objects).GetProperty("MyPath");
                                pathInfo.SetValue(item, MO.Path.ToString(), null);
                            }
                        }
                        catch (System.Exception ex)
                        {
                            Debug.WriteLine(ex.Message);
                        }
                    }
                }

                // Add happens after the property loop, so each model is fully populated when it
                // enters the list.
                result.Add(item);
            }
            return result;
        }
    }
}
