/*
 * Collects the instances of the WMI class Win32_PerfRawData_PerfProc_Process into a list of model
 * objects of the same name. Its constructors choose a target machine, by name or IP address and
 * optionally with credentials, through WMIBase. SelectAll queries with the inherited
 * GetObjectCollection, then uses reflection to copy each WMI property onto the model property that
 * has its name, and records the WMI path in MyPath. Exceptions are swallowed after being written
 * to debug output.
 */
using EasyWMI.Interfaces;
using EasyWMI.Models.root.CIMV2;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Management;
using System.Net;
using System.Reflection;
using System.Security;

namespace EasyWMI.Controllers.root.CIMV2
{
    /// <summary>
    /// All connection handling is inherited from WMIBase.
    /// </summary>
    public class PerfRawData_PerfProc_Process : WMIBase, IWDObject<Win32_PerfRawData_PerfProc_Process>
    {
        public PerfRawData_PerfProc_Process() : base()
        {

        }
        public PerfRawData_PerfProc_Process(string ComputerName) : base(ComputerName)
        {
        }

        public PerfRawData_PerfProc_Process(IPAddress IPAddress) : base(IPAddress)
        {
        }

        /// <summary>
        /// The username and password go to WMIBase unchanged.
        /// </summary>
        public PerfRawData_PerfProc_Process(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName)
        {
        }

        public PerfRawData_PerfProc_Process(string Username, string Password, IPAddress IPAddress) : base(Username, Password, IPAddress)
        {
        }

        public IList<Win32_PerfRawData_PerfProc_Process> SelectAll()
        {
            ManagementObjectCollection ManagementObjectCollection = null;
            IList<Win32_PerfRawData_PerfProc_Process> objectClasses = new List<Win32_PerfRawData_PerfProc_Process>();
            try
            {
                ManagementObjectCollection = GetObjectCollection("Win32_PerfRawData_PerfProc_Process");
            }
            catch (Exception e)
            {
                Debug.WriteLine(e.Message);
            }
            // A collection left null by a failed query ends the call with an empty list.
            if (ManagementObjectCollection == null) return objectClasses;
            var i = 0;

            var enumerator = ManagementObjectCollection.GetEnumerator();
            for (int k = 0; k < ManagementObjectCollection.Count; k++)
            {
                var dest = new Win32_PerfRawData_PerfProc_Process();
                // One MoveNext per pass keeps Current aligned with pass k.
                enumerator.MoveNext();
                ManagementObject ManagementObject = enumerator.Current as ManagementObject;
                var collection = ManagementObject.Properties;
                if (collection != null)
                {
                    var enumeratorr = collection.GetEnumerator();
                    for (i = 0; i < collection.Count; i++)
                    {
                        PropertyInfo prop = null;
                        PropertyData data = null;
                        try
                        {
                            enumeratorr.MoveNext();
                            data = enumeratorr.Current as PropertyData;
                            // A failure here leaves prop null, and the copy is skipped.
                            prop = dest.GetType().GetProperty(data.Name);
                        }
                        catch (Exception e)
                        {
                            Debug.WriteLine(e.Message);
                        }
                        try
                        {
                            // Copying needs a same-named model property and a non-null WMI value.
                            // With 5 WMI properties and 3 that qualify, exactly 3 model properties
                            // are set.
                            if (prop != null && data.Value != null)
                            {
                                // If the value's type does not suit the property, this throws, and
                                // the catch below logs it and continues with the next property.
                                prop.SetValue(dest, data.Value, null);
                                var prop1 = dest.GetType().GetProperty("MyPath");
                                // MyPath gets the instance's path string after each copied
                                // property.
                                prop1.SetValue(dest, ManagementObject.Path.ToString(), null);
                            }
                        }
                        catch (Exception e)
                        {
                            Debug.WriteLine(e.Message);
                        }
                    }
                }
                // Every enumerated instance yields one list entry.
                objectClasses.Add(dest);
            }
            return objectClasses;
        }
    }
}
