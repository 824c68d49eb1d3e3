/*
 * Collects all Win32_OperatingSystemAutochkSetting objects exposed by WMI and returns them as
 * Win32_OperatingSystemAutochkSetting models. Connection details given to the constructor live in
 * WMIBase, which runs the query for SelectAll. The method pairs each management object with a new
 * model instance, copies each same-named, non-null property value across by reflection, and
 * records the WMI path. Query failures return an empty list, and per-property failures drop only
 * that property, each logged to debug output.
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
    public class OperatingSystemAutochkSetting : WMIBase, IWDObject<Win32_OperatingSystemAutochkSetting>
    {
        /// <summary>
        /// With no arguments, the base class decides which machine and identity are used.
        /// </summary>
        public OperatingSystemAutochkSetting() { }
        public OperatingSystemAutochkSetting(string ComputerName) : base(ComputerName) { }
        public OperatingSystemAutochkSetting(IPAddress IPAddress) : base(IPAddress) { }
        public OperatingSystemAutochkSetting(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName) { }
        public OperatingSystemAutochkSetting(string Username, string Password, IPAddress IPAddress) : base(Username, Password, IPAddress) { }

        public IList<Win32_OperatingSystemAutochkSetting> SelectAll()
        {
            ManagementObjectCollection objectCollection = null;
            IList<Win32_OperatingSystemAutochkSetting> AbstractObjects = new List<Win32_OperatingSystemAutochkSetting>();

            // The class name string must match a WMI class name for the query to return anything.
            try { objectCollection = this.GetObjectCollection("Win32_OperatingSystemAutochkSetting"); }
            catch (Exception e) { Debug.WriteLine(e.Message); }

            // The empty list stands for both a failed query and a collection that could not be
            // obtained.
            if (objectCollection == null)
                return AbstractObjects;

            int i = 0;
            ManagementObjectCollection.ManagementObjectEnumerator enumValue = objectCollection.GetEnumerator();
            // Count fixes how many times the enumerator is advanced, one object per loop pass.
            for (i = 0; i < objectCollection.Count; i++)
            {
                Win32_OperatingSystemAutochkSetting instance = new Win32_OperatingSystemAutochkSetting();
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
                            // If this lookup throws, the error is logged and oInfo stays null, so
                            // the assignment step below does nothing.
                            oInfo = typeof(Win32_OperatingSystemAutochkSetting).GetProperty(propData.Name);
                        }
                        catch (Exception e) { Debug.WriteLine(e.Message); }
                        try
                        {
                            // Both checks are needed, because a missing model property or a null
                            // WMI value means nothing is assigned for this property.
                            if ((oInfo != null) && (propData.Value != null))
                            {
                                oInfo.SetValue(instance, propData.Value, null);

                                PropertyInfo propInfo = typeof(Win32_OperatingSystemAutochkSetting).GetProperty("MyPath");
                                propInfo.SetValue(instance, moCurrent.Path.ToString(), null);
                            }
                        }
                        catch (Exception e) { Debug.WriteLine(e.Message); }
                    }
                }
                // The new instance is added even when none of its properties were filled.
                AbstractObjects.Add(instance);
            }

            return AbstractObjects;
        }
    }
}
