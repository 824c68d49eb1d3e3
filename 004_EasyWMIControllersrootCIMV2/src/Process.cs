/*
 * Lists the Win32_Process instances that WMI returns for the chosen machine as Win32_Process model
 * objects. The constructor overloads differ only in how the target and credentials are given, and
 * all of them defer to WMIBase. SelectAll fetches the collection through the base class and copies
 * values onto fresh models by property name, logging any caught error to Debug output and carrying
 * on.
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
    public class Process : WMIBase, IWDObject<Win32_Process>
    {
        public Process() : base()
        { }

        public Process(string ComputerName) : base(ComputerName)
        { }

        public Process(IPAddress IPAddress) : base(IPAddress)
        { }

        public Process(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName)
        { }

        public Process(string Username, string Password, IPAddress IPAddress) : base(Username, Password, IPAddress)
        { }

        #region GENERIC
        /// <summary>
        /// Each item holds the values read during enumeration. For example, with two instances
        /// where the second has one null property, both are returned and only that field of the
        /// second stays at its default.
        /// </summary>
        public IList<Win32_Process> SelectAll()
        {
            ManagementObjectCollection col = null;
            IList<Win32_Process> result = new List<Win32_Process>();
            try
            {
                col = base.GetObjectCollection("Win32_Process");
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
            }
            // No retry happens; a single failed call yields an empty list.
            if (col == null)
                return result;

            ManagementObjectCollection.ManagementObjectEnumerator objEnumerator = col.GetEnumerator();
            for (int i = 0; i < col.Count; i++)
            {
                Win32_Process classObject = new Win32_Process();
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
                            // The reflection lookup ties WMI property names to model property
                            // names, so renaming a model property silently stops it from being
                            // filled.
                            theProp = typeof(Win32_Process).GetProperty(myProp.Name);
                        }
                        catch (Exception ex)
                        {
                            Debug.WriteLine(ex.Message);
                        }
                        try
                        {
                            if (theProp != null && myProp.Value != null)
                            {
                                theProp.SetValue(classObject, myProp.Value, null);
                                // The model type is expected to expose a MyPath property that
                                // accepts a string; it is looked up again for every copied value.
                                PropertyInfo theProp2 = typeof(Win32_Process).GetProperty("MyPath");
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
