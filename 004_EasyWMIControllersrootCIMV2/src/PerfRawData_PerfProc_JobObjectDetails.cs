/*
 * Queries Win32_PerfRawData_PerfProc_JobObjectDetails through the inherited GetObjectCollection
 * and maps the results into same-named models. Data flows from the ManagementObjectCollection,
 * object by object, into new model instances. Each WMI property is paired by reflection with a
 * model property of identical name. It is copied only when such a match exists and its value is
 * not null. Any exception raised by the query or by a single property step is written to debug
 * output, and the method carries on.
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
    /// <summary>
    /// The class holds no fields of its own: the constructors forward to WMIBase, and SelectAll is
    /// the IWDObject member that returns the mapped list.
    /// </summary>
    public class PerfRawData_PerfProc_JobObjectDetails : WMIBase, IWDObject<Win32_PerfRawData_PerfProc_JobObjectDetails>
    {
        public PerfRawData_PerfProc_JobObjectDetails()
        {

        } 

        public PerfRawData_PerfProc_JobObjectDetails(string ComputerName) : base(ComputerName) { } 

        public PerfRawData_PerfProc_JobObjectDetails(IPAddress IPAddress) : base(IPAddress) { } 

        public PerfRawData_PerfProc_JobObjectDetails(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName) { } 

        public PerfRawData_PerfProc_JobObjectDetails(string Username, string Password, IPAddress IPAddress) : base(Username, Password, IPAddress) { }

        public IList<Win32_PerfRawData_PerfProc_JobObjectDetails> SelectAll()
        {
            ManagementObjectCollection query = null;
            IList<Win32_PerfRawData_PerfProc_JobObjectDetails> result = new List<Win32_PerfRawData_PerfProc_JobObjectDetails>();
            try
            {
                // This class name string is the only input that decides what is queried; it is
                // spelled the same as the model type used for reflection below.
                query = GetObjectCollection("Win32_PerfRawData_PerfProc_JobObjectDetails");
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
                Win32_PerfRawData_PerfProc_JobObjectDetails item = new Win32_PerfRawData_PerfProc_JobObjectDetails();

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

                            info = typeof(Win32_PerfRawData_PerfProc_JobObjectDetails).GetProperty(property.Name);
                        }
                        catch (System.Exception ex)
                        {
                            Debug.WriteLine(ex.Message);
                        }

                        try
                        {
                            // For example, if WMI returns Name with a string value and also a
                            // property absent from the model, Name is copied, while the absent one
                            // has info null and is skipped.
                            if (info != null && property.Value != null)
                            {
                                info.SetValue(item, property.Value, null);
                                PropertyInfo pathInfo = typeof(Win32_PerfRawData_PerfProc_JobObjectDetails).GetProperty("MyPath");
                                pathInfo.SetValue(item, MO.Path.ToString(), null);
                            }
                        }
                        catch (System.Exception ex)
                        {
                            Debug.WriteLine(ex.Message);
                        }
                    }
                }

                // Every walked object yields one entry, even if all its values were null.
                result.Add(item);
            }
            return result;
        }
    }
}
