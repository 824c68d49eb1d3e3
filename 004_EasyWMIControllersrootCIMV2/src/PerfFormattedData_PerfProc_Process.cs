/*
 * Lists the Win32_PerfFormattedData_PerfProc_Process instances as models of the same name.
 * SelectAll pulls the instance collection from WMIBase, then creates a model for each instance and
 * walks that instance's PropertyDataCollection. Each non-null value is assigned to the public
 * model property with the matching name, and the instance path is stored in MyPath. A failed fetch
 * returns an empty list, and a failed property leaves that member at its default.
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
    public class PerfFormattedData_PerfProc_Process : WMIBase, IWDObject<Win32_PerfFormattedData_PerfProc_Process>
    {
        public PerfFormattedData_PerfProc_Process() : base() { }
        public PerfFormattedData_PerfProc_Process(string ComputerName) : base(ComputerName) { }
        public PerfFormattedData_PerfProc_Process(IPAddress IPAddress) : base(IPAddress) { }
        public PerfFormattedData_PerfProc_Process(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName) { }
        /// <summary>
        /// The credential overloads take the username and password as plain strings and forward
        /// them unchanged to WMIBase.
        /// </summary>
        public PerfFormattedData_PerfProc_Process(string Username, string Password, IPAddress IPAddress) : base(Username, Password, IPAddress) { }
        
        public IList<Win32_PerfFormattedData_PerfProc_Process> SelectAll()
        {
            ManagementObjectCollection ManagementObject = null;
            IList<Win32_PerfFormattedData_PerfProc_Process> myWList = new List<Win32_PerfFormattedData_PerfProc_Process>();
            
            try
            {
                ManagementObject = this.GetObjectCollection("Win32_PerfFormattedData_PerfProc_Process");
            }
            catch (Exception E)
            {
                // Message only, with no rethrow: the collection stays null and the method returns
                // an empty list next.
                Debug.WriteLine(E.Message);
            }
            
            int PropCounter = 0;

            if (ManagementObject == null)
            {
                return myWList;
            }

            // Obtained once and advanced by hand in the outer for loop, which pairs pass i with
            // the i-th instance.
            ManagementObjectCollection.ManagementObjectEnumerator ObjectEnumerator = ManagementObject.GetEnumerator();

            for (int i = 0; i < ManagementObject.Count; i++)
            {
                Win32_PerfFormattedData_PerfProc_Process p = new Win32_PerfFormattedData_PerfProc_Process();
                ObjectEnumerator.MoveNext();
                ManagementObject current = (ManagementObject)ObjectEnumerator.Current;

                PropertyDataCollection PropCollection = current.Properties;

                // Skips only the copy step; the model is still added to the list.
                if (PropCollection != null)
                {
                    PropertyDataCollection.PropertyDataEnumerator PropEnumerator = PropCollection.GetEnumerator();

                    for (PropCounter = 0; PropCounter < PropCollection.Count; PropCounter++)
                    {
                        PropertyInfo Prop = null;
                        PropertyData Data = null;

                        try
                        {
                            PropEnumerator.MoveNext();
                            Data = (PropertyData)PropEnumerator.Current;
                            // An exact, case-sensitive match on public property names; a model
                            // property that differs only in case would not be found.
                            Prop = typeof(Win32_PerfFormattedData_PerfProc_Process).GetProperty(Data.Name);
                        }
                        catch (Exception E)
                        {
                            Debug.WriteLine(E.Message);
                        }

                        try
                        {
                            if (Prop != null && Data.Value != null)
                            {
                                // The WMI value is assigned as-is, so the model property's type
                                // must accept the runtime type WMI returns; a mismatch throws into
                                // the catch below.
                                Prop.SetValue(p, Data.Value, null);
                                PropertyInfo MyPathProp = typeof(Win32_PerfFormattedData_PerfProc_Process).GetProperty("MyPath");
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
            // The list follows the collection's enumeration order, with one model per instance.
            return myWList;
        }
    }
}
