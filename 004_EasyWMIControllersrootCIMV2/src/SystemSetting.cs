/*
 * Retrieves all Win32_SystemSetting instances through WMI and converts each into a
 * Win32_SystemSetting model. After the constructors pass connection details to WMIBase, SelectAll
 * does the rest. It asks the inherited GetObjectCollection for the instances, then for each one
 * copies non-null WMI properties onto model properties with the same name by reflection. It also
 * sets MyPath to the instance's WMI path, and caught errors go to Debug output.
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
    public class SystemSetting : WMIBase, IWDObject<Win32_SystemSetting>
    {
        public SystemSetting() : base() { }
        public SystemSetting(string ComputerName) : base(ComputerName) { }
        public SystemSetting(IPAddress IPAddress) : base(IPAddress) { }
        public SystemSetting(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName) { }
        public SystemSetting(string Username, string Password, IPAddress IPAddress) : base(Username, Password, IPAddress) { }
        public IList<Win32_SystemSetting> SelectAll()
        {
            ManagementObjectCollection MObject = null;
            IList<Win32_SystemSetting> _Win32_SystemSettingCollection = new List<Win32_SystemSetting>();
            try
            {
                // A throw here returns the empty list straight away, whereas a later failure on a
                // single property only skips that property.
                MObject = GetObjectCollection("Win32_SystemSetting");
            }
            catch (Exception e) { Debug.WriteLine(e.Message); return _Win32_SystemSettingCollection; }
            int sys = 0;
            var models = MObject.GetEnumerator();
            for (int i = 0; i < MObject.Count; i++)
            {
                Win32_SystemSetting tmp = new Win32_SystemSetting();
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
                            // x is advanced inside the try, so a failing MoveNext or Current is
                            // logged and the loop still counts on to the next property.
                            x.MoveNext();
                            property = x.Current;
                            Model = typeof(Win32_SystemSetting).GetProperty(property.Name);
                        }
                        catch (Exception e) { Debug.WriteLine(e.Message); }
                        try
                        {
                            if (Model != null && property.Value != null)
                            {
                                Model.SetValue(tmp, property.Value, null);
                                // The MyPath property is looked up again for each copied value and
                                // given the string form of mo.Path.
                                PropertyInfo MyPath = typeof(Win32_SystemSetting).GetProperty("MyPath");
                                MyPath.SetValue(tmp, mo.Path.ToString(), null);
                            }
                        }
                        catch (Exception e) { Debug.WriteLine(e.Message); }
                    }
                }
                _Win32_SystemSettingCollection.Add(tmp);

            }
            return _Win32_SystemSettingCollection;
        }
    }
}
