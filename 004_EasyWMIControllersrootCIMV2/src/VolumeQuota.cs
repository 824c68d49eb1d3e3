/*
 * Retrieves all Win32_VolumeQuota instances via WMI and maps them onto Win32_VolumeQuota model
 * objects. The constructor overloads set up the target and credentials through WMIBase. SelectAll
 * is the single read path: it gets the collection from the base class, walks the instances and
 * their properties in order, and assigns matching values by reflection. Exceptions from the query
 * or from a property copy are logged to Debug output, and the method carries on.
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
    public class VolumeQuota : WMIBase, IWDObject<Win32_VolumeQuota>
    {
        public VolumeQuota() : base()
        { }

        public VolumeQuota(string ComputerName) : base(ComputerName)
        { }

        public VolumeQuota(IPAddress IPAddress) : base(IPAddress)
        { }

        public VolumeQuota(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName)
        { }

        public VolumeQuota(string Username, string Password, IPAddress IPAddress) : base(Username, Password, IPAddress)
        { }

        #region GENERIC
        /// <summary>
        /// Never returns null; on a failed query the result is an empty list.
        /// </summary>
        public IList<Win32_VolumeQuota> SelectAll()
        {
            ManagementObjectCollection col = null;
            IList<Win32_VolumeQuota> result = new List<Win32_VolumeQuota>();
            try
            {
                col = base.GetObjectCollection("Win32_VolumeQuota");
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
            }
            if (col == null)
                return result;

            ManagementObjectCollection.ManagementObjectEnumerator objEnumerator = col.GetEnumerator();
            for (int i = 0; i < col.Count; i++)
            {
                Win32_VolumeQuota classObject = new Win32_VolumeQuota();
                // Instances are consumed in the order the enumerator yields them, and the list
                // keeps that order.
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
                            // Name matching is exact, so a WMI property that differs from the
                            // model only in letter case is not copied.
                            theProp = typeof(Win32_VolumeQuota).GetProperty(myProp.Name);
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
                                PropertyInfo theProp2 = typeof(Win32_VolumeQuota).GetProperty("MyPath");
                                // The path comes from the ManagementObject rather than its
                                // property bag, and the same string is written again for each
                                // copied value.
                                theProp2.SetValue(classObject, manageobj.Path.ToString(), null);
                            }
                        }
                        catch (Exception ex)
                        {
                            Debug.WriteLine(ex.Message);
                        }
                    }
                }
                // One model is added per instance, even when nothing could be copied onto it.
                result.Add(classObject);
            }
            return result;
        }
#endregion

    }

}
