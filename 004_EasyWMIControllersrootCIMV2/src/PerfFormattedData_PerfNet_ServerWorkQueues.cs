/*
 * Fetches all instances of one WMI performance class and turns each into a model object by copying
 * every WMI property onto the model property with the same name. The constructors only choose the
 * target and credentials handed to WMIBase. SelectAll then asks the base for the raw collection
 * and maps it through reflection. Failures are written to debug output and swallowed, so callers
 * get a possibly empty or partly filled list instead of an exception. Defining DEBUG keeps those
 * Debug.WriteLine calls, which are conditional on that symbol, compiled in.
 */
#define DEBUG

using EasyWMI.Exceptions;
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
    public class PerfFormattedData_PerfNet_ServerWorkQueues : WMIBase, IWDObject<Win32_PerfFormattedData_PerfNet_ServerWorkQueues>
    {
        /// <summary>
        /// Each constructor passes its arguments unchanged to the WMIBase constructor with the same
        /// parameter list.
        /// </summary>
        public PerfFormattedData_PerfNet_ServerWorkQueues() : base()
        {
        }

        public PerfFormattedData_PerfNet_ServerWorkQueues(string ComputerName)
            : base(ComputerName)
        {
        }

        public PerfFormattedData_PerfNet_ServerWorkQueues(IPAddress IPAddress)
            : base(IPAddress)
        {
        }

        public PerfFormattedData_PerfNet_ServerWorkQueues(string Username, string Password, string ComputerName)
            : base(Username, Password, ComputerName)
        {
        }

        public PerfFormattedData_PerfNet_ServerWorkQueues(string Username, string Password, IPAddress IPAddress)
            : base(Username, Password, IPAddress)
        {
        }

        public IList<Win32_PerfFormattedData_PerfNet_ServerWorkQueues> SelectAll()
        {
            ManagementObjectCollection ManagementObjects = null;
            IList<Win32_PerfFormattedData_PerfNet_ServerWorkQueues> Win32_PerfFormattedData_PerfNet_ServerWorkQueues = new List<Win32_PerfFormattedData_PerfNet_ServerWorkQueues>();

            try
            {
                ManagementObjects = this.GetObjectCollection("Win32_PerfFormattedData_PerfNet_ServerWorkQueues");
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
            }

            // A failed query leaves the collection null, and the caller gets an empty list instead
            // of an error.
            if (ManagementObjects == null)
            {
                return Win32_PerfFormattedData_PerfNet_ServerWorkQueues;
            }

            var objects = ManagementObjects.GetEnumerator();

            // The loop runs Count times and advances the enumerator once per pass, so a collection
            // with zero items gives an empty list.
            for (int i = 0; i < ManagementObjects.Count; i++)
            {
                Win32_PerfFormattedData_PerfNet_ServerWorkQueues NewWin32_PerfFormattedData_PerfNet_ServerWorkQueues = new Win32_PerfFormattedData_PerfNet_ServerWorkQueues();

                objects.MoveNext();
                ManagementObject current = (ManagementObject)objects.Current;

                var prop = current.Properties;

                if (prop != null)
                {
                    var p = prop.GetEnumerator();

                    for (int j = 0; j < prop.Count; j++)
                    {
                        PropertyInfo _property = null;
                        PropertyData _property_data = null;

                        try
                        {
                            p.MoveNext();

                            _property_data = p.Current;
                            // The lookup is by exact, case-sensitive public property name. A WMI
                            // property the model lacks gives null and is skipped below.
                            _property = typeof(Win32_PerfFormattedData_PerfNet_ServerWorkQueues).GetProperty(_property_data.Name);
                        }
                        catch (Exception ex)
                        {
                            Debug.WriteLine(ex.Message);
                        }

                        try
                        {
                            // Short-circuiting protects against a failed MoveNext, which leaves
                            // _property_data null. A null WMI value keeps the model's default.
                            if (_property != null && _property_data.Value != null)
                            {
                                // If the model property can't accept the value's runtime type,
                                // this throws. The catch logs it, and the loop goes on with the
                                // next property.
                                _property.SetValue(NewWin32_PerfFormattedData_PerfNet_ServerWorkQueues, _property_data.Value, null);

                                // MyPath gets the instance's WMI path, but only once a property
                                // has been copied. For example, with three WMI properties of which
                                // two match and are non-null, both are set and MyPath is written
                                // twice with the same path.
                                var myPathProp = typeof(Win32_PerfFormattedData_PerfNet_ServerWorkQueues).GetProperty("MyPath");
                                myPathProp.SetValue(NewWin32_PerfFormattedData_PerfNet_ServerWorkQueues, current.Path.ToString(), null);
                            }
                        }
                        catch (Exception ex)
                        {
                            Debug.WriteLine(ex.Message);
                        }
                    }
                }

                // The model is added even if nothing was copied, so the list holds one entry per
                // WMI instance.
                Win32_PerfFormattedData_PerfNet_ServerWorkQueues.Add(NewWin32_PerfFormattedData_PerfNet_ServerWorkQueues);
            }

            return Win32_PerfFormattedData_PerfNet_ServerWorkQueues;
        }        
    }
}
