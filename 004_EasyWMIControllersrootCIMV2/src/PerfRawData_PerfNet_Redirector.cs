/*
 * Fetches every instance of the WMI class Win32_PerfRawData_PerfNet_Redirector and converts each
 * into a Win32_PerfRawData_PerfNet_Redirector model. The constructors just forward the target and
 * optional credentials to WMIBase. SelectAll uses WMIBase.GetObjectCollection for the query and
 * reflection for the copy: same-named public model properties receive the non-null WMI values, and
 * MyPath receives the instance path. Exceptions inside its try blocks are written to
 * Debug.WriteLine.
 */
using EasyWMI.Interfaces;
using EasyWMI.Models.root.CIMV2;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Management;
using System.Net;
using System.Reflection;

namespace EasyWMI.Controllers.root.CIMV2
{
    public class PerfRawData_PerfNet_Redirector : WMIBase, IWDObject<Win32_PerfRawData_PerfNet_Redirector>
    {
        public PerfRawData_PerfNet_Redirector()
        {
        }

        public PerfRawData_PerfNet_Redirector(string ComputerName) : base(ComputerName)
        {
        }

        public PerfRawData_PerfNet_Redirector(IPAddress IPAddress) : base(IPAddress)
        {
        }

        public PerfRawData_PerfNet_Redirector(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName)
        {
        }

        public PerfRawData_PerfNet_Redirector(string Username, string Password, IPAddress IPAddress) : base(Username, Password, IPAddress)
        {
        }

        public IList<Win32_PerfRawData_PerfNet_Redirector> SelectAll()
        {
            ManagementObjectCollection managementObjectCollection = null;
            IList<Win32_PerfRawData_PerfNet_Redirector> list = new List<Win32_PerfRawData_PerfNet_Redirector>();
            try
            {
                // A query failure is swallowed after logging; the null check below then ends the
                // method.
                managementObjectCollection = GetObjectCollection("Win32_PerfRawData_PerfNet_Redirector");
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
            }
            if (managementObjectCollection == null)
            {
                // The caller receives an empty list here, the same as when no instances exist.
                return list;
            }
            int propertyIndex = 0;
            ManagementObjectCollection.ManagementObjectEnumerator enumerator = managementObjectCollection.GetEnumerator();
            // Count bounds the loop; each pass takes the next instance from the one enumerator
            // created above.
            for (int i = 0; i < managementObjectCollection.Count; i++)
            {
                // Created before its properties are read, so whatever is not copied stays at the
                // model's default.
                Win32_PerfRawData_PerfNet_Redirector win32PerfRawDataPerfNetRedirector = new Win32_PerfRawData_PerfNet_Redirector();
                enumerator.MoveNext();
                ManagementObject current = (ManagementObject)enumerator.Current;
                PropertyDataCollection properties = current.Properties;
                if (properties != null)
                {
                    PropertyDataCollection.PropertyDataEnumerator propertyDataEnumerator = properties.GetEnumerator();
                    propertyIndex = 0;
                    // Runs properties.Count times, advancing the property enumerator once per
                    // pass.
                    while (propertyIndex < properties.Count)
                    {
                        PropertyInfo propertyInfo = null;
                        PropertyData propertyDatum = null;
                        try
                        {
                            propertyDataEnumerator.MoveNext();
                            propertyDatum = propertyDataEnumerator.Current;
                            // Gives null when the model has no public property of exactly this
                            // name, and the value is then ignored.
                            propertyInfo = typeof(Win32_PerfRawData_PerfNet_Redirector).GetProperty(propertyDatum.Name);
                        }
                        catch (Exception ex)
                        {
                            Debug.WriteLine(ex.Message);
                        }
                        try
                        {
                            // Worked case: an instance whose properties are all null yields a
                            // model with nothing set and no MyPath, yet it is still added to the
                            // list.
                            if (propertyInfo != null && propertyDatum.Value != null)
                            {
                                propertyInfo.SetValue(win32PerfRawDataPerfNetRedirector, propertyDatum.Value, null);
                                PropertyInfo property = typeof(Win32_PerfRawData_PerfNet_Redirector).GetProperty("MyPath");
                                // MyPath is set only after a successful copy, never for an
                                // instance with no copied property.
                                property.SetValue(win32PerfRawDataPerfNetRedirector, current.Path.ToString(), null);
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failing SetValue, for example on a type mismatch, loses only this
                            // property.
                            Debug.WriteLine(ex.Message);
                        }
                        propertyIndex++;
                    }
                }
                // Added whether or not any value was copied.
                list.Add(win32PerfRawDataPerfNetRedirector);
            }
            return list;
        }
    }
}
