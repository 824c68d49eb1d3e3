/*
 * Lists all Win32_LogicalShareSecuritySetting objects from WMI as
 * Win32_LogicalShareSecuritySetting model objects. Construction picks the local or remote target
 * and optional credentials held by WMIBase. SelectAll runs the query through the base class, then
 * walks the returned management objects and their property sets in step with two hand-driven
 * enumerators. Matching model properties are set by reflection. A failure anywhere is logged and
 * the method carries on, so the result can be partial.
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
    public class LogicalShareSecuritySetting : WMIBase, IWDObject<Win32_LogicalShareSecuritySetting>
    {
        public LogicalShareSecuritySetting() { }
        public LogicalShareSecuritySetting(string ComputerName) : base(ComputerName) { }
        public LogicalShareSecuritySetting(IPAddress IPAddress) : base(IPAddress) { }
        public LogicalShareSecuritySetting(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName) { }
        public LogicalShareSecuritySetting(string Username, string Password, IPAddress IPAddress) : base(Username, Password, IPAddress) { }

        public IList<Win32_LogicalShareSecuritySetting> SelectAll()
        {
            ManagementObjectCollection objectCollection = null;
            // This list is the return value on every path, including when the query fails.
            IList<Win32_LogicalShareSecuritySetting> AbstractObjects = new List<Win32_LogicalShareSecuritySetting>();

            try { objectCollection = this.GetObjectCollection("Win32_LogicalShareSecuritySetting"); }
            catch (Exception e) { Debug.WriteLine(e.Message); }

            // With no collection there is nothing to enumerate, so the empty list is returned at
            // once.
            if (objectCollection == null)
                return AbstractObjects;

            int i = 0;
            ManagementObjectCollection.ManagementObjectEnumerator enumValue = objectCollection.GetEnumerator();
            for (i = 0; i < objectCollection.Count; i++)
            {
                Win32_LogicalShareSecuritySetting instance = new Win32_LogicalShareSecuritySetting();
                // Each element is cast to ManagementObject, because its Properties and Path are
                // read below.
                enumValue.MoveNext(); ManagementObject moCurrent = (ManagementObject)enumValue.Current;
                if (moCurrent.Properties != null)
                {
                    PropertyDataCollection.PropertyDataEnumerator enumProp = moCurrent.Properties.GetEnumerator();
                    // The inner loop advances the property enumerator once per counted property,
                    // the same way the outer loop handles objects.
                    for (int j = 0; j < moCurrent.Properties.Count; j++)
                    {
                        PropertyInfo oInfo = null; PropertyData propData = null;
                        try
                        {
                            enumProp.MoveNext(); propData = enumProp.Current;
                            oInfo = typeof(Win32_LogicalShareSecuritySetting).GetProperty(propData.Name);
                        }
                        catch (Exception e) { Debug.WriteLine(e.Message); }
                        try
                        {
                            if ((oInfo != null) && (propData.Value != null))
                            {
                                // The WMI value is assigned as is, with no conversion, so it has
                                // to fit the model property's type.
                                oInfo.SetValue(instance, propData.Value, null);

                                PropertyInfo propInfo = typeof(Win32_LogicalShareSecuritySetting).GetProperty("MyPath");
                                propInfo.SetValue(instance, moCurrent.Path.ToString(), null);
                            }
                        }
                        catch (Exception e) { Debug.WriteLine(e.Message); }
                    }
                }
                AbstractObjects.Add(instance);
            }

            // The list is returned to the caller and is not kept by this object.
            return AbstractObjects;
        }
    }
}
