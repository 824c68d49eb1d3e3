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
    /// Controller for the Win32_PerfFormattedData_PerfOS_Objects WMI class. It uses the same
    /// reflection mapping as the other controllers.
    /// </summary>
    public class PerfFormattedData_PerfOS_Objects : WMIBase, IWDObject<Win32_PerfFormattedData_PerfOS_Objects>
    {
        /// <summary>
        ///     Returns a newly instantiated
        ///     EasyWMI.Controllers.root.CIMV2.PerfFormattedData_PerfOS_Objects object. If this object is not actually used, no
        ///     connection information will be available.
        /// </summary>
        public PerfFormattedData_PerfOS_Objects() { }

        /// <summary>
        ///     Returns a newly instantiated
        ///     EasyWMI.Controllers.root.CIMV2.PerfFormattedData_PerfOS_Objects object. If no username or password are given,
        ///     WMI will use the security context of the account being used to run the current program.
        /// </summary>
        /// <param name="ComputerName">
        ///     The computer name or IP address to use in the management scope connection path
        /// </param>
        public PerfFormattedData_PerfOS_Objects(string ComputerName) : base(ComputerName) { }

        /// <summary>
        ///     Returns a newly instantiated
        ///     EasyWMI.Controllers.root.CIMV2.PerfFormattedData_PerfOS_Objects object. If no username or password are given,
        ///     WMI will use the security context of the account being used to run the current program.
        /// </summary>
        /// <param name="IPAddress">
        ///     The IP Address to use in the management scope connection path
        /// </param>
        public PerfFormattedData_PerfOS_Objects(IPAddress IPAddress) : base(IPAddress) { }

        /// <summary>
        ///     Returns a newly instantiated
        ///     EasyWMI.Controllers.root.CIMV2.PerfFormattedData_PerfOS_Objects object. If no username or password are given,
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
        public PerfFormattedData_PerfOS_Objects(string Username, string Password, string ComputerName) :
            base(Username, Password, ComputerName) { }

        /// <summary>
        ///     Returns a newly instantiated
        ///     EasyWMI.Controllers.root.CIMV2.PerfFormattedData_PerfOS_Objects object. If no username or password are given,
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
        public PerfFormattedData_PerfOS_Objects(string Username, string Password, IPAddress IPAddress) :
            base(Username, Password, IPAddress) { }

        /// <summary>
        /// Returns one record per instance. A failed or null query returns an empty list, and
        /// errors are only sent to debug output.
        /// </summary>
        public IList<Win32_PerfFormattedData_PerfOS_Objects> SelectAll()
        {
            ManagementObjectCollection ObjectCollection = null;
            IList<Win32_PerfFormattedData_PerfOS_Objects> Result =
                new List<Win32_PerfFormattedData_PerfOS_Objects>();

            try
            {
                // The class name string must match the WMI class exactly. A wrong name surfaces
                // only as an empty result.
                ObjectCollection = GetObjectCollection("Win32_PerfFormattedData_PerfOS_Objects");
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
            // Each pass calls MoveNext once, so the loop relies on Count equalling the number of
            // enumerated items.
            for (var i = 0; i < ObjectCollection.Count; i++)
            {
                var ReturnObject = new Win32_PerfFormattedData_PerfOS_Objects();
                CollectionObject.MoveNext();
                var obj = (ManagementObject) CollectionObject.Current;

                var propCol = obj.Properties;
                if (propCol != null)
                {
                    PropertyDataCollection.PropertyDataEnumerator propEnum = propCol.GetEnumerator();
                    // The property index resets for each instance, and each pass advances the
                    // property enumerator once.
                    for (iTemp2 = 0; iTemp2 < propCol.Count; iTemp2++)
                    {
                        PropertyInfo ObjInfo = null;
                        PropertyData prop = null;
                        try
                        {
                            propEnum.MoveNext();
                            prop = propEnum.Current;
                            // Only WMI properties with an identically named public model property
                            // are copied. Others yield null and are skipped.
                            ObjInfo =
                                typeof (Win32_PerfFormattedData_PerfOS_Objects).GetProperty(prop.Name);
                        }
                        catch (Exception ex)
                        {
                            Debug.WriteLine(ex.Message);
                        }

                        try
                        {
                            // Null WMI values leave the model property at its default.
                            if ((ObjInfo != null) && prop.Value != null)
                            {
                                // A type mismatch between the WMI value and the model property
                                // throws here. It is logged, and only that property is skipped.
                                ObjInfo.SetValue(ReturnObject, prop.Value, null);
                                PropertyInfo objInfo =
                                    typeof (Win32_PerfFormattedData_PerfOS_Objects).GetProperty("MyPath");
                                // MyPath is set only once at least one property was copied.
                                // Repeating it per property gives the same value each time.
                                objInfo.SetValue(ReturnObject, obj.Path.ToString(), null);
                            }
                        }
                        catch (Exception ex)
                        {
                            Debug.WriteLine(ex.Message);
                        }
                    }
                }
                // Records are added even when empty, so the list length matches the instance
                // count.
                Result.Add(ReturnObject);
            }
            return Result;
        }
    }
}
