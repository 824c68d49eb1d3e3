/*
 * Retrieves every instance of one WMI logical-disk counter class and maps each onto a model object
 * through reflection. Constructors only pass the target machine and optional credentials to
 * WMIBase. SelectAll fetches the collection by class name, creates one model per management
 * object, copies each non-null WMI property onto the public model property of the same name, and
 * stores the object's path in MyPath. Every failure is caught and written to debug output, so a
 * query or mapping error yields an empty or partly filled result rather than an exception.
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
	/// SelectAll reflects on this model type, so its property names must match the WMI property
	/// names.
	/// </summary>
	public class PerfRawData_PerfDisk_LogicalDisk: WMIBase, IWDObject<Win32_PerfRawData_PerfDisk_LogicalDisk>
	{
		#region Constructors

		public PerfRawData_PerfDisk_LogicalDisk() { }
		public PerfRawData_PerfDisk_LogicalDisk(string ComputerName) : base(ComputerName) { }
		public PerfRawData_PerfDisk_LogicalDisk(IPAddress IPAddress) : base(IPAddress) { }
		public PerfRawData_PerfDisk_LogicalDisk(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName) { }
		public PerfRawData_PerfDisk_LogicalDisk(string Username, string Password, IPAddress IPAddress) : base(Username, Password, IPAddress) { }

		#endregion

        #region WMI Methods

        /// <summary>
        /// Select all Win32_PerfRawData_PerfDisk_LogicalDisk from session IP.
        /// </summary>
        public IList<Win32_PerfRawData_PerfDisk_LogicalDisk> SelectAll()
        {
            ManagementObjectCollection objcol = null;
            // The empty list is what callers get back when the query fails.
            IList<Win32_PerfRawData_PerfDisk_LogicalDisk> templist = new List<Win32_PerfRawData_PerfDisk_LogicalDisk>();

            try
            {
                objcol = GetObjectCollection("Win32_PerfRawData_PerfDisk_LogicalDisk");
            }
            catch (Exception ex)
            {
                // The exception is only logged; objcol stays null and the method returns the empty
                // list.
                Debug.WriteLine(ex.Message);
            }

            if (objcol == null)
                return templist;

            int iPosObject = 0;
            ManagementObjectCollection.ManagementObjectEnumerator ObjCollObjEnum = objcol.GetEnumerator();
            // The collection count drives the loop, so 5 instances become 5 models.
            for (int i = 0; i < objcol.Count; ++i)
            {
                Win32_PerfRawData_PerfDisk_LogicalDisk templocal = new Win32_PerfRawData_PerfDisk_LogicalDisk();

                // MoveNext must precede each read of Current.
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
                            // Exact, case-sensitive lookup; a WMI property without a public model
                            // counterpart yields null.
                            pi = typeof(Win32_PerfRawData_PerfDisk_LogicalDisk).GetProperty(pd.Name);
                        }
                        catch (Exception exp)
                        {
                            Debug.WriteLine(exp.Message);
                        }

                        try
                        {
                            // A null value or unmatched name leaves the model property at its
                            // default; 8 properties with 1 null and 1 unmatched assign 6.
                            if (pi != null && pd.Value != null)
                            {
                                // A type mismatch throws and is caught below, so one bad value
                                // does not stop the other properties.
                                pi.SetValue(templocal, pd.Value, null);

                                var pip = typeof(Win32_PerfRawData_PerfDisk_LogicalDisk).GetProperty("MyPath");
                                // The same path is written after every successful copy, so MyPath
                                // is set only if at least one property was copied.
                                pip.SetValue(templocal, classObj.Path.ToString(), null);
                            }
                        }
                        catch (Exception exp)
                        {
                            Debug.WriteLine(exp.Message);
                        }
                    }
                }
                // Added regardless of how many properties were copied.
                templist.Add(templocal);
            }

            return templist;
        }

        #endregion
    }
}
