/*
 * Loads every instance of the WMI class Win32_PerfRawData_ESENT_DatabaseInstances into a list of
 * model objects of the same name. The constructors only forward the target host and credentials to
 * WMIBase. SelectAll asks the base class for the instance collection, then copies each WMI
 * property by name onto the model through reflection. Query and property-copy failures are written
 * to debug output instead of being thrown, so a caller still gets a list, possibly empty or with
 * partly filled items.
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
    /// <summary>
    /// Holds no state of its own; whatever connection settings SelectAll uses come from the WMIBase
    /// constructor that was chosen.
    /// </summary>
    public class PerfRawData_ESENT_DatabaseInstances : WMIBase, IWDObject<Win32_PerfRawData_ESENT_DatabaseInstances>
    {
        public PerfRawData_ESENT_DatabaseInstances() : base()
        { }

        public PerfRawData_ESENT_DatabaseInstances(string ComputerName) : base(ComputerName)
        { }

        public PerfRawData_ESENT_DatabaseInstances(IPAddress IPAddress) : base(IPAddress)
        { }

        public PerfRawData_ESENT_DatabaseInstances(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName)
        { }

        public PerfRawData_ESENT_DatabaseInstances(string Username, string Password, IPAddress IPAddress) : base(Username, Password, IPAddress)
        { }

        #region GENERIC
        /// <summary>
        /// The result has one entry per returned instance, in enumeration order. For example, an
        /// instance reporting Name with a value, one null counter and one property the model lacks
        /// yields an object with Name and MyPath set and the rest at their defaults.
        /// </summary>
        public IList<Win32_PerfRawData_ESENT_DatabaseInstances> SelectAll()
        {
            ManagementObjectCollection col = null;
            IList<Win32_PerfRawData_ESENT_DatabaseInstances> result = new List<Win32_PerfRawData_ESENT_DatabaseInstances>();
            try
            {
                col = base.GetObjectCollection("Win32_PerfRawData_ESENT_DatabaseInstances");
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
            }
            // Reached with null both when the query threw and when the base call returned null;
            // either way the caller sees an empty list.
            if (col == null)
                return result;

            ManagementObjectCollection.ManagementObjectEnumerator objEnumerator = col.GetEnumerator();
            for (int i = 0; i < col.Count; i++)
            {
                Win32_PerfRawData_ESENT_DatabaseInstances classObject = new Win32_PerfRawData_ESENT_DatabaseInstances();
                // The enumerator must be advanced before Current is read; the loop index only
                // bounds how many times this happens.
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
                            theProp = typeof(Win32_PerfRawData_ESENT_DatabaseInstances).GetProperty(myProp.Name);
                        }
                        catch (Exception ex)
                        {
                            Debug.WriteLine(ex.Message);
                        }
                        try
                        {
                            // A null WMI value is skipped, leaving the model property at its
                            // default rather than assigning null.
                            if (theProp != null && myProp.Value != null)
                            {
                                theProp.SetValue(classObject, myProp.Value, null);
                                PropertyInfo theProp2 = typeof(Win32_PerfRawData_ESENT_DatabaseInstances).GetProperty("MyPath");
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
