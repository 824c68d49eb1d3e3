/*
 * Reads every Win32_SMBIOSMemory instance from a machine and turns each one into a
 * Models.root.CIMV2.Win32_SMBIOSMemory object. The constructors only hand the target and
 * credentials to WMIBase, whose GetObjectCollection runs the query that SelectAll then walks. For
 * each returned object, property values are copied by name onto the model through reflection, and
 * the object's WMI path is stored in MyPath.
 */
using EasyWMI.Interfaces;
using System;
using System.Collections.Generic;
using System.Management;
using System.Reflection;

namespace EasyWMI.Controllers.root.CIMV2
{
    public class SMBIOSMemory : WMIBase, IWDObject<Models.root.CIMV2.Win32_SMBIOSMemory>
    {
        /// <summary>
        /// Each constructor forwards to the matching WMIBase constructor. The target can be left as
        /// the default or given as a computer name or an IP address, with or without a username and
        /// password.
        /// </summary>
        public SMBIOSMemory() : base()
        {
        }

        public SMBIOSMemory(string ComputerName) : base(ComputerName)
        {
        }

        public SMBIOSMemory(System.Net.IPAddress IPAddress) : base(IPAddress)
        {
        }

        public SMBIOSMemory(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName)
        {
        }

        public SMBIOSMemory(string Username, string Password, System.Net.IPAddress IPAddress) : base(Username, Password, IPAddress)
        {
        }

        public IList<Models.root.CIMV2.Win32_SMBIOSMemory> SelectAll()
        {
            System.Management.ManagementObjectCollection ManagementObjectCollection = null;

            IList<Models.root.CIMV2.Win32_SMBIOSMemory> returnList = new List<Models.root.CIMV2.Win32_SMBIOSMemory>();
            // A failed query is logged and an empty list is returned.
            try
            {
                ManagementObjectCollection = GetObjectCollection("Win32_SMBIOSMemory");
            }
            catch (Exception e)
            {
                System.Diagnostics.Debug.WriteLine(e.Message);
                return returnList;
            }
            System.Management.ManagementObjectCollection.ManagementObjectEnumerator enu = ManagementObjectCollection.GetEnumerator();
            // The enumerator is advanced once per pass and the loop is bounded by Count, so item i
            // of the collection becomes entry i of the returned list.
            for (int i = 0; i < ManagementObjectCollection.Count; i++)
            {
                Models.root.CIMV2.Win32_SMBIOSMemory Win32_SMBIOSMemory = new Models.root.CIMV2.Win32_SMBIOSMemory();
                enu.MoveNext();
                System.Management.ManagementObject queryObj = (System.Management.ManagementObject)enu.Current;
                System.Management.PropertyDataCollection PropertyDataCollection = queryObj.Properties;
                if (PropertyDataCollection != null)
                {
                    System.Management.PropertyDataCollection.PropertyDataEnumerator enu2 = PropertyDataCollection.GetEnumerator();
                    for (int j = 0; j < PropertyDataCollection.Count; j++)
                    {
                        // Both locals are reset on every pass. If reading a property fails,
                        // myPropertyInfo stays null and the copy below is skipped for that
                        // property only.
                        System.Reflection.PropertyInfo myPropertyInfo = null;
                        System.Management.PropertyData myPropertyData = null;
                        try
                        {
                            enu2.MoveNext();
                            myPropertyData = (System.Management.PropertyData)enu2.Current;
                            // Type.GetProperty matches the WMI property name against the model's
                            // public properties, case-sensitively. A WMI property with no model
                            // counterpart yields null and is ignored.
                            myPropertyInfo = typeof(Models.root.CIMV2.Win32_SMBIOSMemory).GetProperty(myPropertyData.Name);
                        }
                        catch (Exception e)
                        {
                            System.Diagnostics.Debug.WriteLine(e.Message);
                        }
                        try
                        {
                            // Null WMI values are skipped, leaving the model property at its
                            // default. If a value's type does not fit the model property, SetValue
                            // throws, and the catch writes the message and goes on to the next
                            // property.
                            if (((myPropertyInfo != null) && (myPropertyData.Value != null)))
                            {
                                myPropertyInfo.SetValue(Win32_SMBIOSMemory, myPropertyData.Value, null);
                                // MyPath is rewritten with the same path after every copied
                                // property. It is therefore set once any property is copied and
                                // stays unset if none is.
                                PropertyInfo myPath = typeof(Models.root.CIMV2.Win32_SMBIOSMemory).GetProperty("MyPath");
                                myPath.SetValue(Win32_SMBIOSMemory, queryObj.Path.ToString(), null);
                            }
                        }
                        catch (Exception e)
                        {
                            System.Diagnostics.Debug.WriteLine(e.Message);
                        }
                    }
                }
                // Every queried object adds one model to the list, even when none of its
                // properties could be copied.
                returnList.Add(Win32_SMBIOSMemory);
            }
            return returnList;

        }
    }
}
