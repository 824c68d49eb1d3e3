/*
 * Lists every Win32_SecuritySetting instance from WMI as a Win32_SecuritySetting model. SelectAll
 * queries through the inherited GetObjectCollection and steps through the results with an
 * enumerator advanced once per counted pass. It copies WMI values onto same-named model properties
 * by reflection, then records the instance's WMI path in MyPath. Caught errors are sent to Debug
 * output and not rethrown.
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
    public class SecuritySetting : WMIBase, IWDObject<Win32_SecuritySetting>
    {
        /// <summary>
        /// Constructors only forward their arguments to WMIBase; nothing inside SelectAll depends
        /// on which overload was used.
        /// </summary>
        public SecuritySetting() : base() { }
        public SecuritySetting(string ComputerName) : base(ComputerName) { }
        public SecuritySetting(IPAddress IPAddress) : base(IPAddress) { }
        public SecuritySetting(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName) { }
        public SecuritySetting(string Username, string Password, IPAddress IPAddress) : base(Username, Password, IPAddress) { }
        public IList<Win32_SecuritySetting> SelectAll()
        {
            ManagementObjectCollection MObject = null;
            IList<Win32_SecuritySetting> _Win32_SecuritySettingCollection = new List<Win32_SecuritySetting>();
            try
            {
                MObject = GetObjectCollection("Win32_SecuritySetting");
            }
            catch (Exception e) { Debug.WriteLine(e.Message); return _Win32_SecuritySettingCollection; }
            int sys = 0;
            var models = MObject.GetEnumerator();
            for (int i = 0; i < MObject.Count; i++)
            {
                // A fresh model is created per instance, so values from one object never carry
                // over to the next.
                Win32_SecuritySetting tmp = new Win32_SecuritySetting();
                models.MoveNext();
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
                            Model = typeof(Win32_SecuritySetting).GetProperty(property.Name);
                        }
                        catch (Exception e) { Debug.WriteLine(e.Message); }
                        try
                        {
                            // Both tests are needed: Model is null for unmatched names or a failed
                            // read, and a null WMI value would otherwise overwrite the model's
                            // default.
                            if (Model != null && property.Value != null)
                            {
                                Model.SetValue(tmp, property.Value, null);
                                PropertyInfo MyPath = typeof(Win32_SecuritySetting).GetProperty("MyPath");
                                MyPath.SetValue(tmp, mo.Path.ToString(), null);
                            }
                        }
                        catch (Exception e) { Debug.WriteLine(e.Message); }
                    }
                }
                _Win32_SecuritySettingCollection.Add(tmp);

            }
            // The returned list is created inside this call, so the caller owns it; it is empty
            // when the query failed.
            return _Win32_SecuritySettingCollection;
        }
    }
}
