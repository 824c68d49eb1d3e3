/*
 * Collects all instances of one WMI networking counter class and maps them onto model objects
 * through reflection. Constructors forward a machine name or IP address, with or without a user
 * name and password, to WMIBase, which SelectAll then uses to fetch the collection. Each
 * management object becomes a new model whose public properties are filled wherever a WMI property
 * has the same name and a non-null value, and its MyPath gets the object's path. Exceptions are
 * caught and written to debug output at each stage, so a failure shrinks or empties the result
 * instead of stopping the caller.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Management;
using System.Net;
using System.Reflection;
using EasyWMI.Interfaces;
using EasyWMI.Models.root.CIMV2;

namespace EasyWMI.Controllers.root.CIMV2
{
	/// <summary>
	/// Reflection below targets this model type, so a renamed model property silently stops
	/// receiving its WMI value.
	/// </summary>
	public class PerfRawData_NETCLRNetworking_NETCLRNetworking: WMIBase, IWDObject<Win32_PerfRawData_NETCLRNetworking_NETCLRNetworking>
	{
		#region Constructors

		public PerfRawData_NETCLRNetworking_NETCLRNetworking() { }
		public PerfRawData_NETCLRNetworking_NETCLRNetworking(string ComputerName) : base(ComputerName) { }
		public PerfRawData_NETCLRNetworking_NETCLRNetworking(IPAddress IPAddress) : base(IPAddress) { }
		public PerfRawData_NETCLRNetworking_NETCLRNetworking(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName) { }
		public PerfRawData_NETCLRNetworking_NETCLRNetworking(string Username, string Password, IPAddress IPAddress) : base(Username, Password, IPAddress) { }

		#endregion

        #region WMI Methods

        /// <summary>
        /// Select all Win32_PerfRawData_NETCLRNetworking_NETCLRNetworking from session IP.
        /// </summary>
        public IList<Win32_PerfRawData_NETCLRNetworking_NETCLRNetworking> SelectAll()
        {
            ManagementObjectCollection objcol = null;
            // Returned as is when the query fails, so callers always receive a list and can test
            // Count instead of null.
            IList<Win32_PerfRawData_NETCLRNetworking_NETCLRNetworking> templist = new List<Win32_PerfRawData_NETCLRNetworking_NETCLRNetworking>();

            try
            {
                objcol = GetObjectCollection("Win32_PerfRawData_NETCLRNetworking_NETCLRNetworking");
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
            }

            // Reached when GetObjectCollection threw or returned nothing; the caller sees an empty
            // list.
            if (objcol == null)
                return templist;

            int iPosObject = 0;
            ManagementObjectCollection.ManagementObjectEnumerator ObjCollObjEnum = objcol.GetEnumerator();
            // The count drives the loop, so 4 management objects produce exactly 4 models in
            // enumeration order.
            for (int i = 0; i < objcol.Count; ++i)
            {
                Win32_PerfRawData_NETCLRNetworking_NETCLRNetworking templocal = new Win32_PerfRawData_NETCLRNetworking_NETCLRNetworking();

                // The enumerator must be advanced before Current is read on every pass, or the
                // first read fails.
                ObjCollObjEnum.MoveNext();
                ManagementObject classObj = (ManagementObject)ObjCollObjEnum.Current;
                PropertyDataCollection propsWMI = classObj.Properties;
                if (propsWMI != null)
                {
                    var Enum = propsWMI.GetEnumerator();
                    for (iPosObject = 0; iPosObject < propsWMI.Count; iPosObject++)
                    {
                        PropertyInfo pi = null;
                        PropertyData pd = null;

                        try
                        {
                            Enum.MoveNext();
                            pd = Enum.Current;
                            // Only public properties with an exact, case-sensitive name match are
                            // found; unmatched names give null.
                            pi = typeof(Win32_PerfRawData_NETCLRNetworking_NETCLRNetworking).GetProperty(pd.Name);
                        }
                        catch (Exception exp)
                        {
                            Debug.WriteLine(exp.Message);
                        }

                        try
                        {
                            // A null WMI value or a missing model property leaves that model
                            // property at its default instead of throwing.
                            if (pi != null && pd.Value != null)
                            {
                                // A type mismatch throws here and is caught below, losing only
                                // this one property.
                                pi.SetValue(templocal, pd.Value, null);

                                var pip = typeof(Win32_PerfRawData_NETCLRNetworking_NETCLRNetworking).GetProperty("MyPath");
                                // The same path string is written again after every successful
                                // property, so MyPath stays empty on a model that received no
                                // values.
                                pip.SetValue(templocal, classObj.Path.ToString(), null);
                            }
                        }
                        catch (Exception exp)
                        {
                            Debug.WriteLine(exp.Message);
                        }
                    }
                }
                // Added even when no property was set, so the list length always equals the
                // collection count.
                templist.Add(templocal);
            }

            return templist;
        }

        #endregion
    }
}
