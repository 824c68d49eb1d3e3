/*
 * Collects every Win32_PerfFormattedData_PerfOS_System instance that WMIBase.GetObjectCollection
 * returns and maps each into a Win32_PerfFormattedData_PerfOS_System model. The constructors only
 * choose the target and credentials through WMIBase. Mapping is by reflection on property names,
 * with null values skipped. Errors inside the try blocks are logged through Debug.WriteLine
 * instead of thrown, so a partly filled model is kept rather than discarded.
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
    public class PerfFormattedData_PerfOS_System : WMIBase, IWDObject<Win32_PerfFormattedData_PerfOS_System>
    {
        public PerfFormattedData_PerfOS_System()
        {
        }

        public PerfFormattedData_PerfOS_System(string ComputerName) : base(ComputerName)
        {
        }

        public PerfFormattedData_PerfOS_System(IPAddress IPAddress) : base(IPAddress)
        {
        }

        public PerfFormattedData_PerfOS_System(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName)
        {
        }

        public PerfFormattedData_PerfOS_System(string Username, string Password, IPAddress IPAddress) : base(Username, Password, IPAddress)
        {
        }

        public IList<Win32_PerfFormattedData_PerfOS_System> SelectAll()
        {
            ManagementObjectCollection managementObjectCollection = null;
            IList<Win32_PerfFormattedData_PerfOS_System> list = new List<Win32_PerfFormattedData_PerfOS_System>();
            try
            {
                managementObjectCollection = GetObjectCollection("Win32_PerfFormattedData_PerfOS_System");
            }
            catch (Exception ex)
            {
                // Debug.WriteLine only writes in builds that define DEBUG; elsewhere the failure
                // shows up only as an empty list.
                Debug.WriteLine(ex.Message);
            }
            if (managementObjectCollection == null)
            {
                return list;
            }
            int propertyIndex = 0;
            ManagementObjectCollection.ManagementObjectEnumerator enumerator = managementObjectCollection.GetEnumerator();
            // Each pass advances the shared enumerator once; the loop index itself never indexes
            // the collection.
            for (int i = 0; i < managementObjectCollection.Count; i++)
            {
                Win32_PerfFormattedData_PerfOS_System win32PerfFormattedDataPerfOSSystem = new Win32_PerfFormattedData_PerfOS_System();
                enumerator.MoveNext();
                ManagementObject current = (ManagementObject)enumerator.Current;
                PropertyDataCollection properties = current.Properties;
                if (properties != null)
                {
                    // A new property enumerator per instance, with propertyIndex reset, so each
                    // instance's properties are read from the start.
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
                            // Returns null when the model lacks a public property with this exact
                            // name, which the next block treats as a skip.
                            propertyInfo = typeof(Win32_PerfFormattedData_PerfOS_System).GetProperty(propertyDatum.Name);
                        }
                        catch (Exception ex)
                        {
                            Debug.WriteLine(ex.Message);
                        }
                        try
                        {
                            // Worked case: four WMI properties, all known to the model, one of
                            // them null. That gives three SetValue calls and three identical
                            // MyPath writes, and the null one is left at its default.
                            if (propertyInfo != null && propertyDatum.Value != null)
                            {
                                propertyInfo.SetValue(win32PerfFormattedDataPerfOSSystem, propertyDatum.Value, null);
                                PropertyInfo property = typeof(Win32_PerfFormattedData_PerfOS_System).GetProperty("MyPath");
                                property.SetValue(win32PerfFormattedDataPerfOSSystem, current.Path.ToString(), null);
                            }
                        }
                        catch (Exception ex)
                        {
                            // One failed SetValue costs only that property; MyPath may already
                            // hold the path from an earlier one.
                            Debug.WriteLine(ex.Message);
                        }
                        propertyIndex++;
                    }
                }
                // Added whether or not anything was copied into it.
                list.Add(win32PerfFormattedDataPerfOSSystem);
            }
            return list;
        }
    }
}
