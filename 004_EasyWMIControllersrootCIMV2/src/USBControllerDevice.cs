/*
 * Enumerates Win32_USBControllerDevice instances over WMI and returns them as
 * Win32_USBControllerDevice models. The constructors defer to WMIBase for the connection.
 * SelectAll gets the collection from the inherited GetObjectCollection and creates one model per
 * instance. By reflection it copies each WMI property whose name and non-null value fit a model
 * property, and it adds the instance's WMI path as MyPath. Caught exceptions are written to Debug
 * output.
 */
using EasyWMI.Interfaces;
using EasyWMI.Models.root.CIMV2;
using System;
using System.Collections.Generic;
using System.Management;
using System.Diagnostics;
using System.Net;
using System.Reflection;

namespace EasyWMI.Controllers.root.CIMV2
{
    public class USBControllerDevice : WMIBase, IWDObject<Win32_USBControllerDevice>
    {
        public USBControllerDevice() : base() { }
        public USBControllerDevice(string ComputerName) : base(ComputerName) { }
        public USBControllerDevice(IPAddress IPAddress) : base(IPAddress) { }
        public USBControllerDevice(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName) { }
        public USBControllerDevice(string Username, string Password, IPAddress IPAddress) : base(Username, Password, IPAddress) { }
        /// <summary>
        /// Returns as many models as the collection reports, in enumeration order; an instance
        /// whose properties cannot be copied still yields a model with default values.
        /// </summary>
        public IList<Win32_USBControllerDevice> SelectAll()
        {
            ManagementObjectCollection MObject = null;
            IList<Win32_USBControllerDevice> _Win32_USBControllerDeviceCollection = new List<Win32_USBControllerDevice>();
            try
            {
                MObject = GetObjectCollection("Win32_USBControllerDevice");
            }
            catch (Exception e) { Debug.WriteLine(e.Message); return _Win32_USBControllerDeviceCollection; }
            int sys = 0;
            var models = MObject.GetEnumerator();
            for (int i = 0; i < MObject.Count; i++)
            {
                Win32_USBControllerDevice tmp = new Win32_USBControllerDevice();
                models.MoveNext();
                // models.Current is cast to ManagementObject because the collection's enumerator
                // returns its items typed as ManagementBaseObject.
                ManagementObject mo = (ManagementObject)models.Current;
                PropertyDataCollection collection = mo.Properties;
                if (collection != null)
                {
                    var x = collection.GetEnumerator();
                    for (sys = 0; sys < collection.Count; sys++)
                    {
                        PropertyInfo Model = null;
                        PropertyData property = null;
                        try
                        {
                            x.MoveNext();
                            property = x.Current;
                            Model = typeof(Win32_USBControllerDevice).GetProperty(property.Name);
                        }
                        catch (Exception e) { Debug.WriteLine(e.Message); }
                        try
                        {
                            if (Model != null && property.Value != null)
                            {
                                // Example: a WMI property named Antecedent with a string value is
                                // copied only if the model has a public property Antecedent that
                                // accepts a string; otherwise the error is logged and the next
                                // property is read.
                                Model.SetValue(tmp, property.Value, null);
                                PropertyInfo MyPath = typeof(Win32_USBControllerDevice).GetProperty("MyPath");
                                MyPath.SetValue(tmp, mo.Path.ToString(), null);
                            }
                        }
                        catch (Exception e) { Debug.WriteLine(e.Message); }
                    }
                }
                _Win32_USBControllerDeviceCollection.Add(tmp);

            }
            return _Win32_USBControllerDeviceCollection;
        }
    }
}
