/*
 * Loads all Win32_PerfRawData_Tcpip_UDPv4 instances from WMI and maps each onto a new
 * Win32_PerfRawData_Tcpip_UDPv4 model. Construction passes connection arguments straight to
 * WMIBase. SelectAll runs the query through the inherited GetObjectCollection, then copies values
 * through reflection by matching WMI property names to model property names. Each caught failure
 * is logged with Debug.WriteLine and swallowed.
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
    public class PerfRawData_Tcpip_UDPv4 : WMIBase, IWDObject<Win32_PerfRawData_Tcpip_UDPv4>
    {
        /// <summary>
        /// None of the constructors add state here; each hands its arguments unchanged to the
        /// WMIBase constructor with the same parameters.
        /// </summary>
        public PerfRawData_Tcpip_UDPv4() : base() { }
        public PerfRawData_Tcpip_UDPv4(string ComputerName) : base(ComputerName) { }
        public PerfRawData_Tcpip_UDPv4(IPAddress IPAddress) : base(IPAddress) { }
        public PerfRawData_Tcpip_UDPv4(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName) { }
        public PerfRawData_Tcpip_UDPv4(string Username, string Password, IPAddress IPAddress) : base(Username, Password, IPAddress) { }
        public IList<Win32_PerfRawData_Tcpip_UDPv4> SelectAll()
        {
            ManagementObjectCollection MObject = null;
            IList<Win32_PerfRawData_Tcpip_UDPv4> _Win32_PerfRawData_Tcpip_UDPv4Collection = new List<Win32_PerfRawData_Tcpip_UDPv4>();
            try
            {
                MObject = GetObjectCollection("Win32_PerfRawData_Tcpip_UDPv4");
            }
            catch (Exception e) { Debug.WriteLine(e.Message); return _Win32_PerfRawData_Tcpip_UDPv4Collection; }
            int sys = 0;
            var models = MObject.GetEnumerator();
            // Both loops count passes while a separate enumerator is advanced by hand once per
            // pass, so pass i reads the (i+1)th object; moving a MoveNext call would put the
            // counter and the enumerator out of step.
            for (int i = 0; i < MObject.Count; i++)
            {
                Win32_PerfRawData_Tcpip_UDPv4 tmp = new Win32_PerfRawData_Tcpip_UDPv4();
                models.MoveNext();
                ManagementObject mo = (ManagementObject)models.Current;
                PropertyDataCollection collection = mo.Properties;
                if (collection != null)
                {
                    var x = collection.GetEnumerator();
                    for (sys = 0; sys < collection.Count; sys++)
                    {
                        PropertyInfo Model = null;
                        PropertyData property = null;
                        try
                        {
                            x.MoveNext();
                            property = x.Current;
                            Model = typeof(Win32_PerfRawData_Tcpip_UDPv4).GetProperty(property.Name);
                        }
                        catch (Exception e) { Debug.WriteLine(e.Message); }
                        try
                        {
                            if (Model != null && property.Value != null)
                            {
                                // A value whose type does not fit the model property makes
                                // SetValue throw; the catch below logs it and the loop goes on
                                // with the next property, leaving that one at its default.
                                Model.SetValue(tmp, property.Value, null);
                                PropertyInfo MyPath = typeof(Win32_PerfRawData_Tcpip_UDPv4).GetProperty("MyPath");
                                MyPath.SetValue(tmp, mo.Path.ToString(), null);
                            }
                        }
                        catch (Exception e) { Debug.WriteLine(e.Message); }
                    }
                }
                _Win32_PerfRawData_Tcpip_UDPv4Collection.Add(tmp);

            }
            return _Win32_PerfRawData_Tcpip_UDPv4Collection;
        }
    }
}
