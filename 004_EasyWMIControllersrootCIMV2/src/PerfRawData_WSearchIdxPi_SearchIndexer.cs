/*
 * Collects every Win32_PerfRawData_WSearchIdxPi_SearchIndexer instance from WMI as a list of
 * models of the same name. SelectAll queries through the inherited GetObjectCollection. For each
 * returned object it creates a model, copies across every non-null WMI property whose name matches
 * a model property, and records the object's WMI path. Caught errors are written to Debug output
 * and do not stop the method.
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
    public class PerfRawData_WSearchIdxPi_SearchIndexer : WMIBase, IWDObject<Win32_PerfRawData_WSearchIdxPi_SearchIndexer>
    {
        public PerfRawData_WSearchIdxPi_SearchIndexer() : base() { }
        public PerfRawData_WSearchIdxPi_SearchIndexer(string ComputerName) : base(ComputerName) { }
        public PerfRawData_WSearchIdxPi_SearchIndexer(IPAddress IPAddress) : base(IPAddress) { }
        public PerfRawData_WSearchIdxPi_SearchIndexer(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName) { }
        public PerfRawData_WSearchIdxPi_SearchIndexer(string Username, string Password, IPAddress IPAddress) : base(Username, Password, IPAddress) { }
        public IList<Win32_PerfRawData_WSearchIdxPi_SearchIndexer> SelectAll()
        {
            ManagementObjectCollection MObject = null;
            IList<Win32_PerfRawData_WSearchIdxPi_SearchIndexer> _Win32_PerfRawData_WSearchIdxPi_SearchIndexerCollection = new List<Win32_PerfRawData_WSearchIdxPi_SearchIndexer>();
            try
            {
                MObject = GetObjectCollection("Win32_PerfRawData_WSearchIdxPi_SearchIndexer");
            }
            catch (Exception e) { Debug.WriteLine(e.Message); }
            // The catch above does not return, so this check handles both a thrown query error and
            // a null result, giving back an empty list in either case.
            if (MObject == null) return _Win32_PerfRawData_WSearchIdxPi_SearchIndexerCollection;
            int sys = 0;
            var models = MObject.GetEnumerator();
            for (int i = 0; i < MObject.Count; i++)
            {
                Win32_PerfRawData_WSearchIdxPi_SearchIndexer tmp = new Win32_PerfRawData_WSearchIdxPi_SearchIndexer();
                models.MoveNext();
                ManagementObject mo = (ManagementObject)models.Current;
                PropertyDataCollection collection = mo.Properties;
                if (collection != null)
                {
                    var x = collection.GetEnumerator();
                    // sys is reset and a fresh property enumerator x is taken for each object, so
                    // every object's properties are read from the first.
                    for (sys = 0; sys < collection.Count; sys++)
                    {
                        PropertyInfo Model = null;
                        PropertyData property = null;
                        try
                        {
                            // If reading the next property throws, property and Model stay null
                            // and the second try does nothing, because the && test stops at Model
                            // != null.
                            x.MoveNext();
                            property = x.Current;
                            Model = typeof(Win32_PerfRawData_WSearchIdxPi_SearchIndexer).GetProperty(property.Name);
                        }
                        catch (Exception e) { Debug.WriteLine(e.Message); }
                        try
                        {
                            if (Model != null && property.Value != null)
                            {
                                Model.SetValue(tmp, property.Value, null);
                                PropertyInfo MyPath = typeof(Win32_PerfRawData_WSearchIdxPi_SearchIndexer).GetProperty("MyPath");
                                // The path is written again after every copied property; with five
                                // copied values MyPath is set five times to the same string.
                                MyPath.SetValue(tmp, mo.Path.ToString(), null);
                            }
                        }
                        catch (Exception e) { Debug.WriteLine(e.Message); }
                    }
                }
                _Win32_PerfRawData_WSearchIdxPi_SearchIndexerCollection.Add(tmp);

            }
            return _Win32_PerfRawData_WSearchIdxPi_SearchIndexerCollection;
        }
    }
}
