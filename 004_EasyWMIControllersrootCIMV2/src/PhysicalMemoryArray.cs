/*
 * Turns the Win32_PhysicalMemoryArray instances reported by WMI into Win32_PhysicalMemoryArray
 * model objects. Callers pick a target machine and optional credentials through the constructors,
 * which hand them to WMIBase, and then call SelectAll. SelectAll requests the collection by class
 * name, walks each instance's property bag and sets same-named model properties by reflection.
 * Errors caught inside its try blocks go to Debug output instead of the caller.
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
    public class PhysicalMemoryArray : WMIBase, IWDObject<Win32_PhysicalMemoryArray>
    {
        public PhysicalMemoryArray() : base()
        { }

        public PhysicalMemoryArray(string ComputerName) : base(ComputerName)
        { }

        public PhysicalMemoryArray(IPAddress IPAddress) : base(IPAddress)
        { }

        public PhysicalMemoryArray(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName)
        { }

        public PhysicalMemoryArray(string Username, string Password, IPAddress IPAddress) : base(Username, Password, IPAddress)
        { }

        #region GENERIC
        /// <summary>
        /// The list is built fresh on each call from a new query.
        /// </summary>
        public IList<Win32_PhysicalMemoryArray> SelectAll()
        {
            ManagementObjectCollection col = null;
            IList<Win32_PhysicalMemoryArray> result = new List<Win32_PhysicalMemoryArray>();
            try
            {
                col = base.GetObjectCollection("Win32_PhysicalMemoryArray");
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
            }
            if (col == null)
                return result;

            ManagementObjectCollection.ManagementObjectEnumerator objEnumerator = col.GetEnumerator();
            // Instances and their properties are both walked with explicit enumerators bounded by
            // Count, so the index variables only count steps and are not used to read items.
            for (int i = 0; i < col.Count; i++)
            {
                Win32_PhysicalMemoryArray classObject = new Win32_PhysicalMemoryArray();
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
                            theProp = typeof(Win32_PhysicalMemoryArray).GetProperty(myProp.Name);
                        }
                        catch (Exception ex)
                        {
                            // A failure while reading the property name or looking it up leaves
                            // theProp null, so the next block does nothing for that property.
                            Debug.WriteLine(ex.Message);
                        }
                        try
                        {
                            if (theProp != null && myProp.Value != null)
                            {
                                theProp.SetValue(classObject, myProp.Value, null);
                                // MyPath receives the instance's WMI path string and is rewritten
                                // after each successful copy; an instance with no copied value
                                // keeps MyPath at its default.
                                PropertyInfo theProp2 = typeof(Win32_PhysicalMemoryArray).GetProperty("MyPath");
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
