/*
 * Queries the WMI class Win32_PerfFormattedData_Tcpip_TCPv4 through WMIBase and returns each
 * instance as a Win32_PerfFormattedData_Tcpip_TCPv4 model. The constructors only forward the
 * target machine and optional credentials to WMIBase. SelectAll copies values by reflection: it
 * looks up each WMI property name on the model type. When a match has a non-null value, that value
 * is set on the model together with the instance path in MyPath.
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
    public class PerfFormattedData_Tcpip_TCPv4 : WMIBase, IWDObject<Win32_PerfFormattedData_Tcpip_TCPv4>
    {
        public PerfFormattedData_Tcpip_TCPv4()
        {
        }

        public PerfFormattedData_Tcpip_TCPv4(string ComputerName) : base(ComputerName)
        {
        }

        public PerfFormattedData_Tcpip_TCPv4(IPAddress IPAddress) : base(IPAddress)
        {
        }

        public PerfFormattedData_Tcpip_TCPv4(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName)
        {
        }

        public PerfFormattedData_Tcpip_TCPv4(string Username, string Password, IPAddress IPAddress) : base(Username, Password, IPAddress)
        {
        }

        public IList<Win32_PerfFormattedData_Tcpip_TCPv4> SelectAll()
        {
            ManagementObjectCollection managementObjectCollection = null;
            IList<Win32_PerfFormattedData_Tcpip_TCPv4> list = new List<Win32_PerfFormattedData_Tcpip_TCPv4>();
            try
            {
                // The string passed here names the WMI class whose instances are read.
                managementObjectCollection = GetObjectCollection("Win32_PerfFormattedData_Tcpip_TCPv4");
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
            }
            if (managementObjectCollection == null)
            {
                // An empty list, not null, is returned when no collection was obtained.
                return list;
            }
            int propertyIndex = 0;
            ManagementObjectCollection.ManagementObjectEnumerator enumerator = managementObjectCollection.GetEnumerator();
            // Makes Count passes with one enumerator step each; the result holds one model per
            // pass.
            for (int i = 0; i < managementObjectCollection.Count; i++)
            {
                Win32_PerfFormattedData_Tcpip_TCPv4 win32PerfFormattedDataTcpipTCPv4 = new Win32_PerfFormattedData_Tcpip_TCPv4();
                enumerator.MoveNext();
                ManagementObject current = (ManagementObject)enumerator.Current;
                PropertyDataCollection properties = current.Properties;
                if (properties != null)
                {
                    PropertyDataCollection.PropertyDataEnumerator propertyDataEnumerator = properties.GetEnumerator();
                    propertyIndex = 0;
                    while (propertyIndex < properties.Count)
                    {
                        // Reset for every property so a failed lookup cannot reuse the previous
                        // property's PropertyInfo.
                        PropertyInfo propertyInfo = null;
                        PropertyData propertyDatum = null;
                        try
                        {
                            propertyDataEnumerator.MoveNext();
                            propertyDatum = propertyDataEnumerator.Current;
                            // Exact, case-sensitive name lookup; a null result means the WMI
                            // property has no public counterpart on the model.
                            propertyInfo = typeof(Win32_PerfFormattedData_Tcpip_TCPv4).GetProperty(propertyDatum.Name);
                        }
                        catch (Exception ex)
                        {
                            Debug.WriteLine(ex.Message);
                        }
                        try
                        {
                            // Example: a value of a type the model property cannot accept makes
                            // SetValue throw, so MyPath is not written on that pass; a later
                            // copied property still writes it.
                            if (propertyInfo != null && propertyDatum.Value != null)
                            {
                                propertyInfo.SetValue(win32PerfFormattedDataTcpipTCPv4, propertyDatum.Value, null);
                                PropertyInfo property = typeof(Win32_PerfFormattedData_Tcpip_TCPv4).GetProperty("MyPath");
                                property.SetValue(win32PerfFormattedDataTcpipTCPv4, current.Path.ToString(), null);
                            }
                        }
                        catch (Exception ex)
                        {
                            // The failure is logged and the property skipped; the loop goes on
                            // with the next one.
                            Debug.WriteLine(ex.Message);
                        }
                        propertyIndex++;
                    }
                }
                // Added even when nothing was copied into it.
                list.Add(win32PerfFormattedDataTcpipTCPv4);
            }
            return list;
        }
    }
}
