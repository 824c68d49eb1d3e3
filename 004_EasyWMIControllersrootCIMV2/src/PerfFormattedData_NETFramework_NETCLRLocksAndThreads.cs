/*
 * Turns the instances of the WMI class Win32_PerfFormattedData_NETFramework_NETCLRLocksAndThreads
 * into a list of like-named model objects. The constructors hand the target and optional
 * credentials to WMIBase, and SelectAll calls WMIBase's GetObjectCollection with the class name.
 * For each instance SelectAll walks its properties, looks up a public model property of the same
 * name and copies the value there, also storing the instance's object path in MyPath.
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
    public class PerfFormattedData_NETFramework_NETCLRLocksAndThreads : WMIBase, IWDObject<Win32_PerfFormattedData_NETFramework_NETCLRLocksAndThreads>
    {
        public PerfFormattedData_NETFramework_NETCLRLocksAndThreads()
        {
        }

        public PerfFormattedData_NETFramework_NETCLRLocksAndThreads(string ComputerName) : base(ComputerName)
        {
        }

        public PerfFormattedData_NETFramework_NETCLRLocksAndThreads(IPAddress IPAddress) : base(IPAddress)
        {
        }

        public PerfFormattedData_NETFramework_NETCLRLocksAndThreads(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName)
        {
        }

        public PerfFormattedData_NETFramework_NETCLRLocksAndThreads(string Username, string Password, IPAddress IPAddress) : base(Username, Password, IPAddress)
        {
        }

        public IList<Win32_PerfFormattedData_NETFramework_NETCLRLocksAndThreads> SelectAll()
        {
            ManagementObjectCollection managementObjectCollection = null;
            IList<Win32_PerfFormattedData_NETFramework_NETCLRLocksAndThreads> list = new List<Win32_PerfFormattedData_NETFramework_NETCLRLocksAndThreads>();
            // Query exceptions are logged rather than rethrown; the collection then stays null and
            // an empty list is returned.
            try
            {
                managementObjectCollection = GetObjectCollection("Win32_PerfFormattedData_NETFramework_NETCLRLocksAndThreads");
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
            }
            if (managementObjectCollection == null)
            {
                return list;
            }
            int propertyIndex = 0;
            ManagementObjectCollection.ManagementObjectEnumerator enumerator = managementObjectCollection.GetEnumerator();
            // Bounded by Count instead of MoveNext's return value, so the list ends up with one
            // entry per pass, Count models in all.
            for (int i = 0; i < managementObjectCollection.Count; i++)
            {
                Win32_PerfFormattedData_NETFramework_NETCLRLocksAndThreads win32PerfFormattedDataNETFrameworkNETCLRLocksAndThreads = new Win32_PerfFormattedData_NETFramework_NETCLRLocksAndThreads();
                enumerator.MoveNext();
                ManagementObject current = (ManagementObject)enumerator.Current;
                PropertyDataCollection properties = current.Properties;
                // When Properties is null, the model is added below with every property at its
                // default.
                if (properties != null)
                {
                    PropertyDataCollection.PropertyDataEnumerator propertyDataEnumerator = properties.GetEnumerator();
                    propertyIndex = 0;
                    while (propertyIndex < properties.Count)
                    {
                        PropertyInfo propertyInfo = null;
                        PropertyData propertyDatum = null;
                        try
                        {
                            propertyDataEnumerator.MoveNext();
                            propertyDatum = propertyDataEnumerator.Current;
                            // Lookup is by exact, case-sensitive name. A WMI property with no
                            // counterpart on the model gives null and is skipped, and an ambiguous
                            // name throws and is logged.
                            propertyInfo = typeof(Win32_PerfFormattedData_NETFramework_NETCLRLocksAndThreads).GetProperty(propertyDatum.Name);
                        }
                        catch (Exception ex)
                        {
                            Debug.WriteLine(ex.Message);
                        }
                        try
                        {
                            // Example: WMI reports Name with a value and one counter as null. Name
                            // is copied, the counter keeps the model default, and MyPath is set
                            // once. If the counter came first and Name second, MyPath would still
                            // be set, on the second pass.
                            if (propertyInfo != null && propertyDatum.Value != null)
                            {
                                propertyInfo.SetValue(win32PerfFormattedDataNETFrameworkNETCLRLocksAndThreads, propertyDatum.Value, null);
                                PropertyInfo property = typeof(Win32_PerfFormattedData_NETFramework_NETCLRLocksAndThreads).GetProperty("MyPath");
                                property.SetValue(win32PerfFormattedDataNETFrameworkNETCLRLocksAndThreads, current.Path.ToString(), null);
                            }
                        }
                        catch (Exception ex)
                        {
                            // Failures are logged per property, so one bad value does not stop the
                            // rest.
                            Debug.WriteLine(ex.Message);
                        }
                        propertyIndex++;
                    }
                }
                list.Add(win32PerfFormattedDataNETFrameworkNETCLRLocksAndThreads);
            }
            return list;
        }
    }
}
