/*
 * Queries WMI for the Win32_PerfFormattedData_Tcpip_IPv4 instances and returns a list of models of
 * that type. The machine and credentials come from whichever WMIBase constructor was used.
 * SelectAll then copies properties instance by instance through reflection. The two loops advance
 * their enumerators by hand, with counters bounded by Count, and exceptions from the fetch and
 * from each property step are logged to Debug and absorbed.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Management;
using System.Collections;
using EasyWMI.Models.root.CIMV2;
using EasyWMI.Interfaces;
using System.Diagnostics;
using System.Reflection;


namespace EasyWMI.Controllers.root.CIMV2
{
    public class PerfFormattedData_Tcpip_IPv4 : WMIBase, IWDObject<Win32_PerfFormattedData_Tcpip_IPv4>
    {
        public PerfFormattedData_Tcpip_IPv4() : base() { }
        public PerfFormattedData_Tcpip_IPv4(string ComputerName) : base(ComputerName) { }
        public PerfFormattedData_Tcpip_IPv4(IPAddress IPAddress) : base(IPAddress) { }
        public PerfFormattedData_Tcpip_IPv4(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName) { }
        public PerfFormattedData_Tcpip_IPv4(string Username, string Password, IPAddress IPAddress) : base(Username, Password, IPAddress) { }
        
        public IList<Win32_PerfFormattedData_Tcpip_IPv4> SelectAll()
        {
            ManagementObjectCollection ManagementObject = null;
            IList<Win32_PerfFormattedData_Tcpip_IPv4> myWList = new List<Win32_PerfFormattedData_Tcpip_IPv4>();
            
            try
            {
                // The class name string drives the fetch, while the model type used for reflection
                // is named separately in each typeof below, so both must change together.
                ManagementObject = this.GetObjectCollection("Win32_PerfFormattedData_Tcpip_IPv4");
            }
            catch (Exception E)
            {
                Debug.WriteLine(E.Message);
            }
            
            int PropCounter = 0;

            if (ManagementObject == null)
            {
                // Early exit when the fetch failed; no enumeration is attempted on a null
                // collection.
                return myWList;
            }

            ManagementObjectCollection.ManagementObjectEnumerator ObjectEnumerator = ManagementObject.GetEnumerator();

            for (int i = 0; i < ManagementObject.Count; i++)
            {
                Win32_PerfFormattedData_Tcpip_IPv4 p = new Win32_PerfFormattedData_Tcpip_IPv4();
                ObjectEnumerator.MoveNext();
                // Current is a ManagementBaseObject; the cast to ManagementObject gives access to
                // Path.
                ManagementObject current = (ManagementObject)ObjectEnumerator.Current;

                PropertyDataCollection PropCollection = current.Properties;

                if (PropCollection != null)
                {
                    PropertyDataCollection.PropertyDataEnumerator PropEnumerator = PropCollection.GetEnumerator();

                    for (PropCounter = 0; PropCounter < PropCollection.Count; PropCounter++)
                    {
                        // Starts at null on each pass, so a failed lookup cannot reuse the
                        // previous property's PropertyInfo.
                        PropertyInfo Prop = null;
                        PropertyData Data = null;

                        try
                        {
                            PropEnumerator.MoveNext();
                            Data = (PropertyData)PropEnumerator.Current;
                            Prop = typeof(Win32_PerfFormattedData_Tcpip_IPv4).GetProperty(Data.Name);
                        }
                        catch (Exception E)
                        {
                            Debug.WriteLine(E.Message);
                        }

                        try
                        {
                            if (Prop != null && Data.Value != null)
                            {
                                // A non-null value whose name matches a public model property is
                                // assigned; a null value, or a name with no match, leaves the
                                // model's member at its default.
                                Prop.SetValue(p, Data.Value, null);
                                PropertyInfo MyPathProp = typeof(Win32_PerfFormattedData_Tcpip_IPv4).GetProperty("MyPath");
                                MyPathProp.SetValue(p, current.Path.ToString(), null);
                                
                            }
                        }
                        catch (Exception E)
                        {
                            // Catches both a failed SetValue and a failed MyPath write; in either
                            // case the loop goes on to the next property.
                            Debug.WriteLine(E.Message);
                        }
                    }
                }

                myWList.Add(p);

            }
            return myWList;
        }
    }
}
