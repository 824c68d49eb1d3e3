/*
 * Reads all instances of one WMI telephony counter class from the local or a remote machine and
 * returns them as typed model objects. The constructors tell WMIBase which machine to reach and,
 * optionally, which credentials to use. SelectAll gets the collection, then for each management
 * object builds a new model and fills it by matching WMI property names to public model property
 * names, also storing the object's path in MyPath. Exceptions are logged to debug output and
 * swallowed, so a failure shows up only as fewer entries or missing values.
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
	/// Reflection in SelectAll uses this model type, so model property names must equal the WMI
	/// property names.
	/// </summary>
	public class PerfRawData_TapiSrv_Telephony: WMIBase, IWDObject<Win32_PerfRawData_TapiSrv_Telephony>
	{
		#region Constructors

		public PerfRawData_TapiSrv_Telephony() { }
		public PerfRawData_TapiSrv_Telephony(string ComputerName) : base(ComputerName) { }
		public PerfRawData_TapiSrv_Telephony(IPAddress IPAddress) : base(IPAddress) { }
		public PerfRawData_TapiSrv_Telephony(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName) { }
		public PerfRawData_TapiSrv_Telephony(string Username, string Password, IPAddress IPAddress) : base(Username, Password, IPAddress) { }

		#endregion

        #region WMI Methods

        /// <summary>
        /// Select all Win32_PerfRawData_TapiSrv_Telephony from session IP.
        /// </summary>
        public IList<Win32_PerfRawData_TapiSrv_Telephony> SelectAll()
        {
            ManagementObjectCollection objcol = null;
            // Created up front so the method never returns null, even when the query fails.
            IList<Win32_PerfRawData_TapiSrv_Telephony> templist = new List<Win32_PerfRawData_TapiSrv_Telephony>();

            try
            {
                objcol = GetObjectCollection("Win32_PerfRawData_TapiSrv_Telephony");
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
            }

            // Covers the case where the query threw; the empty list is returned without iterating.
            if (objcol == null)
                return templist;

            int iPosObject = 0;
            ManagementObjectCollection.ManagementObjectEnumerator ObjCollObjEnum = objcol.GetEnumerator();
            // One model per instance: 3 instances produce 3 entries.
            for (int i = 0; i < objcol.Count; ++i)
            {
                Win32_PerfRawData_TapiSrv_Telephony templocal = new Win32_PerfRawData_TapiSrv_Telephony();

                // The enumerator is advanced before Current is read, in step with the index loop.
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
                            // Returns null for any WMI property with no public model property of
                            // the same name and exact case.
                            pi = typeof(Win32_PerfRawData_TapiSrv_Telephony).GetProperty(pd.Name);
                        }
                        catch (Exception exp)
                        {
                            Debug.WriteLine(exp.Message);
                        }

                        try
                        {
                            // Unmatched or null properties are skipped and keep their default; 6
                            // properties with 2 null assign 4.
                            if (pi != null && pd.Value != null)
                            {
                                // A value that does not fit the model property's type throws and
                                // is caught below, losing only this property.
                                pi.SetValue(templocal, pd.Value, null);

                                var pip = typeof(Win32_PerfRawData_TapiSrv_Telephony).GetProperty("MyPath");
                                // Rewritten with the same path after each copy, so MyPath is left
                                // unset when nothing was copied.
                                pip.SetValue(templocal, classObj.Path.ToString(), null);
                            }
                        }
                        catch (Exception exp)
                        {
                            Debug.WriteLine(exp.Message);
                        }
                    }
                }
                // Models are added even when empty, keeping the list length equal to the
                // collection count.
                templist.Add(templocal);
            }

            return templist;
        }

        #endregion
    }
}
