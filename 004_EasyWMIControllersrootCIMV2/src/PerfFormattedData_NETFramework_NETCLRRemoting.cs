/*
 * Reads the Win32_PerfFormattedData_NETFramework_NETCLRRemoting instances and maps them onto model
 * objects of that type. Construction chooses the machine and optional credentials via WMIBase.
 * SelectAll fetches the collection, and for each instance copies every property that has a
 * non-null value and a same-named public model property, then stamps the instance path into
 * MyPath. Errors from the fetch and from the property copies are logged to Debug and skipped
 * rather than thrown.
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
    public class PerfFormattedData_NETFramework_NETCLRRemoting : WMIBase, IWDObject<Win32_PerfFormattedData_NETFramework_NETCLRRemoting>
    {
        public PerfFormattedData_NETFramework_NETCLRRemoting() : base() { }
        public PerfFormattedData_NETFramework_NETCLRRemoting(string ComputerName) : base(ComputerName) { }
        public PerfFormattedData_NETFramework_NETCLRRemoting(IPAddress IPAddress) : base(IPAddress) { }
        public PerfFormattedData_NETFramework_NETCLRRemoting(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName) { }
        public PerfFormattedData_NETFramework_NETCLRRemoting(string Username, string Password, IPAddress IPAddress) : base(Username, Password, IPAddress) { }
        
        public IList<Win32_PerfFormattedData_NETFramework_NETCLRRemoting> SelectAll()
        {
            // Null here acts as the failure signal for the fetch below.
            ManagementObjectCollection ManagementObject = null;
            IList<Win32_PerfFormattedData_NETFramework_NETCLRRemoting> myWList = new List<Win32_PerfFormattedData_NETFramework_NETCLRRemoting>();
            
            try
            {
                ManagementObject = this.GetObjectCollection("Win32_PerfFormattedData_NETFramework_NETCLRRemoting");
            }
            catch (Exception E)
            {
                // Swallowing the error means a caller cannot tell a failed fetch from one that
                // found no instances, since both give an empty list.
                Debug.WriteLine(E.Message);
            }
            
            int PropCounter = 0;

            if (ManagementObject == null)
            {
                return myWList;
            }

            ManagementObjectCollection.ManagementObjectEnumerator ObjectEnumerator = ManagementObject.GetEnumerator();

            for (int i = 0; i < ManagementObject.Count; i++)
            {
                Win32_PerfFormattedData_NETFramework_NETCLRRemoting p = new Win32_PerfFormattedData_NETFramework_NETCLRRemoting();
                // The return value of MoveNext is not read; the loop bound taken from Count alone
                // decides how many times Current is taken.
                ObjectEnumerator.MoveNext();
                ManagementObject current = (ManagementObject)ObjectEnumerator.Current;

                PropertyDataCollection PropCollection = current.Properties;

                if (PropCollection != null)
                {
                    // A fresh property enumerator for each instance, advanced in lockstep with
                    // PropCounter.
                    PropertyDataCollection.PropertyDataEnumerator PropEnumerator = PropCollection.GetEnumerator();

                    for (PropCounter = 0; PropCounter < PropCollection.Count; PropCounter++)
                    {
                        PropertyInfo Prop = null;
                        PropertyData Data = null;

                        try
                        {
                            // Inside the try, so a failure while advancing or reading Current
                            // costs only this property; Prop then stays null and the write step is
                            // skipped.
                            PropEnumerator.MoveNext();
                            Data = (PropertyData)PropEnumerator.Current;
                            Prop = typeof(Win32_PerfFormattedData_NETFramework_NETCLRRemoting).GetProperty(Data.Name);
                        }
                        catch (Exception E)
                        {
                            Debug.WriteLine(E.Message);
                        }

                        try
                        {
                            if (Prop != null && Data.Value != null)
                            {
                                Prop.SetValue(p, Data.Value, null);
                                // Looked up by name for every copied value; the path written is
                                // the same string each time for a given instance.
                                PropertyInfo MyPathProp = typeof(Win32_PerfFormattedData_NETFramework_NETCLRRemoting).GetProperty("MyPath");
                                MyPathProp.SetValue(p, current.Path.ToString(), null);
                                
                            }
                        }
                        catch (Exception E)
                        {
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
