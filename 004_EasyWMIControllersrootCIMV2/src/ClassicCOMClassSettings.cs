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
    /// Controller for the Win32_ClassicCOMClassSettings WMI class.
    /// </summary>
    public class ClassicCOMClassSettings : WMIBase, IWDObject<Win32_ClassicCOMClassSettings>
    {
        /// <summary>
        ///     Returns a newly instantiated
        ///     EasyWMI.Controllers.root.CIMV2.ClassicCOMClassSettings object. If this object is not actually used, no
        ///     connection information will be available.
        /// </summary>
        public ClassicCOMClassSettings() { }

        /// <summary>
        ///     Returns a newly instantiated
        ///     EasyWMI.Controllers.root.CIMV2.ClassicCOMClassSettings object. If no username or password are given,
        ///     WMI will use the security context of the account being used to run the current program.
        /// </summary>
        /// <param name="ComputerName">
        ///     The computer name or IP address to use in the management scope connection path
        /// </param>
        public ClassicCOMClassSettings(string ComputerName) : base(ComputerName) { }

        /// <summary>
        ///     Returns a newly instantiated
        ///     EasyWMI.Controllers.root.CIMV2.ClassicCOMClassSettings object. If no username or password are given,
        ///     WMI will use the security context of the account being used to run the current program.
        /// </summary>
        /// <param name="IPAddress">
        ///     The IP Address to use in the management scope connection path
        /// </param>
        public ClassicCOMClassSettings(IPAddress IPAddress) : base(IPAddress) { }

        /// <summary>
        ///     Returns a newly instantiated
        ///     EasyWMI.Controllers.root.CIMV2.ClassicCOMClassSettings object. If no username or password are given,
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
        public ClassicCOMClassSettings(string Username, string Password, string ComputerName) :
            base(Username, Password, ComputerName) { }

        /// <summary>
        ///     Returns a newly instantiated
        ///     EasyWMI.Controllers.root.CIMV2.ClassicCOMClassSettings object. If no username or password are given,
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
        public ClassicCOMClassSettings(string Username, string Password, IPAddress IPAddress) :
            base(Username, Password, IPAddress) { }

        /// <summary>
        /// Returns one record per instance. Query errors are logged and give an empty list instead
        /// of propagating.
        /// </summary>
        public IList<Win32_ClassicCOMClassSettings> SelectAll()
        {
            ManagementObjectCollection ObjectCollection = null;
            IList<Win32_ClassicCOMClassSettings> Result =
                new List<Win32_ClassicCOMClassSettings>();

            try
            {
                // An exception here leaves ObjectCollection null, which the following check turns
                // into an empty result.
                ObjectCollection = GetObjectCollection("Win32_ClassicCOMClassSettings");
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
            // Count drives the loop, and each pass advances the enumerator exactly once. The two
            // must stay in step.
            for (var i = 0; i < ObjectCollection.Count; i++)
            {
                var ReturnObject = new Win32_ClassicCOMClassSettings();
                CollectionObject.MoveNext();
                var obj = (ManagementObject) CollectionObject.Current;

                var propCol = obj.Properties;
                if (propCol != null)
                {
                    PropertyDataCollection.PropertyDataEnumerator propEnum = propCol.GetEnumerator();
                    // The property loop runs once per WMI property of this instance.
                    for (iTemp2 = 0; iTemp2 < propCol.Count; iTemp2++)
                    {
                        PropertyInfo ObjInfo = null;
                        PropertyData prop = null;
                        try
                        {
                            propEnum.MoveNext();
                            prop = propEnum.Current;
                            // Properties with no same-named public member on the model yield null
                            // and are skipped.
                            ObjInfo =
                                typeof (Win32_ClassicCOMClassSettings).GetProperty(prop.Name);
                        }
                        catch (Exception ex)
                        {
                            Debug.WriteLine(ex.Message);
                        }

                        try
                        {
                            // The prop check is reached only when ObjInfo was found, which means
                            // prop was assigned in the try above.
                            if ((ObjInfo != null) && prop.Value != null)
                            {
                                // SetValue throws when the value type does not fit the model
                                // property. The catch below keeps the other properties going.
                                ObjInfo.SetValue(ReturnObject, prop.Value, null);
                                PropertyInfo objInfo =
                                    typeof (Win32_ClassicCOMClassSettings).GetProperty("MyPath");
                                // MyPath records the instance path. It is rewritten on each
                                // successful property set.
                                objInfo.SetValue(ReturnObject, obj.Path.ToString(), null);
                            }
                        }
                        catch (Exception ex)
                        {
                            Debug.WriteLine(ex.Message);
                        }
                    }
                }
                // The record is added even when no property could be mapped.
                Result.Add(ReturnObject);
            }
            return Result;
        }
    }
}
