/*
 * Reads all Win32_PerfRawData_Tcpip_ICMP instances through the WMIBase query helper and maps each
 * onto a Win32_PerfRawData_Tcpip_ICMP model by matching property names. The five constructors take
 * no arguments, a computer name or an IP address, and the last two forms optionally take a user
 * name and password; all of them simply pass these to the base class. SelectAll is the only
 * operation, and it logs its query and per-property errors to Debug output.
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
    public class PerfRawData_Tcpip_ICMP : WMIBase, IWDObject<Win32_PerfRawData_Tcpip_ICMP>
    {
        public PerfRawData_Tcpip_ICMP() : base()
        { }

        public PerfRawData_Tcpip_ICMP(string ComputerName) : base(ComputerName)
        { }

        public PerfRawData_Tcpip_ICMP(IPAddress IPAddress) : base(IPAddress)
        { }

        public PerfRawData_Tcpip_ICMP(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName)
        { }

        public PerfRawData_Tcpip_ICMP(string Username, string Password, IPAddress IPAddress) : base(Username, Password, IPAddress)
        { }

        #region GENERIC
        /// <summary>
        /// Each WMI instance becomes exactly one model object, even if none of its values could be
        /// copied.
        /// </summary>
        public IList<Win32_PerfRawData_Tcpip_ICMP> SelectAll()
        {
            ManagementObjectCollection col = null;
            IList<Win32_PerfRawData_Tcpip_ICMP> result = new List<Win32_PerfRawData_Tcpip_ICMP>();
            try
            {
                col = base.GetObjectCollection("Win32_PerfRawData_Tcpip_ICMP");
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
            }
            // An exception in the query above leaves col null, so a failed query looks the same to
            // the caller as one that found no instances.
            if (col == null)
                return result;

            ManagementObjectCollection.ManagementObjectEnumerator objEnumerator = col.GetEnumerator();
            for (int i = 0; i < col.Count; i++)
            {
                Win32_PerfRawData_Tcpip_ICMP classObject = new Win32_PerfRawData_Tcpip_ICMP();
                objEnumerator.MoveNext();
                ManagementObject manageobj = ((ManagementObject)objEnumerator.Current);
                PropertyDataCollection properties = manageobj.Properties;
                if (properties != null)
                {
                    PropertyDataCollection.PropertyDataEnumerator propEnumerator = properties.GetEnumerator();
                    for (int k = 0; k < properties.Count; k++)
                    {
                        PropertyInfo theProp = null;
                        PropertyData myProp = null;
                        try
                        {
                            propEnumerator.MoveNext();
                            myProp = propEnumerator.Current;
                            // Type.GetProperty matches public properties by exact, case-sensitive
                            // name; a WMI property with no such model property gives null and is
                            // skipped below.
                            theProp = typeof(Win32_PerfRawData_Tcpip_ICMP).GetProperty(myProp.Name);
                        }
                        catch (Exception ex)
                        {
                            Debug.WriteLine(ex.Message);
                        }
                        try
                        {
                            if (theProp != null && myProp.Value != null)
                            {
                                // If the WMI value's runtime type does not fit the model property,
                                // SetValue throws. The catch logs it and the loop moves to the
                                // next property, leaving this one unset.
                                theProp.SetValue(classObject, myProp.Value, null);
                                PropertyInfo theProp2 = typeof(Win32_PerfRawData_Tcpip_ICMP).GetProperty("MyPath");
                                theProp2.SetValue(classObject, manageobj.Path.ToString(), null);
                            }
                        }
                        catch (Exception ex)
                        {
                            Debug.WriteLine(ex.Message);
                        }
                    }
                }
                result.Add(classObject);
            }
            return result;
        }
#endregion

    }

}
