/*
 * Loads all instances of the WMI class Win32_PerfRawData_ESENT_Database as
 * Win32_PerfRawData_ESENT_Database models. The constructors choose the machine and credentials
 * through WMIBase. SelectAll fetches the collection from the base class and fills each model by
 * matching WMI property names to model property names through reflection. It also stores the
 * object path in MyPath. Any exception is sent to debug output and swallowed.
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
    public class PerfRawData_ESENT_Database : WMIBase, IWDObject<Win32_PerfRawData_ESENT_Database>
    {
        /// <summary>
        /// With no arguments WMIBase decides the target; the overloads forward a host name or
        /// IPAddress, with or without a username and password, to the matching base constructor.
        /// </summary>
        public PerfRawData_ESENT_Database()
        {
        }

        public PerfRawData_ESENT_Database(string ComputerName) : base(ComputerName)
        {
        }

        public PerfRawData_ESENT_Database(IPAddress IPAddress) : base(IPAddress)
        {
        }

        public PerfRawData_ESENT_Database(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName)
        {
        }

        public PerfRawData_ESENT_Database(string Username, string Password, IPAddress IPAddress) : base(Username, Password, IPAddress)
        {
        }

        public IList<Win32_PerfRawData_ESENT_Database> SelectAll()
        {
            ManagementObjectCollection query = null;
            IList<Win32_PerfRawData_ESENT_Database> objectlist = new List<Win32_PerfRawData_ESENT_Database>();

            // Exceptions from the query are swallowed after logging, so an error and an empty
            // result look alike to callers.
            try { query = this.GetObjectCollection("Win32_PerfRawData_ESENT_Database"); }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
            }

            // A null collection ends the call with an empty list instead of an exception.
            if (query == null)
            {
                return objectlist;
            }

            int i = 0;

            var queryenum = query.GetEnumerator();
            // The index only counts passes; the enumerator yields the objects, and skipping
            // MoveNext would reread the same Current.
            for (int j = 0; j < query.Count; j++)
            {
                Win32_PerfRawData_ESENT_Database win32_PerfRawData_ESENT_Database = new Win32_PerfRawData_ESENT_Database();
                queryenum.MoveNext();
                ManagementObject queryobj = (ManagementObject)queryenum.Current;

                PropertyDataCollection queryinstance = queryobj.Properties;

                if (queryinstance != null)
                {
                    var queryinstanceenum = queryinstance.GetEnumerator();
                    for (i = 0; i < queryinstance.Count; i++)
                    {
                        PropertyInfo p = null;
                        PropertyData instanceinstance = null;
                        try
                        {

                            queryinstanceenum.MoveNext();
                            instanceinstance = queryinstanceenum.Current;
                            // Lookup is by exact name; a WMI property absent from the model yields
                            // null and is ignored.
                            p = typeof(Win32_PerfRawData_ESENT_Database).GetProperty(instanceinstance.Name);
                        }
                        catch(Exception ex)
                        {
                            Debug.WriteLine(ex.Message);
                        }
                        try
                        {
                            // Null values are not copied, leaving model defaults. A type mismatch
                            // throws inside SetValue and is caught, so one bad property does not
                            // stop the rest.
                            if (p != null && instanceinstance.Value != null)
                            {
                                p.SetValue(win32_PerfRawData_ESENT_Database, instanceinstance.Value, null);

                                // The same path is assigned once per copied property, so an
                                // instance with zero matching non-null values keeps MyPath unset.
                                PropertyInfo myPath = typeof(Win32_PerfRawData_ESENT_Database).GetProperty("MyPath");
                                myPath.SetValue(win32_PerfRawData_ESENT_Database, queryobj.Path.ToString(), null);
                            }
                        }
                        catch (Exception ex)
                        {
                            Debug.WriteLine(ex.Message);
                        }
                    }
                }

                // Every returned instance produces one list entry, even a model whose properties
                // all stayed at their defaults.
                objectlist.Add(win32_PerfRawData_ESENT_Database);
            }

            return objectlist;
        }
    }
}
