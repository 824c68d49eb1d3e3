/*
 * Reads every instance of the WMI class Win32_IRQResource through the base class and turns each
 * one into a Win32_IRQResource model object. The constructors only pass connection details to
 * WMIBase. SelectAll then fetches the collection, walks each management object, and uses
 * reflection to copy each property whose name matches a public property on the model. Errors go to
 * debug output and are not thrown, so callers get a list that may be empty or only partly filled.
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
    public class IRQResource : WMIBase, IWDObject<Win32_IRQResource>
    {
        /// <summary>
        /// The parameterless constructor uses whatever default connection WMIBase sets up; the
        /// others pass a host name or address, with or without credentials.
        /// </summary>
        public IRQResource() { }
        public IRQResource(string ComputerName) : base(ComputerName) { }
        public IRQResource(IPAddress IPAddress) : base(IPAddress) { }
        public IRQResource(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName) { }
        public IRQResource(string Username, string Password, IPAddress IPAddress) : base(Username, Password, IPAddress) { }

        public IList<Win32_IRQResource> SelectAll()
        {
            ManagementObjectCollection objectCollection = null;
            IList<Win32_IRQResource> AbstractObjects = new List<Win32_IRQResource>();

            // A failed query is logged and leaves objectCollection null, which the next check
            // turns into an empty result.
            try { objectCollection = this.GetObjectCollection("Win32_IRQResource"); }
            catch (Exception e) { Debug.WriteLine(e.Message); }

            if (objectCollection == null)
                return AbstractObjects;

            int i = 0;
            ManagementObjectCollection.ManagementObjectEnumerator enumValue = objectCollection.GetEnumerator();
            // The enumerator moves forward once per counted item, so the loop index and the
            // enumerator position stay in step.
            for (i = 0; i < objectCollection.Count; i++)
            {
                Win32_IRQResource instance = new Win32_IRQResource();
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
                            oInfo = typeof(Win32_IRQResource).GetProperty(propData.Name);
                        }
                        catch (Exception e) { Debug.WriteLine(e.Message); }
                        try
                        {
                            // Null WMI values are skipped, so the model property keeps its
                            // default. If SetValue throws on a type mismatch, the catch below
                            // skips only that one property.
                            if ((oInfo != null) && (propData.Value != null))
                            {
                                oInfo.SetValue(instance, propData.Value, null);

                                PropertyInfo propInfo = typeof(Win32_IRQResource).GetProperty("MyPath");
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
