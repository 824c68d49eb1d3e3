/*
 * Collects all Win32_SystemDevices instances through the WMIBase connection as Win32_SystemDevices
 * model objects. SelectAll requests the collection from the base class by class name and iterates
 * it by count. It fills each model by copying WMI property values onto same-named public
 * properties via reflection. Failures while fetching or while copying any one property are written
 * to debug output, and the method still returns a list.
 */
using EasyWMI.Interfaces;
using EasyWMI.Models.root.CIMV2;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Management;
using System.Reflection;

namespace EasyWMI.Controllers.root.CIMV2
{
    public class SystemDevices
        : WMIBase
        , IWDObject<Win32_SystemDevices>
    {

        public SystemDevices() : base() { }
        public SystemDevices(string ComputerName) : base(ComputerName) { }
        public SystemDevices(System.Net.IPAddress IPAddress) : base(IPAddress) { }
        public SystemDevices(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName) { }
        public SystemDevices(string Username, string Password, System.Net.IPAddress IPAddress) : base(Username, Password, IPAddress) { }

        /// <summary>
        /// Result order follows the WMI enumerator. An empty list comes back when the fetch fails,
        /// returns null or finds no instances.
        /// </summary>
        public IList<Win32_SystemDevices> SelectAll()
        {
            ManagementObjectCollection objectCollection = null;
            IList<Win32_SystemDevices> ListObjs = new List<Win32_SystemDevices>();
            try {
                objectCollection = this.GetObjectCollection("Win32_SystemDevices");
            }
            catch (Exception ex) {
                Debug.WriteLine(ex.Message);
            }
            if (objectCollection == null) {
                return ListObjs;
            }
            int i = 0;
            ManagementObjectCollection.ManagementObjectEnumerator objectEnumerator = objectCollection.GetEnumerator();
            // Advancing the enumerator once per index keeps the pass count equal to Count; for
            // five devices, five models are created.
            for (i = 0; i < objectCollection.Count; i++) {
                Win32_SystemDevices WMIObj = new Win32_SystemDevices();
                objectEnumerator.MoveNext();
                ManagementObject objectA = (ManagementObject)objectEnumerator.Current;
                if (objectA.Properties != null) {
                    PropertyDataCollection objParams = objectA.Properties;
                    PropertyDataCollection.PropertyDataEnumerator objParamsEnumerator = objParams.GetEnumerator();
                    for (int j = 0; j < objParams.Count; j++) {
                        PropertyInfo prop = null;
                        PropertyData param = null;
                        try {
                            objParamsEnumerator.MoveNext();
                            param = objParamsEnumerator.Current;
                            // Reflection finds the model property by exact WMI name. Unknown names
                            // give null and are skipped rather than treated as errors.
                            prop = typeof(Win32_SystemDevices).GetProperty(param.Name);
                        }
                        catch (Exception ex) {
                            Debug.WriteLine(ex.Message);
                        }
                        try {
                            // The assignment needs both a model property and a non-null value.
                            // MyPath is set from the instance path on each such copy, so it stays
                            // at its default when no value was copied.
                            if (prop != null && param.Value != null) {
                                prop.SetValue(WMIObj, param.Value, null);
                                PropertyInfo MyPath = typeof(Win32_SystemDevices).GetProperty("MyPath");
                                MyPath.SetValue(WMIObj, objectA.Path.ToString(), null);
                            }
                        }
                        catch (Exception ex) {
                            Debug.WriteLine(ex.Message);
                        }
                    }
                }
                // Added whether or not any property was copied, keeping one entry per instance.
                ListObjs.Add(WMIObj);
            }
            return ListObjs;
        }

    }
}
