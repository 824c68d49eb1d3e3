/*
 * Reads every instance of one WMI performance class from the local or a remote machine and turns
 * each into a typed model object by reflection. The constructors only hand the target and optional
 * credentials to WMIBase. SelectAll fetches the collection by class name, walks each management
 * object and each of its properties, and copies a value onto the model when a public property of
 * the same name exists. Errors go to debug output instead of being thrown, so callers get a
 * shorter or empty list rather than an exception.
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
	/// The model type is both the generic argument and the reflection target below, so its property
	/// names must match the WMI property names exactly.
	/// </summary>
	public class PerfRawData_Counters_IPsecAuthIPv4: WMIBase, IWDObject<Win32_PerfRawData_Counters_IPsecAuthIPv4>
	{
		#region Constructors

		public PerfRawData_Counters_IPsecAuthIPv4() { }
		public PerfRawData_Counters_IPsecAuthIPv4(string ComputerName) : base(ComputerName) { }
		public PerfRawData_Counters_IPsecAuthIPv4(IPAddress IPAddress) : base(IPAddress) { }
		public PerfRawData_Counters_IPsecAuthIPv4(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName) { }
		public PerfRawData_Counters_IPsecAuthIPv4(string Username, string Password, IPAddress IPAddress) : base(Username, Password, IPAddress) { }

		#endregion

        #region WMI Methods

        /// <summary>
        /// Select all Win32_PerfRawData_Counters_IPsecAuthIPv4 from session IP.
        /// </summary>
        public IList<Win32_PerfRawData_Counters_IPsecAuthIPv4> SelectAll()
        {
            ManagementObjectCollection objcol = null;
            // Created before the query so every exit path returns a list, empty on failure, never
            // null.
            IList<Win32_PerfRawData_Counters_IPsecAuthIPv4> templist = new List<Win32_PerfRawData_Counters_IPsecAuthIPv4>();

            try
            {
                // A failed query is only logged; objcol stays null and the check below returns the
                // empty list.
                objcol = GetObjectCollection("Win32_PerfRawData_Counters_IPsecAuthIPv4");
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
            }

            if (objcol == null)
                return templist;

            int iPosObject = 0;
            ManagementObjectCollection.ManagementObjectEnumerator ObjCollObjEnum = objcol.GetEnumerator();
            // One model per management object: 3 instances give 3 list entries, even if none of
            // their properties could be copied.
            for (int i = 0; i < objcol.Count; ++i)
            {
                Win32_PerfRawData_Counters_IPsecAuthIPv4 templocal = new Win32_PerfRawData_Counters_IPsecAuthIPv4();

                // MoveNext has to run before Current on each pass; the index loop and the
                // enumerator advance together.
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
                            // Case-sensitive lookup of a public property; a WMI property with no
                            // counterpart yields null and is skipped below.
                            pi = typeof(Win32_PerfRawData_Counters_IPsecAuthIPv4).GetProperty(pd.Name);
                        }
                        catch (Exception exp)
                        {
                            Debug.WriteLine(exp.Message);
                        }

                        try
                        {
                            // Skipped properties keep the model's default. With 10 WMI properties,
                            // 2 unmatched and 1 null, 7 are assigned.
                            if (pi != null && pd.Value != null)
                            {
                                pi.SetValue(templocal, pd.Value, null);

                                var pip = typeof(Win32_PerfRawData_Counters_IPsecAuthIPv4).GetProperty("MyPath");
                                // Rewritten with the same path after each assignment, so MyPath is
                                // set only when at least one property was copied.
                                pip.SetValue(templocal, classObj.Path.ToString(), null);
                            }
                        }
                        catch (Exception exp)
                        {
                            Debug.WriteLine(exp.Message);
                        }
                    }
                }
                templist.Add(templocal);
            }

            return templist;
        }

        #endregion
    }
}
