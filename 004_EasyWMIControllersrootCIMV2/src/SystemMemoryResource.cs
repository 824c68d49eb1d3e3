/*
 * Reads Win32_SystemMemoryResource instances from WMI and converts each one into a
 * Win32_SystemMemoryResource model. The constructors accept no arguments, a computer name or an IP
 * address, the latter two optionally with a user name and password, and forward them untouched to
 * WMIBase. SelectAll asks the base class for the collection by class name, creates one model per
 * instance, and copies every non-null value onto the public model property of the same name.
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
    public class SystemMemoryResource : WMIBase, IWDObject<Win32_SystemMemoryResource>
    {
        public SystemMemoryResource() : base()
        { }

        public SystemMemoryResource(string ComputerName) : base(ComputerName)
        { }

        public SystemMemoryResource(IPAddress IPAddress) : base(IPAddress)
        { }

        public SystemMemoryResource(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName)
        { }

        public SystemMemoryResource(string Username, string Password, IPAddress IPAddress) : base(Username, Password, IPAddress)
        { }

        #region GENERIC
        /// <summary>
        /// Debug.WriteLine output is the only trace of a failed query or property copy, because
        /// both are wrapped in catch blocks here.
        /// </summary>
        public IList<Win32_SystemMemoryResource> SelectAll()
        {
            ManagementObjectCollection col = null;
            IList<Win32_SystemMemoryResource> result = new List<Win32_SystemMemoryResource>();
            try
            {
                col = base.GetObjectCollection("Win32_SystemMemoryResource");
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
                Win32_SystemMemoryResource classObject = new Win32_SystemMemoryResource();
                objEnumerator.MoveNext();
                // Each instance's Path is later read from this object to fill MyPath.
                ManagementObject manageobj = ((ManagementObject)objEnumerator.Current);
                PropertyDataCollection properties = manageobj.Properties;
                if (properties != null)
                {
                    PropertyDataCollection.PropertyDataEnumerator propEnumerator = properties.GetEnumerator();
                    // There is one pass per WMI property, and all passes share the same model
                    // object, so values accumulate on it.
                    for (int k = 0; k < properties.Count; k++)
                    {
                        PropertyInfo theProp = null;
                        PropertyData myProp = null;
                        try
                        {
                            propEnumerator.MoveNext();
                            myProp = propEnumerator.Current;
                            // Properties absent from the model type are ignored, which lets the
                            // model declare only a subset of the WMI class.
                            theProp = typeof(Win32_SystemMemoryResource).GetProperty(myProp.Name);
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
                                // Reached only after a value was set, so MyPath is filled only for
                                // instances with at least one copied value.
                                PropertyInfo theProp2 = typeof(Win32_SystemMemoryResource).GetProperty("MyPath");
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
