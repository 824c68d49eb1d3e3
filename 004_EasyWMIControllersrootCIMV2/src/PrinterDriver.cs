/*
 * Fetches all Win32_PrinterDriver objects through WMI and returns them as Win32_PrinterDriver
 * models. The work is in SelectAll, which gets the collection from the inherited
 * GetObjectCollection and builds one model per object. It fills each model by reflection, pairing
 * WMI property names with model property names. The constructors only pass connection settings on
 * to WMIBase.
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
    public class PrinterDriver : WMIBase, IWDObject<Win32_PrinterDriver>
    {
        public PrinterDriver() : base() { }
        public PrinterDriver(string ComputerName) : base(ComputerName) { }
        public PrinterDriver(IPAddress IPAddress) : base(IPAddress) { }
        public PrinterDriver(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName) { }
        public PrinterDriver(string Username, string Password, IPAddress IPAddress) : base(Username, Password, IPAddress) { }
        public IList<Win32_PrinterDriver> SelectAll()
        {
            ManagementObjectCollection MObject = null;
            IList<Win32_PrinterDriver> _Win32_PrinterDriverCollection = new List<Win32_PrinterDriver>();
            try
            {
                // An error thrown here is logged and ends the method with an empty list; no
                // exception from the query reaches the caller.
                MObject = GetObjectCollection("Win32_PrinterDriver");
            }
            catch (Exception e) { Debug.WriteLine(e.Message); return _Win32_PrinterDriverCollection; }
            int sys = 0;
            var models = MObject.GetEnumerator();
            // The loop condition reads MObject.Count on each pass; the objects themselves come
            // from the enumerator models, not from an index.
            for (int i = 0; i < MObject.Count; i++)
            {
                Win32_PrinterDriver tmp = new Win32_PrinterDriver();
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
                            // Type.GetProperty with only a name searches public properties
                            // case-sensitively, so a WMI name differing only in case finds nothing
                            // and is skipped.
                            Model = typeof(Win32_PrinterDriver).GetProperty(property.Name);
                        }
                        catch (Exception e) { Debug.WriteLine(e.Message); }
                        try
                        {
                            if (Model != null && property.Value != null)
                            {
                                Model.SetValue(tmp, property.Value, null);
                                PropertyInfo MyPath = typeof(Win32_PrinterDriver).GetProperty("MyPath");
                                MyPath.SetValue(tmp, mo.Path.ToString(), null);
                            }
                        }
                        catch (Exception e) { Debug.WriteLine(e.Message); }
                    }
                }
                // Objects whose properties are all null or all fail still produce a model, holding
                // only default values and no MyPath.
                _Win32_PrinterDriverCollection.Add(tmp);

            }
            return _Win32_PrinterDriverCollection;
        }
    }
}
