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
    /// Controller for the Win32_NamedJobObject WMI class.
    /// </summary>
    public class NamedJobObject : WMIBase, IWDObject<Win32_NamedJobObject>
    {
        /// <summary>
        ///     Returns a newly instantiated EasyWMI.Controllers.root.CIMV2.NamedJobObject object. If this object is not actually used,
        ///     no
        ///     connection information will be available.
        /// </summary>
        public NamedJobObject() { }

        /// <summary>
        ///     Returns a newly instantiated EasyWMI.Controllers.root.CIMV2.NamedJobObject object. If no username or password are given,
        ///     WMI will use the security context of the account being used to run the current program.
        /// </summary>
        /// <param name="ComputerName">
        ///     The computer name or IP address to use in the management scope connection path
        /// </param>
        public NamedJobObject(string ComputerName) : base(ComputerName) { }

        /// <summary>
        ///     Returns a newly instantiated EasyWMI.Controllers.root.CIMV2.NamedJobObject object. If no username or password are given,
        ///     WMI will use the security context of the account being used to run the current program.
        /// </summary>
        /// <param name="IPAddress">
        ///     The IP Address to use in the management scope connection path
        /// </param>
        public NamedJobObject(IPAddress IPAddress) : base(IPAddress) { }

        /// <summary>
        ///     Returns a newly instantiated EasyWMI.Controllers.root.CIMV2.NamedJobObject object. If no username or password are given,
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
        public NamedJobObject(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName) { }

        /// <summary>
        ///     Returns a newly instantiated EasyWMI.Controllers.root.CIMV2.NamedJobObject object. If no username or password are given,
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
        public NamedJobObject(string Username, string Password, IPAddress IPAddress) : base(Username, Password, IPAddress) { }

        /// <summary>
        /// Returns one record per instance. Query failures are swallowed and give an empty list,
        /// never an exception.
        /// </summary>
        public IList<Win32_NamedJobObject> SelectAll()
        {
            ManagementObjectCollection ObjectCollection = null;
            IList<Win32_NamedJobObject> Result =
                new List<Win32_NamedJobObject>();

            try
            {
                // Any exception here is logged, and the null check below turns it into an empty
                // result.
                ObjectCollection = GetObjectCollection("Win32_NamedJobObject");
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
            // The loop count comes from Count, with one MoveNext per pass. The two must agree for
            // each pass to see a distinct item.
            for (var i = 0; i < ObjectCollection.Count; i++)
            {
                var ReturnObject = new Win32_NamedJobObject();
                CollectionObject.MoveNext();
                var obj = (ManagementObject)CollectionObject.Current;

                var propCol = obj.Properties;
                if (propCol != null)
                {
                    PropertyDataCollection.PropertyDataEnumerator propEnum = propCol.GetEnumerator();
                    // The property index restarts at zero for each instance.
                    for (iTemp2 = 0; iTemp2 < propCol.Count; iTemp2++)
                    {
                        PropertyInfo ObjInfo = null;
                        PropertyData prop = null;
                        try
                        {
                            propEnum.MoveNext();
                            prop = propEnum.Current;
                            // A WMI property without a matching public model property returns null
                            // and is ignored.
                            ObjInfo =
                                typeof(Win32_NamedJobObject).GetProperty(prop.Name);
                        }
                        catch (Exception ex)
                        {
                            Debug.WriteLine(ex.Message);
                        }

                        try
                        {
                            // Null values are skipped, so those model properties keep their
                            // defaults.
                            if ((ObjInfo != null) && prop.Value != null)
                            {
                                // If the WMI value type is not assignable to the model property,
                                // this throws. The error is logged and the loop moves on.
                                ObjInfo.SetValue(ReturnObject, prop.Value, null);
                                PropertyInfo objInfo =
                                    typeof(Win32_NamedJobObject).GetProperty("MyPath");
                                // The object path is stored in MyPath only after a property was
                                // actually set.
                                objInfo.SetValue(ReturnObject, obj.Path.ToString(), null);
                            }
                        }
                        catch (Exception ex)
                        {
                            Debug.WriteLine(ex.Message);
                        }
                    }
                }
                // The record is added whether or not any property was filled.
                Result.Add(ReturnObject);
            }
            return Result;
        }
    }
}
