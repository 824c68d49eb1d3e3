/*
 * Turns the WMI class Win32_PerfFormattedData_PerfProc_FullImage_Costly into a list of model
 * objects of the same name. The constructors choose how WMIBase connects, and SelectAll does the
 * rest. It requests the instances and builds a fresh model for each one. It fills the model from
 * the instance's properties by name-matched reflection and tags it with the instance's WMI path.
 * Failed steps are logged and skipped rather than aborting the call.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Management;
using System.Net;
using System.Reflection;
using EasyWMI.Models.root.CIMV2;

namespace EasyWMI.Controllers.root.CIMV2
{
    public class PerfFormattedData_PerfProc_FullImage_Costly : WMIBase, EasyWMI.Interfaces.IWDObject<Win32_PerfFormattedData_PerfProc_FullImage_Costly>
    {
        public PerfFormattedData_PerfProc_FullImage_Costly()
        {
        }

        public PerfFormattedData_PerfProc_FullImage_Costly(string ComputerName) : base(ComputerName)
        {
        }

        public PerfFormattedData_PerfProc_FullImage_Costly(IPAddress IPAddress) : base(IPAddress)
        {
        }

        public PerfFormattedData_PerfProc_FullImage_Costly(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName)
        {
        }

        /// <summary>
        /// The IPAddress overloads mirror the host-name ones; both forward their arguments
        /// unchanged to WMIBase.
        /// </summary>
        public PerfFormattedData_PerfProc_FullImage_Costly(string Username, string Password, IPAddress IPAddress) : base(Username, Password, IPAddress)
        {
        }

        public IList<Win32_PerfFormattedData_PerfProc_FullImage_Costly> SelectAll()
        {
            ManagementObjectCollection Collection = null;
            IList<Win32_PerfFormattedData_PerfProc_FullImage_Costly> Result = new List<Win32_PerfFormattedData_PerfProc_FullImage_Costly>();

            try
            {
                // GetObjectCollection is inherited from WMIBase; the WMI class name is its only
                // argument here.
                Collection = GetObjectCollection("Win32_PerfFormattedData_PerfProc_FullImage_Costly");
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
            }

            // A null collection, whether it comes from a caught exception or is returned by the
            // base, yields an empty list, so callers can't tell a failed query from a class with
            // no instances.
            if (Collection == null)
                return Result;

            int y = 0;
            ManagementObjectCollection.ManagementObjectEnumerator obj_enumerator = Collection.GetEnumerator();

            // Collection.Count sets how many objects are read; each pass makes a fresh model so no
            // values carry over between instances.
            for (int i = 0; i < Collection.Count; i++)
            {
                Win32_PerfFormattedData_PerfProc_FullImage_Costly object_model = new Win32_PerfFormattedData_PerfProc_FullImage_Costly();
                obj_enumerator.MoveNext();
                ManagementObject wmi_object = (ManagementObject)obj_enumerator.Current;
                PropertyDataCollection properties = wmi_object.Properties;

                if (properties != null)
                {
                    PropertyInfo obj_property = null;
                    PropertyDataCollection.PropertyDataEnumerator property_enumerator = properties.GetEnumerator();
                    y = 0;
                    while (y < properties.Count)
                    {
                        obj_property = null;
                        PropertyData property_data = null;

                        try
                        {
                            // Advancing, reading and looking up share one try: if any of them
                            // throws, property_data or obj_property stays null and this property
                            // is skipped.
                            property_enumerator.MoveNext();
                            property_data = property_enumerator.Current;
                            obj_property = typeof(Win32_PerfFormattedData_PerfProc_FullImage_Costly).GetProperty(property_data.Name);
                        }
                        catch (Exception ex)
                        {
                            Debug.WriteLine(ex.Message);
                        }

                        try
                        {
                            if (obj_property != null && property_data.Value != null)
                            {
                                obj_property.SetValue(object_model, property_data.Value, null);
                                // With 10 matched non-null properties, MyPath is looked up and set
                                // 10 times, each time to the same path string.
                                PropertyInfo obj_property_mypath = typeof(Win32_PerfFormattedData_PerfProc_FullImage_Costly).GetProperty("MyPath");
                                obj_property_mypath.SetValue(object_model, wmi_object.Path.ToString(), null);
                            }
                        }
                        catch (Exception ex)
                        {
                            Debug.WriteLine(ex.Message);
                        }
                        y++;
                    }
                }

                Result.Add(object_model);
            }
            return Result;
        }
    }
}
