/*
 * Retrieves all instances of the WMI class Win32_PerfRawData_MSDTCBridge3000_MSDTCBridge3000 and
 * returns them as Win32_PerfRawData_MSDTCBridge3000_MSDTCBridge3000 models. The constructors only
 * set up WMIBase with a target and optional credentials. SelectAll gets the collection from
 * GetObjectCollection, then walks each instance's properties and copies the values onto same-named
 * public model properties through reflection. It records the instance's object path in MyPath and
 * logs errors instead of throwing them.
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
    public class PerfRawData_MSDTCBridge3000_MSDTCBridge3000 : WMIBase, IWDObject<Win32_PerfRawData_MSDTCBridge3000_MSDTCBridge3000>
    {
        /// <summary>
        /// Parameterless construction leaves every connection choice to WMIBase's default
        /// constructor.
        /// </summary>
        public PerfRawData_MSDTCBridge3000_MSDTCBridge3000()
        {
        }

        public PerfRawData_MSDTCBridge3000_MSDTCBridge3000(string ComputerName) : base(ComputerName)
        {
        }

        public PerfRawData_MSDTCBridge3000_MSDTCBridge3000(IPAddress IPAddress) : base(IPAddress)
        {
        }

        public PerfRawData_MSDTCBridge3000_MSDTCBridge3000(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName)
        {
        }

        public PerfRawData_MSDTCBridge3000_MSDTCBridge3000(string Username, string Password, IPAddress IPAddress) : base(Username, Password, IPAddress)
        {
        }

        public IList<Win32_PerfRawData_MSDTCBridge3000_MSDTCBridge3000> SelectAll()
        {
            ManagementObjectCollection managementObjectCollection = null;
            IList<Win32_PerfRawData_MSDTCBridge3000_MSDTCBridge3000> list = new List<Win32_PerfRawData_MSDTCBridge3000_MSDTCBridge3000>();
            try
            {
                // This call, in WMIBase, is the only place the WMI class name is used for the
                // query.
                managementObjectCollection = GetObjectCollection("Win32_PerfRawData_MSDTCBridge3000_MSDTCBridge3000");
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
            }
            if (managementObjectCollection == null)
            {
                // Returned empty when the query failed or produced nothing.
                return list;
            }
            int propertyIndex = 0;
            ManagementObjectCollection.ManagementObjectEnumerator enumerator = managementObjectCollection.GetEnumerator();
            // The loop runs Count times; the enumerator is advanced at the start of each pass, so
            // the first pass reads the first instance.
            for (int i = 0; i < managementObjectCollection.Count; i++)
            {
                Win32_PerfRawData_MSDTCBridge3000_MSDTCBridge3000 win32PerfRawDataMSDTCBridge3000MSDTCBridge3000 = new Win32_PerfRawData_MSDTCBridge3000_MSDTCBridge3000();
                enumerator.MoveNext();
                ManagementObject current = (ManagementObject)enumerator.Current;
                PropertyDataCollection properties = current.Properties;
                // Properties being null only skips the copying; the empty model is still added.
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
                            // PropertyData.Name must equal the model property name exactly, case
                            // included; otherwise GetProperty returns null.
                            propertyInfo = typeof(Win32_PerfRawData_MSDTCBridge3000_MSDTCBridge3000).GetProperty(propertyDatum.Name);
                        }
                        catch (Exception ex)
                        {
                            Debug.WriteLine(ex.Message);
                        }
                        try
                        {
                            // Both conditions must hold: a null value would overwrite the model's
                            // default with nothing useful, and a null propertyInfo means there is
                            // no target. Example: ten WMI properties with seven matching and
                            // non-null give seven copies and seven writes of the same path.
                            if (propertyInfo != null && propertyDatum.Value != null)
                            {
                                propertyInfo.SetValue(win32PerfRawDataMSDTCBridge3000MSDTCBridge3000, propertyDatum.Value, null);
                                PropertyInfo property = typeof(Win32_PerfRawData_MSDTCBridge3000_MSDTCBridge3000).GetProperty("MyPath");
                                // The path is converted to its string form for storage in MyPath.
                                property.SetValue(win32PerfRawDataMSDTCBridge3000MSDTCBridge3000, current.Path.ToString(), null);
                            }
                        }
                        catch (Exception ex)
                        {
                            // A single property's failure is logged and the loop moves to the next
                            // one.
                            Debug.WriteLine(ex.Message);
                        }
                        propertyIndex++;
                    }
                }
                // One model per instance, in the collection's enumeration order.
                list.Add(win32PerfRawDataMSDTCBridge3000MSDTCBridge3000);
            }
            return list;
        }
    }
}
