using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Management;
using System.Net;
using System.Reflection;
using EasyWMI.Controllers;
using EasyWMI.Interfaces;
using EasyWMI.Models.root.CIMV2;

namespace EasyWMI.Controllers.root.CIMV2
{
    /// <summary>
    /// Controller for the Win32_CacheMemory WMI class.
    /// </summary>
    public class CacheMemory : WMIBase, IWDObject<Win32_CacheMemory>
    {
        /// <summary>
        ///     Returns a newly instantiated EasyWMI.Controllers.root.CIMV2.CacheMemory object. If this object is not actually used, no
        ///     connection information will be available.
        /// </summary>
        public CacheMemory() { }

        /// <summary>
        ///     Returns a newly instantiated EasyWMI.Controllers.root.CIMV2.CacheMemory object. If no username or password are given,
        ///     WMI will use the security context of the account being used to run the current program.
        /// </summary>
        /// <param name="ComputerName">
        ///     The computer name or IP address to use in the management scope connection path
        /// </param>
        public CacheMemory(string ComputerName) : base(ComputerName) { }

        /// <summary>
        ///     Returns a newly instantiated EasyWMI.Controllers.root.CIMV2.CacheMemory object. If no username or password are given,
        ///     WMI will use the security context of the account being used to run the current program.
        /// </summary>
        /// <param name="IPAddress">
        ///     The IP Address to use in the management scope connection path
        /// </param>
        public CacheMemory(IPAddress IPAddress) : base(IPAddress) { }

        /// <summary>
        ///     Returns a newly instantiated EasyWMI.Controllers.root.CIMV2.CacheMemory object. If no username or password are given,
        ///     WMI will use the security context of the account being used to run the current program.
        /// </summary>
        /// <param name="Username">
        ///     The username to use when connecting
        /// </param>
        /// <param name="Password">
        ///     The password to use when connecting
        /// </param>
        /// <param name="ComputerName">
        ///     The computer name or IP address to use in the management scope connection path
        /// </param>
        public CacheMemory(string Username, string Password, string ComputerName) :
            base(Username, Password, ComputerName) { }

        /// <summary>
        ///     Returns a newly instantiated EasyWMI.Controllers.root.CIMV2.CacheMemory object. If no username or password are given,
        ///     WMI will use the security context of the account being used to run the current program.
        /// </summary>
        /// <param name="Username">
        ///     The username to use when connecting
        /// </param>
        /// <param name="Password">
        ///     The password to use when connecting
        /// </param>
        /// <param name="IPAddress">
        ///     The computer name or IP address to use in the management scope connection path
        /// </param>
        public CacheMemory(string Username, string Password, IPAddress IPAddress) :
            base(Username, Password, IPAddress) { }

        /// <summary>
        /// Returns one record per cache memory instance. A failed or null query gives an empty
        /// list, and errors go only to debug output.
        /// </summary>
        public IList<Win32_CacheMemory> SelectAll()
        {
            ManagementObjectCollection ObjectCollection = null;
            IList<Win32_CacheMemory> Result =
                new List<Win32_CacheMemory>();

            try
            {
                // A wrong class name or a connection failure only shows up as an empty list.
                ObjectCollection = GetObjectCollection("Win32_CacheMemory");
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
            }

            if (ObjectCollection == null)
                return Result;

            var iTemp2 = 0;
            ManagementObjectCollection.ManagementObjectEnumerator CollectionObject =
                ObjectCollection.GetEnumerator();
            // One MoveNext per pass. This assumes Count equals the number of enumerated instances.
            for (var i = 0; i < ObjectCollection.Count; i++)
            {
                var ReturnObject = new Win32_CacheMemory();
                CollectionObject.MoveNext();
                var obj = (ManagementObject) CollectionObject.Current;

                var propCol = obj.Properties;
                if (propCol != null)
                {
                    PropertyDataCollection.PropertyDataEnumerator propEnum = propCol.GetEnumerator();
                    // The property index restarts for each instance.
                    for (iTemp2 = 0; iTemp2 < propCol.Count; iTemp2++)
                    {
                        PropertyInfo ObjInfo = null;
                        PropertyData prop = null;
                        try
                        {
                            propEnum.MoveNext();
                            prop = propEnum.Current;
                            // Lookup is by exact property name. Names the model lacks give null
                            // and are ignored.
                            ObjInfo =
                                typeof (Win32_CacheMemory).GetProperty(prop.Name);
                        }
                        catch (Exception ex)
                        {
                            Debug.WriteLine(ex.Message);
                        }

                        try
                        {
                            // Null values are skipped, so the defaults remain.
                            if ((ObjInfo != null) && prop.Value != null)
                            {
                                // An unassignable value type throws here. It is logged, and only
                                // this property is lost.
                                ObjInfo.SetValue(ReturnObject, prop.Value, null);
                                PropertyInfo objInfo =
                                    typeof (Win32_CacheMemory).GetProperty("MyPath");
                                // The path is stored only after at least one property was set.
                                objInfo.SetValue(ReturnObject, obj.Path.ToString(), null);
                            }
                        }
                        catch (Exception ex)
                        {
                            Debug.WriteLine(ex.Message);
                        }
                    }
                }
                // Each instance yields a record, whether or not anything was filled.
                Result.Add(ReturnObject);
            }
            return Result;
        }
    }
}
