/*
 * Reads every Win32_MemoryArrayLocation instance through WMI and converts each one into a
 * Win32_MemoryArrayLocation model. WMIBase supplies the connection set by the constructor and
 * performs the query. SelectAll copies each WMI property into the model property of the same name
 * using reflection, and it stamps the object's WMI path into MyPath. A worked case: an object with
 * five properties, two of which match model properties and one of which is null, gives a model
 * with one value set.
 */
using EasyWMI.Models.root.CIMV2;
using EasyWMI.Interfaces;

using System;
using System.Collections.Generic;
using System.Net;

using System.Management;
using System.Diagnostics;
using System.Reflection;

namespace EasyWMI.Controllers.root.CIMV2
{
    public class MemoryArrayLocation : WMIBase, IWDObject<Win32_MemoryArrayLocation>
    {
        /// <summary>
        /// These overloads differ only in how the target machine is named and whether credentials
        /// are supplied.
        /// </summary>
        public MemoryArrayLocation() { }
        public MemoryArrayLocation(string ComputerName) : base(ComputerName) { }
        public MemoryArrayLocation(IPAddress IPAddress) : base(IPAddress) { }
        public MemoryArrayLocation(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName) { }
        public MemoryArrayLocation(string Username, string Password, IPAddress IPAddress) : base(Username, Password, IPAddress) { }

        public IList<Win32_MemoryArrayLocation> SelectAll()
        {
            ManagementObjectCollection objectCollection = null;
            IList<Win32_MemoryArrayLocation> AbstractObjects = new List<Win32_MemoryArrayLocation>();

            // Errors from the base query are swallowed here after a debug message.
            try { objectCollection = this.GetObjectCollection("Win32_MemoryArrayLocation"); }
            catch (Exception e) { Debug.WriteLine(e.Message); }

            if (objectCollection == null)
                return AbstractObjects;

            int i = 0;
            ManagementObjectCollection.ManagementObjectEnumerator enumValue = objectCollection.GetEnumerator();
            for (i = 0; i < objectCollection.Count; i++)
            {
                Win32_MemoryArrayLocation instance = new Win32_MemoryArrayLocation();
                // Current is read only after MoveNext, which moves the enumerator onto the next
                // object.
                enumValue.MoveNext(); ManagementObject moCurrent = (ManagementObject)enumValue.Current;
                if (moCurrent.Properties != null)
                {
                    PropertyDataCollection.PropertyDataEnumerator enumProp = moCurrent.Properties.GetEnumerator();
                    for (int j = 0; j < moCurrent.Properties.Count; j++)
                    {
                        PropertyInfo oInfo = null; PropertyData propData = null;
                        try
                        {
                            enumProp.MoveNext(); propData = enumProp.Current;
                            // The model type is looked up freshly for each property, and an
                            // unknown name gives a null PropertyInfo.
                            oInfo = typeof(Win32_MemoryArrayLocation).GetProperty(propData.Name);
                        }
                        catch (Exception e) { Debug.WriteLine(e.Message); }
                        try
                        {
                            if ((oInfo != null) && (propData.Value != null))
                            {
                                // A value that cannot be assigned throws here. The catch below
                                // logs it, and the loop goes on to the next property.
                                oInfo.SetValue(instance, propData.Value, null);

                                PropertyInfo propInfo = typeof(Win32_MemoryArrayLocation).GetProperty("MyPath");
                                // The path string names the object on the connected machine and is
                                // the same for every property of that object.
                                propInfo.SetValue(instance, moCurrent.Path.ToString(), null);
                            }
                        }
                        catch (Exception e) { Debug.WriteLine(e.Message); }
                    }
                }
                AbstractObjects.Add(instance);
            }

            return AbstractObjects;
        }
    }
}
