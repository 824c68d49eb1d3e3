/*
 * Queries WMI for the Win32_PerfRawData_PSched_PacerPipe class and returns its instances as model
 * objects. The connection details given to a constructor are held by WMIBase, and SelectAll relies
 * on them when it calls GetObjectCollection. Each returned object becomes one model. Its
 * properties are copied over by matching names through reflection, and null values are skipped.
 * The object's path is saved in MyPath, and errors are written to debug output rather than raised.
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
    /// Exposes the IWDObject contract for Win32_PerfRawData_PSched_PacerPipe through SelectAll,
    /// with the connection details given to the constructors handed to WMIBase.
    /// </summary>
    public class PerfRawData_PSched_PacerPipe : WMIBase, EasyWMI.Interfaces.IWDObject<Win32_PerfRawData_PSched_PacerPipe>
    {
        public PerfRawData_PSched_PacerPipe()
        {
        }

        public PerfRawData_PSched_PacerPipe(string ComputerName) : base(ComputerName)
        {
        }

        public PerfRawData_PSched_PacerPipe(IPAddress IPAddress) : base(IPAddress)
        {
        }

        public PerfRawData_PSched_PacerPipe(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName)
        {
        }

        public PerfRawData_PSched_PacerPipe(string Username, string Password, IPAddress IPAddress) : base(Username, Password, IPAddress)
        {
        }

        public IList<Win32_PerfRawData_PSched_PacerPipe> SelectAll()
        {
            ManagementObjectCollection Collection = null;
            IList<Win32_PerfRawData_PSched_PacerPipe> Result = new List<Win32_PerfRawData_PSched_PacerPipe>();

            try
            {
                // Exceptions from the query are caught here and only their message is written; the
                // stack trace is not kept.
                Collection = GetObjectCollection("Win32_PerfRawData_PSched_PacerPipe");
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
                Win32_PerfRawData_PSched_PacerPipe object_model = new Win32_PerfRawData_PSched_PacerPipe();
                obj_enumerator.MoveNext();
                ManagementObject wmi_object = (ManagementObject)obj_enumerator.Current;
                PropertyDataCollection properties = wmi_object.Properties;

                if (properties != null)
                {
                    PropertyInfo obj_property = null;
                    PropertyDataCollection.PropertyDataEnumerator property_enumerator = properties.GetEnumerator();
                    y = 0;
                    // For an object with 0 properties this loop doesn't run, so the model stays at
                    // its defaults, MyPath included, and is still added.
                    while (y < properties.Count)
                    {
                        obj_property = null;
                        PropertyData property_data = null;

                        try
                        {
                            property_enumerator.MoveNext();
                            // property_data is set back to null before this try on each pass, so a
                            // failed read can't leave the previous property's data to be copied
                            // again.
                            property_data = property_enumerator.Current;
                            obj_property = typeof(Win32_PerfRawData_PSched_PacerPipe).GetProperty(property_data.Name);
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
                                PropertyInfo obj_property_mypath = typeof(Win32_PerfRawData_PSched_PacerPipe).GetProperty("MyPath");
                                // wmi_object.Path.ToString() gives the object's WMI path as text,
                                // which is stored so that the model records the instance it came
                                // from.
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
