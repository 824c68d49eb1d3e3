/*
 * Reads every instance of the WMI signed-driver class and returns it as a list of typed model
 * objects. Constructors hand the target machine and optional credentials to WMIBase. SelectAll
 * asks the base for the collection, then fills one new model per management object by copying each
 * non-null WMI property onto the public model property of the same name, and records the object's
 * path in MyPath. Exceptions are written to debug output and swallowed at each step, so failures
 * show up as an empty list, missing entries' values, or default properties.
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
	/// SelectAll reflects over this model type, so its property names must match the WMI ones.
	/// </summary>
	public class PnPSignedDriver: WMIBase, IWDObject<Win32_PnPSignedDriver>
	{
		#region Constructors

		public PnPSignedDriver() { }
		public PnPSignedDriver(string ComputerName) : base(ComputerName) { }
		public PnPSignedDriver(IPAddress IPAddress) : base(IPAddress) { }
		public PnPSignedDriver(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName) { }
		public PnPSignedDriver(string Username, string Password, IPAddress IPAddress) : base(Username, Password, IPAddress) { }

		#endregion

        #region WMI Methods

        /// <summary>
        /// Select all Win32_PnPSignedDriver from session IP.
        /// </summary>
        public IList<Win32_PnPSignedDriver> SelectAll()
        {
            ManagementObjectCollection objcol = null;
            // Allocated first so a failed query still returns an empty, non-null list.
            IList<Win32_PnPSignedDriver> templist = new List<Win32_PnPSignedDriver>();

            try
            {
                objcol = GetObjectCollection("Win32_PnPSignedDriver");
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
            }

            // Reached after a failed query; the empty list is returned without any mapping.
            if (objcol == null)
                return templist;

            int iPosObject = 0;
            ManagementObjectCollection.ManagementObjectEnumerator ObjCollObjEnum = objcol.GetEnumerator();
            // The collection count sets the number of models: 20 drivers give 20 entries.
            for (int i = 0; i < objcol.Count; ++i)
            {
                Win32_PnPSignedDriver templocal = new Win32_PnPSignedDriver();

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
                            // Exact, case-sensitive match on public properties; unmatched WMI
                            // properties give null and are ignored.
                            pi = typeof(Win32_PnPSignedDriver).GetProperty(pd.Name);
                        }
                        catch (Exception exp)
                        {
                            Debug.WriteLine(exp.Message);
                        }

                        try
                        {
                            // A null value or missing model property leaves the default; 7
                            // properties with 3 null assign 4.
                            if (pi != null && pd.Value != null)
                            {
                                // A value of the wrong type throws and is caught, losing only that
                                // property.
                                pi.SetValue(templocal, pd.Value, null);

                                var pip = typeof(Win32_PnPSignedDriver).GetProperty("MyPath");
                                // Rewritten with the same path after each copy, so MyPath stays
                                // unset if nothing was copied.
                                pip.SetValue(templocal, classObj.Path.ToString(), null);
                            }
                        }
                        catch (Exception exp)
                        {
                            Debug.WriteLine(exp.Message);
                        }
                    }
                }
                // Added even when empty, keeping one entry per management object.
                templist.Add(templocal);
            }

            return templist;
        }

        #endregion
    }
}
