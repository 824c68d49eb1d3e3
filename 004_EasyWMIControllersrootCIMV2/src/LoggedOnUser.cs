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
    /// Controller for the Win32_LoggedOnUser WMI class.
    /// </summary>
    public class LoggedOnUser : WMIBase, IWDObject<Win32_LoggedOnUser>
    {
        /// <summary>
        ///     Returns a newly instantiated EasyWMI.Controllers.root.CIMV2.LoggedOnUser object. If this object is not actually used,
        ///     no
        ///     connection information will be available.
        /// </summary>
        public LoggedOnUser() { }

        /// <summary>
        ///     Returns a newly instantiated EasyWMI.Controllers.root.CIMV2.LoggedOnUser object. If no username or password are given,
        ///     WMI will use the security context of the account being used to run the current program.
        /// </summary>
        /// <param name="ComputerName">
        ///     The computer name or IP address to use in the management scope connection path
        /// </param>
        public LoggedOnUser(string ComputerName) : base(ComputerName) { }

        /// <summary>
        ///     Returns a newly instantiated EasyWMI.Controllers.root.CIMV2.LoggedOnUser object. If no username or password are given,
        ///     WMI will use the security context of the account being used to run the current program.
        /// </summary>
        /// <param name="IPAddress">
        ///     The IP Address to use in the management scope connection path
        /// </param>
        public LoggedOnUser(IPAddress IPAddress) : base(IPAddress) { }

        /// <summary>
        ///     Returns a newly instantiated EasyWMI.Controllers.root.CIMV2.LoggedOnUser object. If no username or password are given,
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
        public LoggedOnUser(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName) { }

        /// <summary>
        ///     Returns a newly instantiated EasyWMI.Controllers.root.CIMV2.LoggedOnUser object. If no username or password are given,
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
        public LoggedOnUser(string Username, string Password, IPAddress IPAddress) : base(Username, Password, IPAddress) { }

        /// <summary>
        /// Returns one record per logged-on-user instance. A failed query gives an empty list, with
        /// the error only in debug output.
        /// </summary>
        public IList<Win32_LoggedOnUser> SelectAll()
        {
            ManagementObjectCollection ObjectCollection = null;
            IList<Win32_LoggedOnUser> Result =
                new List<Win32_LoggedOnUser>();

            try
            {
                // Any exception is caught below, and the collection stays null.
                ObjectCollection = GetObjectCollection("Win32_LoggedOnUser");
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
            // The loop relies on Count matching the enumerator, since MoveNext is called once per
            // pass and its result is not checked.
            for (var i = 0; i < ObjectCollection.Count; i++)
            {
                var ReturnObject = new Win32_LoggedOnUser();
                CollectionObject.MoveNext();
                var obj = (ManagementObject)CollectionObject.Current;

                var propCol = obj.Properties;
                if (propCol != null)
                {
                    PropertyDataCollection.PropertyDataEnumerator propEnum = propCol.GetEnumerator();
                    // The index is reset for each instance's property set.
                    for (iTemp2 = 0; iTemp2 < propCol.Count; iTemp2++)
                    {
                        PropertyInfo ObjInfo = null;
                        PropertyData prop = null;
                        try
                        {
                            propEnum.MoveNext();
                            prop = propEnum.Current;
                            // An exact name match with a public model property is required,
                            // otherwise the value is skipped.
                            ObjInfo =
                                typeof(Win32_LoggedOnUser).GetProperty(prop.Name);
                        }
                        catch (Exception ex)
                        {
                            Debug.WriteLine(ex.Message);
                        }

                        try
                        {
                            // Null WMI values leave the model's defaults untouched.
                            if ((ObjInfo != null) && prop.Value != null)
                            {
                                // Conversion problems between the WMI value and the model property
                                // type throw here. They are logged per property.
                                ObjInfo.SetValue(ReturnObject, prop.Value, null);
                                PropertyInfo objInfo =
                                    typeof(Win32_LoggedOnUser).GetProperty("MyPath");
                                // MyPath is assigned after each successful set. It remains unset
                                // if nothing was copied.
                                objInfo.SetValue(ReturnObject, obj.Path.ToString(), null);
                            }
                        }
                        catch (Exception ex)
                        {
                            Debug.WriteLine(ex.Message);
                        }
                    }
                }
                // The record is always added, even if it is empty.
                Result.Add(ReturnObject);
            }
            return Result;
        }
    }
}
