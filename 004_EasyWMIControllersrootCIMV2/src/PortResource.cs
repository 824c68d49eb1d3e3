/*
 * Lists all instances of the WMI port-resource class as typed model objects built by reflection.
 * The constructors only pass a machine name or IP address, with optional credentials, to WMIBase.
 * SelectAll fetches the collection by class name, creates a model for each management object,
 * copies each non-null WMI property onto the same-named public model property, and stores the
 * object's path in MyPath. Any exception is written to debug output and skipped, so errors produce
 * an empty list or default property values instead of propagating.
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
	/// Property names of this model must equal the WMI property names for SelectAll to copy them.
	/// </summary>
	public class PortResource: WMIBase, IWDObject<Win32_PortResource>
	{
		#region Constructors

		public PortResource() { }
		public PortResource(string ComputerName) : base(ComputerName) { }
		public PortResource(IPAddress IPAddress) : base(IPAddress) { }
		public PortResource(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName) { }
		public PortResource(string Username, string Password, IPAddress IPAddress) : base(Username, Password, IPAddress) { }

		#endregion

        #region WMI Methods

        /// <summary>
        /// Select all Win32_PortResource from session IP.
        /// </summary>
        public IList<Win32_PortResource> SelectAll()
        {
            ManagementObjectCollection objcol = null;
            // Returned empty if the query fails, so the result is never null.
            IList<Win32_PortResource> templist = new List<Win32_PortResource>();

            try
            {
                // A failure is logged only; objcol stays null and the guard below returns the
                // empty list.
                objcol = GetObjectCollection("Win32_PortResource");
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
            }

            if (objcol == null)
                return templist;

            int iPosObject = 0;
            ManagementObjectCollection.ManagementObjectEnumerator ObjCollObjEnum = objcol.GetEnumerator();
            // One model per instance: 6 port resources produce 6 entries.
            for (int i = 0; i < objcol.Count; ++i)
            {
                Win32_PortResource templocal = new Win32_PortResource();

                // Current is read only after MoveNext, advancing in step with the index loop.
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
                            // A WMI property without a public, exactly named model property
                            // returns null and is skipped.
                            pi = typeof(Win32_PortResource).GetProperty(pd.Name);
                        }
                        catch (Exception exp)
                        {
                            Debug.WriteLine(exp.Message);
                        }

                        try
                        {
                            // With 5 properties, 1 unmatched and 1 null, 3 values are copied and
                            // the other model properties keep defaults.
                            if (pi != null && pd.Value != null)
                            {
                                // A type mismatch throws and is caught below, so only this
                                // property is lost.
                                pi.SetValue(templocal, pd.Value, null);

                                var pip = typeof(Win32_PortResource).GetProperty("MyPath");
                                // Set after each successful copy with the same path, so it stays
                                // unset if none was copied.
                                pip.SetValue(templocal, classObj.Path.ToString(), null);
                            }
                        }
                        catch (Exception exp)
                        {
                            Debug.WriteLine(exp.Message);
                        }
                    }
                }
                // Added whether or not any property was copied.
                templist.Add(templocal);
            }

            return templist;
        }

        #endregion
    }
}
