/*
 * Reads every instance of the WMI class Win32_PerfRawData from a local or remote machine and
 * copies each one into a Win32_PerfRawData model. The constructors only pass the machine name or
 * address, and optional credentials, to WMIBase, which SelectAll then relies on through
 * GetObjectCollection. Each WMI property is matched by name to a model property through
 * reflection, and errors are written to debug output instead of being thrown.
 */
namespace EasyWMI.Controllers.root.CIMV2
{
    using EasyWMI;
    using EasyWMI.Interfaces;
    using EasyWMI.Models.root.CIMV2;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Management;
    using System.Net;
    using System.Reflection;

    public class PerfRawData : WMIBase, IWDObject<Win32_PerfRawData>
    {
        public PerfRawData()
        {
        }

        public PerfRawData(string ComputerName) : base(ComputerName)
        {
        }

        public PerfRawData(IPAddress IPAddress) : base(IPAddress)
        {
        }

        public PerfRawData(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName)
        {
        }

        public PerfRawData(string Username, string Password, IPAddress IPAddress) : base(Username, Password, IPAddress)
        {
        }

        public IList<Win32_PerfRawData> SelectAll()
        {
            ManagementObjectCollection objectCollection = null;
            IList<Win32_PerfRawData> list = new List<Win32_PerfRawData>();
            try
            {
                // If the query throws, the collection stays null and the caller gets an empty
                // list.
                objectCollection = base.GetObjectCollection("Win32_PerfRawData");
            }
            catch (Exception exception)
            {
                Debug.WriteLine(exception.Message);
            }
            if (objectCollection == null)
            {
                return list;
            }
            ManagementObjectCollection.ManagementObjectEnumerator enumerator = objectCollection.GetEnumerator();
            for (int i = 0; i < objectCollection.Count; i++)
            {
                Win32_PerfRawData item = new Win32_PerfRawData();
                enumerator.MoveNext();
                ManagementObject current = (ManagementObject) enumerator.Current;
                if (current.Properties != null)
                {
                    PropertyDataCollection.PropertyDataEnumerator enumerator2 = current.Properties.GetEnumerator();
                    for (int j = 0; j < current.Properties.Count; j++)
                    {
                        PropertyInfo property = null;
                        PropertyData data = null;
                        try
                        {
                            enumerator2.MoveNext();
                            data = enumerator2.Current;
                            // GetProperty returns null when the model has no property with this
                            // WMI name, so that value is skipped below.
                            property = typeof(Win32_PerfRawData).GetProperty(data.Name);
                        }
                        catch (Exception exception2)
                        {
                            Debug.WriteLine(exception2.Message);
                        }
                        try
                        {
                            // A null WMI value leaves the model property at its default, and a
                            // failing SetValue is logged and skips only this property.
                            if ((property != null) && (data.Value != null))
                            {
                                property.SetValue(item, data.Value, null);
                                PropertyInfo info2 = typeof(Win32_PerfRawData).GetProperty("MyPath");
                                // MyPath is set after each successful assignment, so it stays
                                // unset when no property was copied.
                                info2.SetValue(item, current.Path.ToString(), null);
                            }
                        }
                        catch (Exception exception3)
                        {
                            Debug.WriteLine(exception3.Message);
                        }
                    }
                }
                // The item is added even when none of its properties were set, giving one entry
                // per WMI object.
                list.Add(item);
            }
            return list;
        }
    }
}
