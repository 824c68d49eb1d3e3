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
    /// Controller for the Win32_PerfFormattedData_TermService_TerminalServices WMI class.
    /// Connection details come from the WMIBase constructor overload that is chosen.
    /// </summary>
    public class PerfFormattedData_TermService_TerminalServices : WMIBase, IWDObject<Win32_PerfFormattedData_TermService_TerminalServices>
    {
        /// <summary>
        ///     Returns a newly instantiated
        ///     EasyWMI.Controllers.root.CIMV2.PerfFormattedData_TermService_TerminalServices object. If this object is not actually
        ///     used, no
        ///     connection information will be available.
        /// </summary>
        public PerfFormattedData_TermService_TerminalServices() { }

        /// <summary>
        ///     Returns a newly instantiated
        ///     EasyWMI.Controllers.root.CIMV2.PerfFormattedData_TermService_TerminalServices object. If no username or password are
        ///     given,
        ///     WMI will use the security context of the account being used to run the current program.
        /// </summary>
        /// <param name="ComputerName">
        ///     The computer name or IP address to use in the management scope connection path
        /// </param>
        public PerfFormattedData_TermService_TerminalServices(string ComputerName) : base(ComputerName) { }

        /// <summary>
        ///     Returns a newly instantiated
        ///     EasyWMI.Controllers.root.CIMV2.PerfFormattedData_TermService_TerminalServices object. If no username or password are
        ///     given,
        ///     WMI will use the security context of the account being used to run the current program.
        /// </summary>
        /// <param name="IPAddress">
        ///     The IP Address to use in the management scope connection path
        /// </param>
        public PerfFormattedData_TermService_TerminalServices(IPAddress IPAddress) : base(IPAddress) { }

        /// <summary>
        ///     Returns a newly instantiated
        ///     EasyWMI.Controllers.root.CIMV2.PerfFormattedData_TermService_TerminalServices object. If no username or password are
        ///     given,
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
        public PerfFormattedData_TermService_TerminalServices(string Username, string Password, string ComputerName) :
            base(Username, Password, ComputerName) { }

        /// <summary>
        ///     Returns a newly instantiated
        ///     EasyWMI.Controllers.root.CIMV2.PerfFormattedData_TermService_TerminalServices object. If no username or password are
        ///     given,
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
        public PerfFormattedData_TermService_TerminalServices(string Username, string Password, IPAddress IPAddress) :
            base(Username, Password, IPAddress) { }

        /// <summary>
        /// Returns one record per WMI instance. A failed query or a null collection yields an empty
        /// list rather than an exception, so callers cannot tell "no instances" from "query
        /// failed".
        /// </summary>
        public IList<Win32_PerfFormattedData_TermService_TerminalServices> SelectAll()
        {
            ManagementObjectCollection ObjectCollection = null;
            IList<Win32_PerfFormattedData_TermService_TerminalServices> Result =
                new List<Win32_PerfFormattedData_TermService_TerminalServices>();

            // Any exception from the query is only written to debug output. The method then falls
            // through to the null check below.
            try
            {
                ObjectCollection = GetObjectCollection("Win32_PerfFormattedData_TermService_TerminalServices");
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
            }

            if (ObjectCollection == null)
                return Result;

            // Shared counter for the property loop. It is reset at the start of each instance's
            // loop.
            var iTemp2 = 0;
            ManagementObjectCollection.ManagementObjectEnumerator CollectionObject =
                ObjectCollection.GetEnumerator();
            // The loop is driven by Count, and each pass advances the enumerator exactly once. The
            // index and the enumerator stay in step as long as MoveNext is called once per pass.
            for (var i = 0; i < ObjectCollection.Count; i++)
            {
                var ReturnObject = new Win32_PerfFormattedData_TermService_TerminalServices();
                // The return value of MoveNext is not checked, so this relies on Count matching
                // the number of items the enumerator yields.
                CollectionObject.MoveNext();
                var obj = (ManagementObject) CollectionObject.Current;

                var propCol = obj.Properties;
                if (propCol != null)
                {
                    PropertyDataCollection.PropertyDataEnumerator propEnum = propCol.GetEnumerator();
                    // The loop walks every WMI property by position. A record can end up with some
                    // properties filled and others left at their defaults.
                    for (iTemp2 = 0; iTemp2 < propCol.Count; iTemp2++)
                    {
                        PropertyInfo ObjInfo = null;
                        PropertyData prop = null;
                        try
                        {
                            propEnum.MoveNext();
                            prop = propEnum.Current;
                            // Lookup is by exact WMI property name. A WMI property with no
                            // same-named public property on the model gives null and is skipped.
                            ObjInfo =
                                typeof (Win32_PerfFormattedData_TermService_TerminalServices).GetProperty(
                                    prop.Name);
                        }
                        catch (Exception ex)
                        {
                            Debug.WriteLine(ex.Message);
                        }

                        try
                        {
                            // Null WMI values are skipped, so the model property keeps its
                            // default. The prop null check relies on the first try having
                            // succeeded whenever ObjInfo is non-null.
                            if ((ObjInfo != null) && prop.Value != null)
                            {
                                // SetValue needs the boxed WMI value to be assignable to the model
                                // property's type. A mismatch throws, is logged, and only that
                                // property is lost.
                                ObjInfo.SetValue(ReturnObject, prop.Value, null);
                                PropertyInfo objInfo =
                                    typeof (Win32_PerfFormattedData_TermService_TerminalServices).GetProperty(
                                        "MyPath");
                                // MyPath is rewritten with the same path after every property that
                                // is set. If no property has a non-null value, MyPath stays unset.
                                objInfo.SetValue(ReturnObject, obj.Path.ToString(), null);
                            }
                        }
                        catch (Exception ex)
                        {
                            Debug.WriteLine(ex.Message);
                        }
                    }
                }
                // Each record is added even if none of its properties could be set. The result
                // count therefore always equals the number of instances walked.
                Result.Add(ReturnObject);
            }
            return Result;
        }
    }
}
