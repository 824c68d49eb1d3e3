/*
 * Reads the Win32_PerfRawData_NETFramework_NETCLRInterop instances over WMI and returns one
 * populated model per instance. Construction only passes a host, an address or credentials on to
 * WMIBase. SelectAll does the work: it asks the base for the object collection, then pairs each
 * WMI property with the model property of the same name and assigns the value by reflection. It
 * also stores the WMI object path in MyPath, and it logs failures instead of throwing them.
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
    /// <summary>
    /// An instance holds no state of its own; results live only in the list that each SelectAll
    /// call builds.
    /// </summary>
    public class PerfRawData_NETFramework_NETCLRInterop : WMIBase, EasyWMI.Interfaces.IWDObject<Win32_PerfRawData_NETFramework_NETCLRInterop>
    {
        public PerfRawData_NETFramework_NETCLRInterop()
        {
        }

        public PerfRawData_NETFramework_NETCLRInterop(string ComputerName) : base(ComputerName)
        {
        }

        public PerfRawData_NETFramework_NETCLRInterop(IPAddress IPAddress) : base(IPAddress)
        {
        }

        public PerfRawData_NETFramework_NETCLRInterop(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName)
        {
        }

        public PerfRawData_NETFramework_NETCLRInterop(string Username, string Password, IPAddress IPAddress) : base(Username, Password, IPAddress)
        {
        }

        public IList<Win32_PerfRawData_NETFramework_NETCLRInterop> SelectAll()
        {
            ManagementObjectCollection Collection = null;
            // A new list is built on every call, so results are not shared between calls and an
            // empty list is returned rather than null.
            IList<Win32_PerfRawData_NETFramework_NETCLRInterop> Result = new List<Win32_PerfRawData_NETFramework_NETCLRInterop>();

            try
            {
                Collection = GetObjectCollection("Win32_PerfRawData_NETFramework_NETCLRInterop");
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
            }

            if (Collection == null)
                return Result;

            int y = 0;
            ManagementObjectCollection.ManagementObjectEnumerator obj_enumerator = Collection.GetEnumerator();

            for (int i = 0; i < Collection.Count; i++)
            {
                Win32_PerfRawData_NETFramework_NETCLRInterop object_model = new Win32_PerfRawData_NETFramework_NETCLRInterop();
                obj_enumerator.MoveNext();
                // Each enumerated item is treated as a ManagementObject so that its Path can be
                // read for MyPath later.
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
                            property_enumerator.MoveNext();
                            property_data = property_enumerator.Current;
                            // An exact name match is needed: a WMI property named differently from
                            // the model property, even only by case, is not copied.
                            obj_property = typeof(Win32_PerfRawData_NETFramework_NETCLRInterop).GetProperty(property_data.Name);
                        }
                        catch (Exception ex)
                        {
                            Debug.WriteLine(ex.Message);
                        }

                        try
                        {
                            if (obj_property != null && property_data.Value != null)
                            {
                                // The WMI value is assigned as returned, with no conversion in
                                // this code; a type mismatch surfaces as an exception in the catch
                                // below.
                                obj_property.SetValue(object_model, property_data.Value, null);
                                PropertyInfo obj_property_mypath = typeof(Win32_PerfRawData_NETFramework_NETCLRInterop).GetProperty("MyPath");
                                obj_property_mypath.SetValue(object_model, wmi_object.Path.ToString(), null);
                            }
                        }
                        catch (Exception ex)
                        {
                            Debug.WriteLine(ex.Message);
                        }
                        // y is advanced whether or not the copy succeeded, so one failing property
                        // does not stop the rest from being read.
                        y++;
                    }
                }

                Result.Add(object_model);
            }
            return Result;
        }
    }
}
