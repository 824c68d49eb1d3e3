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
    /// Controller for the Win32_MountPoint WMI class.
    /// </summary>
    public class MountPoint : WMIBase, IWDObject<Win32_MountPoint>
    {
        /// <summary>
        ///     Returns a newly instantiated EasyWMI.Controllers.root.CIMV2.MountPoint object. If this object is not actually used, no
        ///     connection information will be available.
        /// </summary>
        public MountPoint() { }

        /// <summary>
        ///     Returns a newly instantiated EasyWMI.Controllers.root.CIMV2.MountPoint object. If no username or password are given,
        ///     WMI will use the security context of the account being used to run the current program.
        /// </summary>
        /// <param name="ComputerName">
        ///     The computer name or IP address to use in the management scope connection path
        /// </param>
        public MountPoint(string ComputerName) : base(ComputerName) { }

        /// <summary>
        ///     Returns a newly instantiated EasyWMI.Controllers.root.CIMV2.MountPoint object. If no username or password are given,
        ///     WMI will use the security context of the account being used to run the current program.
        /// </summary>
        /// <param name="IPAddress">
        ///     The IP Address to use in the management scope connection path
        /// </param>
        public MountPoint(IPAddress IPAddress) : base(IPAddress) { }

        /// <summary>
        ///     Returns a newly instantiated EasyWMI.Controllers.root.CIMV2.MountPoint object. If no username or password are given,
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
        public MountPoint(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName) { }

        /// <summary>
        ///     Returns a newly instantiated EasyWMI.Controllers.root.CIMV2.MountPoint object. If no username or password are given,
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
        public MountPoint(string Username, string Password, IPAddress IPAddress) : base(Username, Password, IPAddress) { }

        /// <summary>
        /// Returns one record per mount point instance. Errors from the query are only logged, and
        /// an empty list is returned.
        /// </summary>
        public IList<Win32_MountPoint> SelectAll()
        {
            ManagementObjectCollection ObjectCollection = null;
            IList<Win32_MountPoint> Result =
                new List<Win32_MountPoint>();

            try
            {
                // The class name must match WMI exactly. A wrong name shows up only as an empty
                // list.
                ObjectCollection = GetObjectCollection("Win32_MountPoint");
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
            // One MoveNext per pass. The loop count assumes Count matches the enumerated items.
            for (var i = 0; i < ObjectCollection.Count; i++)
            {
                var ReturnObject = new Win32_MountPoint();
                CollectionObject.MoveNext();
                var obj = (ManagementObject)CollectionObject.Current;

                var propCol = obj.Properties;
                if (propCol != null)
                {
                    PropertyDataCollection.PropertyDataEnumerator propEnum = propCol.GetEnumerator();
                    // The property loop restarts for each instance and advances its own enumerator
                    // once per pass.
                    for (iTemp2 = 0; iTemp2 < propCol.Count; iTemp2++)
                    {
                        PropertyInfo ObjInfo = null;
                        PropertyData prop = null;
                        try
                        {
                            propEnum.MoveNext();
                            prop = propEnum.Current;
                            // The model must expose a public property with the same name as the
                            // WMI property for the value to be copied.
                            ObjInfo =
                                typeof(Win32_MountPoint).GetProperty(prop.Name);
                        }
                        catch (Exception ex)
                        {
                            Debug.WriteLine(ex.Message);
                        }

                        try
                        {
                            // Null values are not copied, and the default stays in place.
                            if ((ObjInfo != null) && prop.Value != null)
                            {
                                // An incompatible value type throws here. Only this property is
                                // skipped, after the error is logged.
                                ObjInfo.SetValue(ReturnObject, prop.Value, null);
                                PropertyInfo objInfo =
                                    typeof(Win32_MountPoint).GetProperty("MyPath");
                                // MyPath is written only when some property was set, and it is
                                // overwritten with the same path on later properties.
                                objInfo.SetValue(ReturnObject, obj.Path.ToString(), null);
                            }
                        }
                        catch (Exception ex)
                        {
                            Debug.WriteLine(ex.Message);
                        }
                    }
                }
                // Instances whose properties all failed still appear as default-filled records.
                Result.Add(ReturnObject);
            }
            return Result;
        }
    }
}
