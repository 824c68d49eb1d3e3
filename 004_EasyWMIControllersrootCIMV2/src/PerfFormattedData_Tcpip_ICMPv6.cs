/*
 * Reads every instance of the WMI class Win32_PerfFormattedData_Tcpip_ICMPv6 into typed model
 * objects. The constructors only hand a target machine and optional credentials to WMIBase.
 * SelectAll then asks the base class for the instance collection and copies each WMI property onto
 * the model property of the same name by reflection. It also records each instance's WMI object
 * path. Errors are written to debug output rather than thrown.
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
    public class PerfFormattedData_Tcpip_ICMPv6 : WMIBase, IWDObject<Win32_PerfFormattedData_Tcpip_ICMPv6>
    {
        /// <summary>
        /// The parameterless constructor leaves the connection target to WMIBase; the other four
        /// pass a computer name or IP address, optionally with credentials, unchanged to the base
        /// class.
        /// </summary>
        public PerfFormattedData_Tcpip_ICMPv6()
        {
        }

        public PerfFormattedData_Tcpip_ICMPv6(string ComputerName) : base(ComputerName)
        {
        }

        public PerfFormattedData_Tcpip_ICMPv6(IPAddress IPAddress) : base(IPAddress)
        {
        }

        public PerfFormattedData_Tcpip_ICMPv6(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName)
        {
        }

        public PerfFormattedData_Tcpip_ICMPv6(string Username, string Password, IPAddress IPAddress) : base(Username, Password, IPAddress)
        {
        }

        public IList<Win32_PerfFormattedData_Tcpip_ICMPv6> SelectAll()
        {
            ManagementObjectCollection query = null;
            IList<Win32_PerfFormattedData_Tcpip_ICMPv6> objectlist = new List<Win32_PerfFormattedData_Tcpip_ICMPv6>();

            // A failed query is only logged here, so the caller gets the same empty list it would
            // get for no instances.
            try { query = this.GetObjectCollection("Win32_PerfFormattedData_Tcpip_ICMPv6"); }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
            }

            // Reached when the query threw or returned null; the list is returned empty.
            if (query == null)
            {
                return objectlist;
            }

            int i = 0;

            var queryenum = query.GetEnumerator();
            // Count bounds the loop while the enumerator supplies the items, so MoveNext must run
            // exactly once per pass to keep the two in step.
            for (int j = 0; j < query.Count; j++)
            {
                Win32_PerfFormattedData_Tcpip_ICMPv6 win32_PerfFormattedData_Tcpip_ICMPv6 = new Win32_PerfFormattedData_Tcpip_ICMPv6();
                queryenum.MoveNext();
                ManagementObject queryobj = (ManagementObject)queryenum.Current;

                PropertyDataCollection queryinstance = queryobj.Properties;

                if (queryinstance != null)
                {
                    var queryinstanceenum = queryinstance.GetEnumerator();
                    for (i = 0; i < queryinstance.Count; i++)
                    {
                        PropertyInfo p = null;
                        PropertyData instanceinstance = null;
                        try
                        {

                            queryinstanceenum.MoveNext();
                            instanceinstance = queryinstanceenum.Current;
                            // A WMI property maps only onto a model property with exactly the same
                            // name; an unmatched name gives null and is skipped below.
                            p = typeof(Win32_PerfFormattedData_Tcpip_ICMPv6).GetProperty(instanceinstance.Name);
                        }
                        catch(Exception ex)
                        {
                            Debug.WriteLine(ex.Message);
                        }
                        try
                        {
                            // Null WMI values leave the model's default in place; a value whose
                            // type does not fit the property makes SetValue throw, which is logged
                            // so the remaining properties still get filled.
                            if (p != null && instanceinstance.Value != null)
                            {
                                p.SetValue(win32_PerfFormattedData_Tcpip_ICMPv6, instanceinstance.Value, null);

                                // The path is written again for each copied property; three copied
                                // properties write the same path three times, and an instance with
                                // none copied gets no path.
                                PropertyInfo myPath = typeof(Win32_PerfFormattedData_Tcpip_ICMPv6).GetProperty("MyPath");
                                myPath.SetValue(win32_PerfFormattedData_Tcpip_ICMPv6, queryobj.Path.ToString(), null);
                            }
                        }
                        catch (Exception ex)
                        {
                            Debug.WriteLine(ex.Message);
                        }
                    }
                }

                // Added even when nothing was copied, so the list holds one entry per returned
                // instance.
                objectlist.Add(win32_PerfFormattedData_Tcpip_ICMPv6);
            }

            return objectlist;
        }
    }
}
