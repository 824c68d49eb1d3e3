/*
 * Fetches all Win32_ImplementedCategory objects from WMI and maps each one onto a
 * Win32_ImplementedCategory model instance. The connection target and any credentials come from
 * the constructor and are stored by WMIBase. SelectAll then relies on the inherited
 * GetObjectCollection. Each model property is filled by looking up a model property with the same
 * name as the WMI property. Any failure, whether in the query, the lookup or the assignment, is
 * logged and skipped, and processing goes on.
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
    public class ImplementedCategory : WMIBase, IWDObject<Win32_ImplementedCategory>
    {
        public ImplementedCategory() { }
        public ImplementedCategory(string ComputerName) : base(ComputerName) { }
        public ImplementedCategory(IPAddress IPAddress) : base(IPAddress) { }
        public ImplementedCategory(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName) { }
        public ImplementedCategory(string Username, string Password, IPAddress IPAddress) : base(Username, Password, IPAddress) { }

        public IList<Win32_ImplementedCategory> SelectAll()
        {
            ManagementObjectCollection objectCollection = null;
            IList<Win32_ImplementedCategory> AbstractObjects = new List<Win32_ImplementedCategory>();

            // The class name passed here selects which WMI class the base class queries.
            try { objectCollection = this.GetObjectCollection("Win32_ImplementedCategory"); }
            catch (Exception e) { Debug.WriteLine(e.Message); }

            if (objectCollection == null)
                return AbstractObjects;

            int i = 0;
            ManagementObjectCollection.ManagementObjectEnumerator enumValue = objectCollection.GetEnumerator();
            for (i = 0; i < objectCollection.Count; i++)
            {
                Win32_ImplementedCategory instance = new Win32_ImplementedCategory();
                enumValue.MoveNext(); ManagementObject moCurrent = (ManagementObject)enumValue.Current;
                // If Properties is null, the instance is still added to the result, but with no
                // values copied.
                if (moCurrent.Properties != null)
                {
                    PropertyDataCollection.PropertyDataEnumerator enumProp = moCurrent.Properties.GetEnumerator();
                    for (int j = 0; j < moCurrent.Properties.Count; j++)
                    {
                        PropertyInfo oInfo = null; PropertyData propData = null;
                        try
                        {
                            enumProp.MoveNext(); propData = enumProp.Current;
                            // GetProperty matches public property names case-sensitively. A WMI
                            // property with no model property of exactly the same name gives null,
                            // and the value is ignored.
                            oInfo = typeof(Win32_ImplementedCategory).GetProperty(propData.Name);
                        }
                        catch (Exception e) { Debug.WriteLine(e.Message); }
                        try
                        {
                            if ((oInfo != null) && (propData.Value != null))
                            {
                                oInfo.SetValue(instance, propData.Value, null);

                                // MyPath gets the object's WMI path string only after a value has
                                // been copied. An object whose values are all null or unmatched
                                // keeps MyPath unset. Each further copied property writes the same
                                // path again.
                                PropertyInfo propInfo = typeof(Win32_ImplementedCategory).GetProperty("MyPath");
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
