/*
 * Loads every Win32_PerfRawData_NETFramework_NETCLRRemoting instance from WMI into a list of
 * matching model objects. The constructors pass connection settings to WMIBase. SelectAll fetches
 * the instances through the inherited GetObjectCollection and, object by object, copies each
 * non-null property value into the model property with the same name. It also records the object's
 * WMI path. Exceptions in the query and copy steps are reported with Debug.WriteLine only.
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
    public class PerfRawData_NETFramework_NETCLRRemoting : WMIBase, EasyWMI.Interfaces.IWDObject<Win32_PerfRawData_NETFramework_NETCLRRemoting>
    {
        public PerfRawData_NETFramework_NETCLRRemoting()
        {
        }

        /// <summary>
        /// Passing a computer name sets the target for WMIBase; the parameterless constructor
        /// passes nothing and leaves the target to WMIBase.
        /// </summary>
        public PerfRawData_NETFramework_NETCLRRemoting(string ComputerName) : base(ComputerName)
        {
        }

        public PerfRawData_NETFramework_NETCLRRemoting(IPAddress IPAddress) : base(IPAddress)
        {
        }

        public PerfRawData_NETFramework_NETCLRRemoting(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName)
        {
        }

        public PerfRawData_NETFramework_NETCLRRemoting(string Username, string Password, IPAddress IPAddress) : base(Username, Password, IPAddress)
        {
        }

        public IList<Win32_PerfRawData_NETFramework_NETCLRRemoting> SelectAll()
        {
            ManagementObjectCollection Collection = null;
            IList<Win32_PerfRawData_NETFramework_NETCLRRemoting> Result = new List<Win32_PerfRawData_NETFramework_NETCLRRemoting>();

            try
            {
                Collection = GetObjectCollection("Win32_PerfRawData_NETFramework_NETCLRRemoting");
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
            }

            // Returning here keeps the enumeration below from running on a null reference.
            if (Collection == null)
                return Result;

            int y = 0;
            ManagementObjectCollection.ManagementObjectEnumerator obj_enumerator = Collection.GetEnumerator();

            for (int i = 0; i < Collection.Count; i++)
            {
                // For a collection of 2 instances this runs twice. Each pass creates a model,
                // advances to the next object and fills the model from that object's properties
                // before adding it.
                Win32_PerfRawData_NETFramework_NETCLRRemoting object_model = new Win32_PerfRawData_NETFramework_NETCLRRemoting();
                obj_enumerator.MoveNext();
                ManagementObject wmi_object = (ManagementObject)obj_enumerator.Current;
                PropertyDataCollection properties = wmi_object.Properties;

                if (properties != null)
                {
                    PropertyInfo obj_property = null;
                    PropertyDataCollection.PropertyDataEnumerator property_enumerator = properties.GetEnumerator();
                    // The same y counter is reused across objects, which is why it is zeroed here
                    // before each object's properties are walked.
                    y = 0;
                    while (y < properties.Count)
                    {
                        obj_property = null;
                        PropertyData property_data = null;

                        try
                        {
                            property_enumerator.MoveNext();
                            property_data = property_enumerator.Current;
                            obj_property = typeof(Win32_PerfRawData_NETFramework_NETCLRRemoting).GetProperty(property_data.Name);
                        }
                        catch (Exception ex)
                        {
                            Debug.WriteLine(ex.Message);
                        }

                        try
                        {
                            if (obj_property != null && property_data.Value != null)
                            {
                                // The value is written before MyPath; if the MyPath step throws,
                                // the copied value stays in the model and the error is only
                                // logged.
                                obj_property.SetValue(object_model, property_data.Value, null);
                                PropertyInfo obj_property_mypath = typeof(Win32_PerfRawData_NETFramework_NETCLRRemoting).GetProperty("MyPath");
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

                // The model is added after its properties are processed, in the order the WMI
                // objects were enumerated.
                Result.Add(object_model);
            }
            return Result;
        }
    }
}
