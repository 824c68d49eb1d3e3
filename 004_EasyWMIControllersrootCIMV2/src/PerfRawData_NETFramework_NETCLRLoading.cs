/*
 * Collects all Win32_PerfRawData_NETFramework_NETCLRLoading instances from the inherited
 * GetObjectCollection and copies them by reflection into models with the same name. The chosen
 * constructor only forwards its computer name, address or credentials to WMIBase. SelectAll then
 * maps one model per returned object. It keeps only properties that exist on the model and carry a
 * non-null value.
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
    public class PerfRawData_NETFramework_NETCLRLoading : WMIBase, IWDObject<Win32_PerfRawData_NETFramework_NETCLRLoading>
    {
        public PerfRawData_NETFramework_NETCLRLoading()
        {

        } 

        public PerfRawData_NETFramework_NETCLRLoading(string ComputerName) : base(ComputerName) { } 

        public PerfRawData_NETFramework_NETCLRLoading(IPAddress IPAddress) : base(IPAddress) { } 

        public PerfRawData_NETFramework_NETCLRLoading(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName) { } 

        public PerfRawData_NETFramework_NETCLRLoading(string Username, string Password, IPAddress IPAddress) : base(Username, Password, IPAddress) { }

        public IList<Win32_PerfRawData_NETFramework_NETCLRLoading> SelectAll()
        {
            ManagementObjectCollection query = null;
            IList<Win32_PerfRawData_NETFramework_NETCLRLoading> result = new List<Win32_PerfRawData_NETFramework_NETCLRLoading>();
            try
            {
                query = GetObjectCollection("Win32_PerfRawData_NETFramework_NETCLRLoading");
            }
            catch (System.Exception ex)
            {
                Debug.WriteLine(ex.Message);
            }

            // Without this guard the GetEnumerator call below would dereference null after a
            // swallowed query failure.
            if (query == null)
            {
                return result;
            }

            ManagementObjectCollection.ManagementObjectEnumerator enumerator = query.GetEnumerator();
            for (int i = 0; i < query.Count; i++)
            {
                Win32_PerfRawData_NETFramework_NETCLRLoading item = new Win32_PerfRawData_NETFramework_NETCLRLoading();

                enumerator.MoveNext();
                ManagementObject MO = (ManagementObject)enumerator.Current;

                PropertyDataCollection properties = MO.Properties;

                if (properties != null)
                {
                    PropertyDataCollection.PropertyDataEnumerator propertyEnumerator = properties.GetEnumerator();
                    // The inner loop mirrors the outer one: properties.Count bounds it and the
                    // property enumerator is stepped once per pass; for an object with 12
                    // properties it calls MoveNext 12 times.
                    for (int p = 0; p < properties.Count; p++)
                    {
                        PropertyInfo info = null;
                        PropertyData property = null;
                        try
                        {
                            propertyEnumerator.MoveNext();
                            property = propertyEnumerator.Current;

                            info = typeof(Win32_PerfRawData_NETFramework_NETCLRLoading).GetProperty(property.Name);
                        }
                        catch (System.Exception ex)
                        {
                            Debug.WriteLine(ex.Message);
                        }

                        try
                        {
                            // Both conditions must hold before writing: with no matching model
                            // property the WMI value has nowhere to go, and skipping nulls keeps
                            // whatever the model property already holds.
                            if (info != null && property.Value != null)
                            {
                                info.SetValue(item, property.Value, null);
                                PropertyInfo pathInfo = typeof(Win32_PerfRawData_NETFramework_NETCLRLoading).GetProperty("MyPath");
                                // The object path is only stored through this branch, tying MyPath
                                // to at least one property having been copied.
                                pathInfo.SetValue(item, MO.Path.ToString(), null);
                            }
                        }
                        catch (System.Exception ex)
                        {
                            Debug.WriteLine(ex.Message);
                        }
                    }
                }

                // The model is added even when no property matched, so the list gets one entry per
                // object walked.
                result.Add(item);
            }
            return result;
        }
    }
}
