/*
 * Reads all instances of the WMI class Win32_PerfFormattedData_NETFramework_NETCLRInterop into a
 * list of matching model objects. The constructors only pass the target machine and optional
 * credentials to WMIBase. SelectAll then asks WMIBase.GetObjectCollection for the instances and
 * fills each model by reflection, pairing every WMI property name with a public model property of
 * the same name. Errors go to Debug.WriteLine and are swallowed.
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
    public class PerfFormattedData_NETFramework_NETCLRInterop : WMIBase, IWDObject<Win32_PerfFormattedData_NETFramework_NETCLRInterop>
    {
        public PerfFormattedData_NETFramework_NETCLRInterop()
        {
        }

        public PerfFormattedData_NETFramework_NETCLRInterop(string ComputerName) : base(ComputerName)
        {
        }

        public PerfFormattedData_NETFramework_NETCLRInterop(IPAddress IPAddress) : base(IPAddress)
        {
        }

        public PerfFormattedData_NETFramework_NETCLRInterop(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName)
        {
        }

        public PerfFormattedData_NETFramework_NETCLRInterop(string Username, string Password, IPAddress IPAddress) : base(Username, Password, IPAddress)
        {
        }

        public IList<Win32_PerfFormattedData_NETFramework_NETCLRInterop> SelectAll()
        {
            ManagementObjectCollection managementObjectCollection = null;
            IList<Win32_PerfFormattedData_NETFramework_NETCLRInterop> list = new List<Win32_PerfFormattedData_NETFramework_NETCLRInterop>();
            try
            {
                // A failed query is logged and leaves the collection null, which the check below
                // turns into an empty list.
                managementObjectCollection = GetObjectCollection("Win32_PerfFormattedData_NETFramework_NETCLRInterop");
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
            // The enumerator is moved by hand once per pass, so pass i reads instance i; i is used
            // only as a counter.
            for (int i = 0; i < managementObjectCollection.Count; i++)
            {
                Win32_PerfFormattedData_NETFramework_NETCLRInterop win32PerfFormattedDataNETFrameworkNETCLRInterop = new Win32_PerfFormattedData_NETFramework_NETCLRInterop();
                enumerator.MoveNext();
                ManagementObject current = (ManagementObject)enumerator.Current;
                PropertyDataCollection properties = current.Properties;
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
                            // Type.GetProperty matches the WMI name exactly, case included, and
                            // returns null when the model has no such public property, so the
                            // check below skips it.
                            propertyInfo = typeof(Win32_PerfFormattedData_NETFramework_NETCLRInterop).GetProperty(propertyDatum.Name);
                        }
                        catch (Exception ex)
                        {
                            Debug.WriteLine(ex.Message);
                        }
                        try
                        {
                            // Example: an instance has three properties, one unknown to the model
                            // and one whose value is null; only the remaining one is copied, while
                            // propertyIndex still runs 0, 1, 2. Because propertyInfo is tested
                            // first, propertyDatum is never read when the lookup above threw.
                            if (propertyInfo != null && propertyDatum.Value != null)
                            {
                                propertyInfo.SetValue(win32PerfFormattedDataNETFrameworkNETCLRInterop, propertyDatum.Value, null);
                                PropertyInfo property = typeof(Win32_PerfFormattedData_NETFramework_NETCLRInterop).GetProperty("MyPath");
                                // MyPath gets the instance's WMI object path and is rewritten with
                                // the same value after every copied property.
                                property.SetValue(win32PerfFormattedDataNETFrameworkNETCLRInterop, current.Path.ToString(), null);
                            }
                        }
                        catch (Exception ex)
                        {
                            // A SetValue failure, such as a value whose type the model property
                            // cannot take, drops only that one property.
                            Debug.WriteLine(ex.Message);
                        }
                        propertyIndex++;
                    }
                }
                // Added even when no property was copied, in which case MyPath is also left unset.
                list.Add(win32PerfFormattedDataNETFrameworkNETCLRInterop);
            }
            return list;
        }
    }
}
