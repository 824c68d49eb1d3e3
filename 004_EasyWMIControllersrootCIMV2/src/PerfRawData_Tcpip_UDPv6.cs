/*
 * Reads all instances of one WMI raw performance class into model objects. Each WMI property is
 * copied onto the model property with the same name. The constructors only forward a target and
 * optional credentials to WMIBase. SelectAll queries through the base and fills each model through
 * reflection. Exceptions are logged through Debug.WriteLine, active because of the DEBUG define,
 * and swallowed. The result is therefore never null: it is empty on a failed query, and models
 * keep defaults for properties that failed.
 */
#define DEBUG

using EasyWMI.Exceptions;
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
    public class PerfRawData_Tcpip_UDPv6 : WMIBase, IWDObject<Win32_PerfRawData_Tcpip_UDPv6>
    {
        /// <summary>
        /// Each constructor is a direct pass-through to WMIBase.
        /// </summary>
        public PerfRawData_Tcpip_UDPv6() : base()
        {
        }

        public PerfRawData_Tcpip_UDPv6(string ComputerName)
            : base(ComputerName)
        {
        }

        public PerfRawData_Tcpip_UDPv6(IPAddress IPAddress)
            : base(IPAddress)
        {
        }

        public PerfRawData_Tcpip_UDPv6(string Username, string Password, string ComputerName)
            : base(Username, Password, ComputerName)
        {
        }

        public PerfRawData_Tcpip_UDPv6(string Username, string Password, IPAddress IPAddress)
            : base(Username, Password, IPAddress)
        {
        }

        public IList<Win32_PerfRawData_Tcpip_UDPv6> SelectAll()
        {
            ManagementObjectCollection ManagementObjects = null;
            IList<Win32_PerfRawData_Tcpip_UDPv6> Win32_PerfRawData_Tcpip_UDPv6 = new List<Win32_PerfRawData_Tcpip_UDPv6>();

            try
            {
                ManagementObjects = this.GetObjectCollection("Win32_PerfRawData_Tcpip_UDPv6");
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
            }

            if (ManagementObjects == null)
            {
                // The query failed or produced no collection, so the empty list is returned.
                return Win32_PerfRawData_Tcpip_UDPv6;
            }

            var objects = ManagementObjects.GetEnumerator();

            // The index bounds the loop by Count while the enumerator is stepped by hand each
            // pass.
            for (int i = 0; i < ManagementObjects.Count; i++)
            {
                Win32_PerfRawData_Tcpip_UDPv6 NewWin32_PerfRawData_Tcpip_UDPv6 = new Win32_PerfRawData_Tcpip_UDPv6();

                objects.MoveNext();
                ManagementObject current = (ManagementObject)objects.Current;

                var prop = current.Properties;

                if (prop != null)
                {
                    var p = prop.GetEnumerator();

                    for (int j = 0; j < prop.Count; j++)
                    {
                        PropertyInfo _property = null;
                        PropertyData _property_data = null;

                        try
                        {
                            p.MoveNext();

                            _property_data = p.Current;
                            // The exact-name lookup returns null for WMI properties the model
                            // lacks, and those are skipped.
                            _property = typeof(Win32_PerfRawData_Tcpip_UDPv6).GetProperty(_property_data.Name);
                        }
                        catch (Exception ex)
                        {
                            Debug.WriteLine(ex.Message);
                        }

                        try
                        {
                            // Checking _property first keeps a failed MoveNext from causing a null
                            // dereference. Null values are skipped.
                            if (_property != null && _property_data.Value != null)
                            {
                                // A type mismatch throws. The exception is logged, and only this
                                // property stays at its default.
                                _property.SetValue(NewWin32_PerfRawData_Tcpip_UDPv6, _property_data.Value, null);

                                var myPathProp = typeof(Win32_PerfRawData_Tcpip_UDPv6).GetProperty("MyPath");
                                // The WMI path is written to MyPath after every copied value, so
                                // an instance with no copied values has none.
                                myPathProp.SetValue(NewWin32_PerfRawData_Tcpip_UDPv6, current.Path.ToString(), null);
                            }
                        }
                        catch (Exception ex)
                        {
                            Debug.WriteLine(ex.Message);
                        }
                    }
                }

                // One model is appended per WMI instance, even if nothing was copied.
                Win32_PerfRawData_Tcpip_UDPv6.Add(NewWin32_PerfRawData_Tcpip_UDPv6);
            }

            return Win32_PerfRawData_Tcpip_UDPv6;
        }        
    }
}
