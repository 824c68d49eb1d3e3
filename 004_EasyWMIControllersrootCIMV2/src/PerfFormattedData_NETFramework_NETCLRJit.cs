/*
 * Loads every instance of the WMI class Win32_PerfFormattedData_NETFramework_NETCLRJit as a
 * Win32_PerfFormattedData_NETFramework_NETCLRJit model. Construction only configures WMIBase with
 * a machine name or address and optional credentials. SelectAll fetches the instances through
 * GetObjectCollection and uses reflection to copy each WMI property onto the model property with
 * the same name. Exceptions raised inside its try blocks are logged with Debug.WriteLine, not
 * passed to the caller.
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
    public class PerfFormattedData_NETFramework_NETCLRJit : WMIBase, IWDObject<Win32_PerfFormattedData_NETFramework_NETCLRJit>
    {
        /// <summary>
        /// All five constructors have empty bodies; which machine is queried, and with what
        /// credentials, is settled entirely in WMIBase.
        /// </summary>
        public PerfFormattedData_NETFramework_NETCLRJit()
        {
        }

        public PerfFormattedData_NETFramework_NETCLRJit(string ComputerName) : base(ComputerName)
        {
        }

        public PerfFormattedData_NETFramework_NETCLRJit(IPAddress IPAddress) : base(IPAddress)
        {
        }

        public PerfFormattedData_NETFramework_NETCLRJit(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName)
        {
        }

        public PerfFormattedData_NETFramework_NETCLRJit(string Username, string Password, IPAddress IPAddress) : base(Username, Password, IPAddress)
        {
        }

        public IList<Win32_PerfFormattedData_NETFramework_NETCLRJit> SelectAll()
        {
            ManagementObjectCollection managementObjectCollection = null;
            IList<Win32_PerfFormattedData_NETFramework_NETCLRJit> list = new List<Win32_PerfFormattedData_NETFramework_NETCLRJit>();
            try
            {
                managementObjectCollection = GetObjectCollection("Win32_PerfFormattedData_NETFramework_NETCLRJit");
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
            }
            // The collection is null after a caught exception or when GetObjectCollection returns
            // null; either way the caller gets an empty list, not an error.
            if (managementObjectCollection == null)
            {
                return list;
            }
            int propertyIndex = 0;
            ManagementObjectCollection.ManagementObjectEnumerator enumerator = managementObjectCollection.GetEnumerator();
            for (int i = 0; i < managementObjectCollection.Count; i++)
            {
                // One fresh model per WMI instance, so no values carry over between instances.
                Win32_PerfFormattedData_NETFramework_NETCLRJit win32PerfFormattedDataNETFrameworkNETCLRJit = new Win32_PerfFormattedData_NETFramework_NETCLRJit();
                enumerator.MoveNext();
                ManagementObject current = (ManagementObject)enumerator.Current;
                PropertyDataCollection properties = current.Properties;
                if (properties != null)
                {
                    PropertyDataCollection.PropertyDataEnumerator propertyDataEnumerator = properties.GetEnumerator();
                    propertyIndex = 0;
                    // Counts properties rather than testing MoveNext's result; propertyIndex only
                    // decides how many times the enumerator is advanced.
                    while (propertyIndex < properties.Count)
                    {
                        PropertyInfo propertyInfo = null;
                        PropertyData propertyDatum = null;
                        try
                        {
                            propertyDataEnumerator.MoveNext();
                            propertyDatum = propertyDataEnumerator.Current;
                            propertyInfo = typeof(Win32_PerfFormattedData_NETFramework_NETCLRJit).GetProperty(propertyDatum.Name);
                        }
                        catch (Exception ex)
                        {
                            Debug.WriteLine(ex.Message);
                        }
                        try
                        {
                            // Properties whose value is null are skipped, so the model keeps its
                            // default there. If the lookup above threw, propertyInfo stays null
                            // and the && stops before propertyDatum is touched.
                            if (propertyInfo != null && propertyDatum.Value != null)
                            {
                                propertyInfo.SetValue(win32PerfFormattedDataNETFrameworkNETCLRJit, propertyDatum.Value, null);
                                PropertyInfo property = typeof(Win32_PerfFormattedData_NETFramework_NETCLRJit).GetProperty("MyPath");
                                // Runs only after a property was copied, so an instance with no
                                // copied property keeps MyPath unset but is still added below.
                                property.SetValue(win32PerfFormattedDataNETFrameworkNETCLRJit, current.Path.ToString(), null);
                            }
                        }
                        catch (Exception ex)
                        {
                            // A type mismatch in SetValue is logged and only that property is
                            // lost; the loop goes on.
                            Debug.WriteLine(ex.Message);
                        }
                        propertyIndex++;
                    }
                }
                list.Add(win32PerfFormattedDataNETFrameworkNETCLRJit);
            }
            return list;
        }
    }
}
