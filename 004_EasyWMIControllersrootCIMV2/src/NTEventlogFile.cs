/*
 * Fetches the instances of the WMI class Win32_NTEventlogFile through the inherited
 * GetObjectCollection and maps each one onto a Win32_NTEventlogFile model. The constructors only
 * pass the target machine and optional credentials to WMIBase; SelectAll does the rest. It walks
 * the instance collection and copies each WMI property onto the model property of the same name by
 * reflection. Errors from the fetch and from single properties go to Debug output and are
 * swallowed, so a failed fetch yields an empty list and a failed property stays unset.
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
    public class NTEventlogFile : WMIBase, IWDObject<Win32_NTEventlogFile>
    {
        public NTEventlogFile() : base() { }
        public NTEventlogFile(string ComputerName) : base(ComputerName) { }
        public NTEventlogFile(IPAddress IPAddress) : base(IPAddress) { }
        public NTEventlogFile(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName) { }
        public NTEventlogFile(string Username, string Password, IPAddress IPAddress) : base(Username, Password, IPAddress) { }
        
        public IList<Win32_NTEventlogFile> SelectAll()
        {
            // Stays null when GetObjectCollection throws, which sends control to the early return
            // below.
            ManagementObjectCollection ManagementObject = null;
            IList<Win32_NTEventlogFile> myWList = new List<Win32_NTEventlogFile>();
            
            try
            {
                ManagementObject = this.GetObjectCollection("Win32_NTEventlogFile");
            }
            catch (Exception E)
            {
                Debug.WriteLine(E.Message);
            }
            
            int PropCounter = 0;

            if (ManagementObject == null)
            {
                return myWList;
            }

            ManagementObjectCollection.ManagementObjectEnumerator ObjectEnumerator = ManagementObject.GetEnumerator();

            // Count is read on each pass and MoveNext is called once per pass, so the counter and
            // the enumerator advance together; with 3 instances, passes 0, 1 and 2 produce 3
            // models in enumeration order.
            for (int i = 0; i < ManagementObject.Count; i++)
            {
                Win32_NTEventlogFile p = new Win32_NTEventlogFile();
                ObjectEnumerator.MoveNext();
                ManagementObject current = (ManagementObject)ObjectEnumerator.Current;

                PropertyDataCollection PropCollection = current.Properties;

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
                            // GetProperty matches public properties by exact, case-sensitive name;
                            // a WMI property the model lacks gives null and is skipped by the
                            // check below.
                            Prop = typeof(Win32_NTEventlogFile).GetProperty(Data.Name);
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
                                PropertyInfo MyPathProp = typeof(Win32_NTEventlogFile).GetProperty("MyPath");
                                // This sits inside the property loop, so MyPath is rewritten with
                                // the same path for every copied value, and is never set for an
                                // instance whose property values are all null.
                                MyPathProp.SetValue(p, current.Path.ToString(), null);
                                
                            }
                        }
                        catch (Exception E)
                        {
                            Debug.WriteLine(E.Message);
                        }
                    }
                }

                // The model is added whether or not any property was copied, so the list has one
                // entry per instance.
                myWList.Add(p);

            }
            return myWList;
        }
    }
}
