/*
 * Turns the Win32_ProgramGroupContents instances reported by WMI into Win32_ProgramGroupContents
 * models. SelectAll runs the query via the inherited GetObjectCollection and stops early with an
 * empty list if no collection came back. Otherwise it copies each matching, non-null WMI property
 * onto a new model and stamps the model with the object's WMI path. Caught problems are logged
 * through Debug.WriteLine rather than thrown.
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
    public class ProgramGroupContents : WMIBase, IWDObject<Win32_ProgramGroupContents>
    {
        public ProgramGroupContents() : base() { }
        public ProgramGroupContents(string ComputerName) : base(ComputerName) { }
        public ProgramGroupContents(IPAddress IPAddress) : base(IPAddress) { }
        public ProgramGroupContents(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName) { }
        public ProgramGroupContents(string Username, string Password, IPAddress IPAddress) : base(Username, Password, IPAddress) { }
        public IList<Win32_ProgramGroupContents> SelectAll()
        {
            ManagementObjectCollection MObject = null;
            IList<Win32_ProgramGroupContents> _Win32_ProgramGroupContentsCollection = new List<Win32_ProgramGroupContents>();
            try
            {
                MObject = GetObjectCollection("Win32_ProgramGroupContents");
            }
            catch (Exception e) { Debug.WriteLine(e.Message); }
            // Reached with MObject null whether the query threw or returned null, since the catch
            // above logs without returning.
            if (MObject == null) return _Win32_ProgramGroupContentsCollection;
            int sys = 0;
            var models = MObject.GetEnumerator();
            for (int i = 0; i < MObject.Count; i++)
            {
                Win32_ProgramGroupContents tmp = new Win32_ProgramGroupContents();
                models.MoveNext();
                ManagementObject mo = (ManagementObject)models.Current;
                PropertyDataCollection collection = mo.Properties;
                if (collection != null)
                {
                    var x = collection.GetEnumerator();
                    // For an object with four WMI properties this loop runs four times, each pass
                    // moving x one property forward.
                    for (sys = 0; sys < collection.Count; sys++)
                    {
                        PropertyInfo Model = null;
                        PropertyData property = null;
                        try
                        {
                            x.MoveNext();
                            property = x.Current;
                            Model = typeof(Win32_ProgramGroupContents).GetProperty(property.Name);
                        }
                        catch (Exception e) { Debug.WriteLine(e.Message); }
                        try
                        {
                            if (Model != null && property.Value != null)
                            {
                                // SetValue receives the raw WMI value without conversion, so the
                                // model property's type must accept that value's runtime type, or
                                // the assignment is logged and skipped.
                                Model.SetValue(tmp, property.Value, null);
                                PropertyInfo MyPath = typeof(Win32_ProgramGroupContents).GetProperty("MyPath");
                                MyPath.SetValue(tmp, mo.Path.ToString(), null);
                            }
                        }
                        catch (Exception e) { Debug.WriteLine(e.Message); }
                    }
                }
                // The result keeps the order in which the enumerator returned the objects.
                _Win32_ProgramGroupContentsCollection.Add(tmp);

            }
            return _Win32_ProgramGroupContentsCollection;
        }
    }
}
