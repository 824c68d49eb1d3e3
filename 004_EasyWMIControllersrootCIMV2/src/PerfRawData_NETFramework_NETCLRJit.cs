/*
 * Reads every instance of the WMI class Win32_PerfRawData_NETFramework_NETCLRJit into a list of
 * Win32_PerfRawData_NETFramework_NETCLRJit models. The constructors only forward connection
 * details to WMIBase. SelectAll takes the instances from the inherited GetObjectCollection, walks
 * them in order and uses reflection to copy each WMI property onto the model property of the same
 * name. Errors caught along the way go to Debug output and are not rethrown.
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
    public class PerfRawData_NETFramework_NETCLRJit : WMIBase, IWDObject<Win32_PerfRawData_NETFramework_NETCLRJit>
    {
        public PerfRawData_NETFramework_NETCLRJit() : base() { }
        public PerfRawData_NETFramework_NETCLRJit(string ComputerName) : base(ComputerName) { }
        public PerfRawData_NETFramework_NETCLRJit(IPAddress IPAddress) : base(IPAddress) { }
        public PerfRawData_NETFramework_NETCLRJit(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName) { }
        public PerfRawData_NETFramework_NETCLRJit(string Username, string Password, IPAddress IPAddress) : base(Username, Password, IPAddress) { }
        public IList<Win32_PerfRawData_NETFramework_NETCLRJit> SelectAll()
        {
            ManagementObjectCollection MObject = null;
            IList<Win32_PerfRawData_NETFramework_NETCLRJit> _Win32_PerfRawData_NETFramework_NETCLRJitCollection = new List<Win32_PerfRawData_NETFramework_NETCLRJit>();
            try
            {
                // If this query throws, the method returns the still-empty list at once, so an
                // empty result can mean either no instances or a failed query.
                MObject = GetObjectCollection("Win32_PerfRawData_NETFramework_NETCLRJit");
            }
            catch (Exception e) { Debug.WriteLine(e.Message); return _Win32_PerfRawData_NETFramework_NETCLRJitCollection; }
            int sys = 0;
            var models = MObject.GetEnumerator();
            for (int i = 0; i < MObject.Count; i++)
            {
                Win32_PerfRawData_NETFramework_NETCLRJit tmp = new Win32_PerfRawData_NETFramework_NETCLRJit();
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
                            // The name must match a public property of the model exactly; a WMI
                            // property with no counterpart leaves Model null and is skipped.
                            Model = typeof(Win32_PerfRawData_NETFramework_NETCLRJit).GetProperty(property.Name);
                        }
                        catch (Exception e) { Debug.WriteLine(e.Message); }
                        try
                        {
                            // Null WMI values are skipped, so the model property keeps its
                            // default; for an instance with three properties where one is null,
                            // only two are copied.
                            if (Model != null && property.Value != null)
                            {
                                Model.SetValue(tmp, property.Value, null);
                                PropertyInfo MyPath = typeof(Win32_PerfRawData_NETFramework_NETCLRJit).GetProperty("MyPath");
                                MyPath.SetValue(tmp, mo.Path.ToString(), null);
                            }
                        }
                        catch (Exception e) { Debug.WriteLine(e.Message); }
                    }
                }
                // The model is added even if nothing was copied onto it, giving one entry per
                // instance.
                _Win32_PerfRawData_NETFramework_NETCLRJitCollection.Add(tmp);

            }
            return _Win32_PerfRawData_NETFramework_NETCLRJitCollection;
        }
    }
}
