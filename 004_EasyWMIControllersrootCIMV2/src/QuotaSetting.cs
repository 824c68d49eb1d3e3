/*
 * Reads the Win32_QuotaSetting instances from WMI into a list of Win32_QuotaSetting models. The
 * constructors hand their connection arguments to WMIBase. SelectAll gets the instances through
 * the inherited GetObjectCollection and fills one model per instance. Through reflection it sets
 * each model property whose name matches a WMI property with a non-null value. Exceptions caught
 * during the query or the copying are written to Debug output.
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
    public class QuotaSetting : WMIBase, IWDObject<Win32_QuotaSetting>
    {
        public QuotaSetting() : base() { }
        public QuotaSetting(string ComputerName) : base(ComputerName) { }
        public QuotaSetting(IPAddress IPAddress) : base(IPAddress) { }
        public QuotaSetting(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName) { }
        public QuotaSetting(string Username, string Password, IPAddress IPAddress) : base(Username, Password, IPAddress) { }
        /// <summary>
        /// Debug.WriteLine is compiled only into DEBUG builds, so in a release build the only sign
        /// of a failure is an empty list or default-valued properties.
        /// </summary>
        public IList<Win32_QuotaSetting> SelectAll()
        {
            ManagementObjectCollection MObject = null;
            IList<Win32_QuotaSetting> _Win32_QuotaSettingCollection = new List<Win32_QuotaSetting>();
            try
            {
                MObject = GetObjectCollection("Win32_QuotaSetting");
            }
            catch (Exception e) { Debug.WriteLine(e.Message); return _Win32_QuotaSettingCollection; }
            int sys = 0;
            var models = MObject.GetEnumerator();
            for (int i = 0; i < MObject.Count; i++)
            {
                Win32_QuotaSetting tmp = new Win32_QuotaSetting();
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
                            // There is one lookup per WMI property: an instance with ten
                            // properties makes ten GetProperty calls on the model type, plus one
                            // for MyPath per copied value.
                            Model = typeof(Win32_QuotaSetting).GetProperty(property.Name);
                        }
                        catch (Exception e) { Debug.WriteLine(e.Message); }
                        try
                        {
                            if (Model != null && property.Value != null)
                            {
                                Model.SetValue(tmp, property.Value, null);
                                PropertyInfo MyPath = typeof(Win32_QuotaSetting).GetProperty("MyPath");
                                // ToString gives the text of the instance's WMI path as the
                                // ManagementPath holds it.
                                MyPath.SetValue(tmp, mo.Path.ToString(), null);
                            }
                        }
                        catch (Exception e) { Debug.WriteLine(e.Message); }
                    }
                }
                _Win32_QuotaSettingCollection.Add(tmp);

            }
            return _Win32_QuotaSettingCollection;
        }
    }
}
