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
    /// <summary>
    /// Returns Win32_MemoryDeviceArray WMI Class from [root/CIMV2]
    /// </summary>
    public class MemoryDeviceArray : WMIBase, IWDObject<Win32_MemoryDeviceArray>
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public MemoryDeviceArray() : base() { }

        ///<summary>
        /// Constructor taking ComputerName as a string.
        /// Pass "LocalHost" as parameter to connect to local host.
        /// </summary>
        ///<param name="ComputerName"> 
        /// Provide "LocalHost" or any computer in LAN as a string.
        /// </param>
        public MemoryDeviceArray(string ComputerName) : base(ComputerName) { }

        ///<summary>
        /// Constructor taking ComputerName as an IPAddress Object.
        /// </summary>
        ///<param name="IPAddress"> 
        /// Pass IPAddress Object that holds ip address
        /// </param>
        public MemoryDeviceArray(IPAddress IPAddress) : base(IPAddress) { }

        ///<summary>
        /// Constructor taking ComputerName as a string,
        /// Username and Password for remote connections.
        /// Pass "LocalHost" as parameter to connect to local host.
        /// </summary>
        ///<param name="Username"> 
        /// Username for remote connection.
        /// If you are connecting to local host, you can pass null to this parameter.
        /// </param>
        ///<param name="Password"> 
        /// Password for remote connection.
        /// If you are connecting to local host, you can pass null to this parameter.
        /// </param>
        ///<param name="ComputerName"> 
        /// Provide "LocalHost" or any computer in LAN as a string.
        /// </param>
        public MemoryDeviceArray(string Username, string Password, string ComputerName) :
            base(Username, Password, ComputerName)
        { }

        ///<summary>
        /// Constructor taking ComputerName as an IPAddress Object.
        /// Username and Password for remote connections.
        /// Pass "LocalHost" as parameter to connect to local host.
        /// </summary>
        ///<param name="Username"> 
        /// Username for remote connection.
        /// If you are connecting to local host, you can pass null to this parameter.
        /// </param>
        ///<param name="Password"> 
        /// Password for remote connection.
        /// If you are connecting to local host, you can pass null to this parameter.
        /// </param>
        ///<param name="IPAddress"> 
        /// Pass IPAddress Object that holds ip address
        /// </param>
        public MemoryDeviceArray(string Username, string Password, IPAddress IPAddress) :
            base(Username, Password, IPAddress)
        { }

        /// <summary>
        /// Returns list of Win32_MemoryDeviceArray WMI Class from [root/CIMV2]
        /// You can access these values via Win32_MemoryDeviceArray class.
        /// </summary>
        public IList<Win32_MemoryDeviceArray> SelectAll()
        {
            // Stays null when the query throws, so the null check below also covers a failed
            // connection or query.
            ManagementObjectCollection Objects = null;
            IList<Win32_MemoryDeviceArray> ReturnList = new List<Win32_MemoryDeviceArray>();
            try
            {
                Objects = base.GetObjectCollection("Win32_MemoryDeviceArray");
            }
            catch (Exception ex)
            {
                // Failures are only written to the debug output, so a caller cannot tell an empty
                // result from an error.
                Debug.WriteLine(ex.Message);
            }
            if (Objects == null)
            {
                // Callers always get a list, never null; on failure or no result it is empty.
                return ReturnList;
            }
            int Property = 0;
            // The collection is walked with one enumerator in step with the count, so each
            // MoveNext must run exactly once per pass.
            ManagementObjectCollection.ManagementObjectEnumerator Enumerator = Objects.GetEnumerator();
            // One record is added per returned object, even if none of its properties could be
            // copied.
            for (int i = 0; i < Objects.Count; i++)
            {
                Win32_MemoryDeviceArray Object = new Win32_MemoryDeviceArray();
                Enumerator.MoveNext();
                ManagementObject CurrentObject = (ManagementObject)Enumerator.Current;
                PropertyDataCollection properties = CurrentObject.Properties;

                if (properties != null)
                {
                    var PropEnumerator = properties.GetEnumerator();

                    // Properties are matched by name, so a WMI property with no same-named
                    // property on the model is skipped.
                    for (Property = 0; Property < properties.Count; Property++)
                    {
                        PropertyInfo Myprop = null;
                        PropertyData PropItem = null;

                        try
                        {
                            PropEnumerator.MoveNext();
                            PropItem = PropEnumerator.Current;
                            // GetProperty returns null for an unknown name, which the next block
                            // treats as "skip this property".
                            Myprop = typeof(Win32_MemoryDeviceArray).GetProperty(PropItem.Name);
                        }
                        catch (Exception ex)
                        {
                            Debug.WriteLine(ex.Message);
                        }

                        try
                        {
                            // A null WMI value leaves the model property at its default instead of
                            // overwriting it.
                            if (Myprop != null && PropItem.Value != null)
                            {
                                // The raw WMI value is assigned as is; if its type does not match
                                // the model property, SetValue throws and only this property is
                                // lost.
                                Myprop.SetValue(Object, PropItem.Value, null);
                                Myprop = typeof(Win32_MemoryDeviceArray).GetProperty("MyPath");
                                // The object path is set again for every copied property; it is
                                // only set when at least one property was copied.
                                Myprop.SetValue(Object, CurrentObject.Path.ToString(), null);
                            }
                        }
                        catch (Exception ex)
                        {
                            // One failed property does not stop the remaining properties or
                            // objects from being read.
                            Debug.WriteLine(ex.Message);
                        }
                    }
                }
                ReturnList.Add(Object);
            }
            return ReturnList;
        }

    }
}
