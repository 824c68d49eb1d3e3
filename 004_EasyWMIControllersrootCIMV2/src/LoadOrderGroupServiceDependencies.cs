/*
 * Retrieves the Win32_LoadOrderGroupServiceDependencies instances over WMI and returns them as
 * Win32_LoadOrderGroupServiceDependencies models. WMIBase holds the connection chosen by the
 * constructor and runs the query. SelectAll copies values property by property through reflection,
 * so only names shared by the WMI class and the model carry data. For example, three returned
 * objects give three list entries, even if some of their properties cannot be copied. Exceptions
 * are written to debug output instead of reaching the caller.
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
    public class LoadOrderGroupServiceDependencies : WMIBase, IWDObject<Win32_LoadOrderGroupServiceDependencies>
    {
        /// <summary>
        /// Each constructor only forwards its arguments to the matching WMIBase constructor.
        /// </summary>
        public LoadOrderGroupServiceDependencies() { }
        public LoadOrderGroupServiceDependencies(string ComputerName) : base(ComputerName) { }
        public LoadOrderGroupServiceDependencies(IPAddress IPAddress) : base(IPAddress) { }
        public LoadOrderGroupServiceDependencies(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName) { }
        public LoadOrderGroupServiceDependencies(string Username, string Password, IPAddress IPAddress) : base(Username, Password, IPAddress) { }

        public IList<Win32_LoadOrderGroupServiceDependencies> SelectAll()
        {
            ManagementObjectCollection objectCollection = null;
            IList<Win32_LoadOrderGroupServiceDependencies> AbstractObjects = new List<Win32_LoadOrderGroupServiceDependencies>();

            // If the query throws, the method does not fail. It falls through to an empty list.
            try { objectCollection = this.GetObjectCollection("Win32_LoadOrderGroupServiceDependencies"); }
            catch (Exception e) { Debug.WriteLine(e.Message); }

            if (objectCollection == null)
                return AbstractObjects;

            int i = 0;
            // The enumerator is obtained once, before the loop, and advanced by hand inside it.
            ManagementObjectCollection.ManagementObjectEnumerator enumValue = objectCollection.GetEnumerator();
            for (i = 0; i < objectCollection.Count; i++)
            {
                Win32_LoadOrderGroupServiceDependencies instance = new Win32_LoadOrderGroupServiceDependencies();
                enumValue.MoveNext(); ManagementObject moCurrent = (ManagementObject)enumValue.Current;
                if (moCurrent.Properties != null)
                {
                    PropertyDataCollection.PropertyDataEnumerator enumProp = moCurrent.Properties.GetEnumerator();
                    for (int j = 0; j < moCurrent.Properties.Count; j++)
                    {
                        // Both locals start null. If MoveNext or Current throws, oInfo is still
                        // null, and the check below stops before it reads propData.
                        PropertyInfo oInfo = null; PropertyData propData = null;
                        try
                        {
                            enumProp.MoveNext(); propData = enumProp.Current;
                            oInfo = typeof(Win32_LoadOrderGroupServiceDependencies).GetProperty(propData.Name);
                        }
                        catch (Exception e) { Debug.WriteLine(e.Message); }
                        try
                        {
                            if ((oInfo != null) && (propData.Value != null))
                            {
                                oInfo.SetValue(instance, propData.Value, null);

                                PropertyInfo propInfo = typeof(Win32_LoadOrderGroupServiceDependencies).GetProperty("MyPath");
                                propInfo.SetValue(instance, moCurrent.Path.ToString(), null);
                            }
                        }
                        catch (Exception e) { Debug.WriteLine(e.Message); }
                    }
                }
                // The instance is added no matter how many properties were copied, so the list
                // holds exactly one entry for each object walked.
                AbstractObjects.Add(instance);
            }

            return AbstractObjects;
        }
    }
}
