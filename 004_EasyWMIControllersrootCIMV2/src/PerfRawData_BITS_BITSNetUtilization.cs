/*
 * Reads the instances of the WMI class Win32_PerfRawData_BITS_BITSNetUtilization into
 * Win32_PerfRawData_BITS_BITSNetUtilization models. WMIBase holds the connection settings given to
 * the constructors, and SelectAll passes the class name to its GetObjectCollection. Each instance
 * then becomes one model: every WMI property whose name matches a public model property and whose
 * value is not null is copied by reflection, and MyPath receives the instance path. Exceptions
 * inside the try blocks end in Debug.WriteLine.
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
    public class PerfRawData_BITS_BITSNetUtilization : WMIBase, IWDObject<Win32_PerfRawData_BITS_BITSNetUtilization>
    {
        /// <summary>
        /// Every overload only forwards its arguments to the WMIBase constructor with the same
        /// parameters.
        /// </summary>
        public PerfRawData_BITS_BITSNetUtilization()
        {
        }

        public PerfRawData_BITS_BITSNetUtilization(string ComputerName) : base(ComputerName)
        {
        }

        public PerfRawData_BITS_BITSNetUtilization(IPAddress IPAddress) : base(IPAddress)
        {
        }

        public PerfRawData_BITS_BITSNetUtilization(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName)
        {
        }

        public PerfRawData_BITS_BITSNetUtilization(string Username, string Password, IPAddress IPAddress) : base(Username, Password, IPAddress)
        {
        }

        public IList<Win32_PerfRawData_BITS_BITSNetUtilization> SelectAll()
        {
            ManagementObjectCollection managementObjectCollection = null;
            IList<Win32_PerfRawData_BITS_BITSNetUtilization> list = new List<Win32_PerfRawData_BITS_BITSNetUtilization>();
            try
            {
                // Anything thrown while querying is caught below, so the method goes on with a
                // null collection.
                managementObjectCollection = GetObjectCollection("Win32_PerfRawData_BITS_BITSNetUtilization");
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
            // The loop trusts Count for the number of instances and steps the enumerator once per
            // pass.
            for (int i = 0; i < managementObjectCollection.Count; i++)
            {
                Win32_PerfRawData_BITS_BITSNetUtilization win32PerfRawDataBITSBITSNetUtilization = new Win32_PerfRawData_BITS_BITSNetUtilization();
                enumerator.MoveNext();
                ManagementObject current = (ManagementObject)enumerator.Current;
                PropertyDataCollection properties = current.Properties;
                if (properties != null)
                {
                    // Each instance gets its own property enumerator, and the counter restarts at
                    // zero.
                    PropertyDataCollection.PropertyDataEnumerator propertyDataEnumerator = properties.GetEnumerator();
                    propertyIndex = 0;
                    while (propertyIndex < properties.Count)
                    {
                        // Both are cleared per property so nothing from the previous iteration
                        // leaks into the check below.
                        PropertyInfo propertyInfo = null;
                        PropertyData propertyDatum = null;
                        try
                        {
                            propertyDataEnumerator.MoveNext();
                            propertyDatum = propertyDataEnumerator.Current;
                            propertyInfo = typeof(Win32_PerfRawData_BITS_BITSNetUtilization).GetProperty(propertyDatum.Name);
                        }
                        catch (Exception ex)
                        {
                            Debug.WriteLine(ex.Message);
                        }
                        try
                        {
                            // Example: with properties A (value set), B (null) and C (not on the
                            // model), only A is copied. MyPath is set once, right after A. The
                            // propertyInfo test also keeps propertyDatum from being read after a
                            // failed lookup.
                            if (propertyInfo != null && propertyDatum.Value != null)
                            {
                                propertyInfo.SetValue(win32PerfRawDataBITSBITSNetUtilization, propertyDatum.Value, null);
                                PropertyInfo property = typeof(Win32_PerfRawData_BITS_BITSNetUtilization).GetProperty("MyPath");
                                // The path is the same for all properties of this instance, so
                                // repeated writes change nothing.
                                property.SetValue(win32PerfRawDataBITSBITSNetUtilization, current.Path.ToString(), null);
                            }
                        }
                        catch (Exception ex)
                        {
                            Debug.WriteLine(ex.Message);
                        }
                        propertyIndex++;
                    }
                }
                // The model is added even if every property was skipped.
                list.Add(win32PerfRawDataBITSBITSNetUtilization);
            }
            return list;
        }
    }
}
