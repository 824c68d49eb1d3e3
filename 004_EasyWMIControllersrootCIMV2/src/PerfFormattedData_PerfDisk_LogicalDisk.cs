/*
 * Turns each Win32_PerfFormattedData_PerfDisk_LogicalDisk instance returned by the inherited
 * GetObjectCollection into a model object of the same name and returns them as a list. The class
 * holds no state of its own. The constructors hand the machine and credentials to WMIBase, and
 * SelectAll calls GetObjectCollection with the class name. Each instance's properties are copied
 * by reflection, name to name, with failures logged to Debug rather than thrown.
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
    public class PerfFormattedData_PerfDisk_LogicalDisk : WMIBase, IWDObject<Win32_PerfFormattedData_PerfDisk_LogicalDisk>
    {
        public PerfFormattedData_PerfDisk_LogicalDisk() : base() { }
        public PerfFormattedData_PerfDisk_LogicalDisk(string ComputerName) : base(ComputerName) { }
        public PerfFormattedData_PerfDisk_LogicalDisk(IPAddress IPAddress) : base(IPAddress) { }
        public PerfFormattedData_PerfDisk_LogicalDisk(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName) { }
        public PerfFormattedData_PerfDisk_LogicalDisk(string Username, string Password, IPAddress IPAddress) : base(Username, Password, IPAddress) { }
        
        public IList<Win32_PerfFormattedData_PerfDisk_LogicalDisk> SelectAll()
        {
            ManagementObjectCollection ManagementObject = null;
            IList<Win32_PerfFormattedData_PerfDisk_LogicalDisk> myWList = new List<Win32_PerfFormattedData_PerfDisk_LogicalDisk>();
            
            try
            {
                // Property mapping below is by name only, so this class name and the model type
                // must describe the same properties for any value to be copied.
                ManagementObject = this.GetObjectCollection("Win32_PerfFormattedData_PerfDisk_LogicalDisk");
            }
            catch (Exception E)
            {
                Debug.WriteLine(E.Message);
            }
            
            int PropCounter = 0;

            if (ManagementObject == null)
            {
                // Returned empty rather than null, so callers can iterate without a null check
                // after a failed fetch.
                return myWList;
            }

            ManagementObjectCollection.ManagementObjectEnumerator ObjectEnumerator = ManagementObject.GetEnumerator();

            for (int i = 0; i < ManagementObject.Count; i++)
            {
                // Created fresh for each instance before any value is read, so an instance whose
                // copies all fail still yields a default model.
                Win32_PerfFormattedData_PerfDisk_LogicalDisk p = new Win32_PerfFormattedData_PerfDisk_LogicalDisk();
                ObjectEnumerator.MoveNext();
                ManagementObject current = (ManagementObject)ObjectEnumerator.Current;

                PropertyDataCollection PropCollection = current.Properties;

                if (PropCollection != null)
                {
                    PropertyDataCollection.PropertyDataEnumerator PropEnumerator = PropCollection.GetEnumerator();

                    // With 5 WMI properties, for example, the passes run 0 to 4, and each takes
                    // the next PropertyData from the enumerator.
                    for (PropCounter = 0; PropCounter < PropCollection.Count; PropCounter++)
                    {
                        PropertyInfo Prop = null;
                        PropertyData Data = null;

                        try
                        {
                            PropEnumerator.MoveNext();
                            Data = (PropertyData)PropEnumerator.Current;
                            Prop = typeof(Win32_PerfFormattedData_PerfDisk_LogicalDisk).GetProperty(Data.Name);
                        }
                        catch (Exception E)
                        {
                            Debug.WriteLine(E.Message);
                        }

                        try
                        {
                            // Prop is tested first, so Data.Value is read only when the name
                            // lookup succeeded and Data is set.
                            if (Prop != null && Data.Value != null)
                            {
                                Prop.SetValue(p, Data.Value, null);
                                PropertyInfo MyPathProp = typeof(Win32_PerfFormattedData_PerfDisk_LogicalDisk).GetProperty("MyPath");
                                // current.Path.ToString() gives the instance's WMI object path as
                                // text; it is written again for each copied value.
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
