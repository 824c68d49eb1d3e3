/*
 * Reads every instance of the WMI printer class and maps each onto a model object through
 * reflection. Constructors pass the target machine and optional credentials to WMIBase. SelectAll
 * fetches the collection, builds one model per management object, copies each non-null WMI
 * property onto the public model property with the same name, and records the object's path in
 * MyPath. Exceptions are written to debug output and swallowed at each step, so a failure yields
 * an empty list or default values rather than an exception.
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
	public class Printer: WMIBase, IWDObject<Win32_Printer>
	{
		#region Constructors

		public Printer() { }
		public Printer(string ComputerName) : base(ComputerName) { }
		public Printer(IPAddress IPAddress) : base(IPAddress) { }
		public Printer(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName) { }
		public Printer(string Username, string Password, IPAddress IPAddress) : base(Username, Password, IPAddress) { }

		#endregion

        #region WMI Methods

        /// <summary>
        /// Select all Win32_Printer from session IP.
        /// </summary>
        public IList<Win32_Printer> SelectAll()
        {
            ManagementObjectCollection objcol = null;
            // Allocated first so any failure still returns an empty, non-null list.
            IList<Win32_Printer> templist = new List<Win32_Printer>();

            try
            {
                objcol = GetObjectCollection("Win32_Printer");
            }
            catch (Exception ex)
            {
                // The query error is only logged; objcol stays null and the guard below ends the
                // method.
                Debug.WriteLine(ex.Message);
            }

            if (objcol == null)
                return templist;

            int iPosObject = 0;
            ManagementObjectCollection.ManagementObjectEnumerator ObjCollObjEnum = objcol.GetEnumerator();
            // The collection count sets the number of models: 2 printers give 2 entries.
            for (int i = 0; i < objcol.Count; ++i)
            {
                Win32_Printer templocal = new Win32_Printer();

                // MoveNext has to run before Current on each pass.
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
                            // Case-sensitive lookup of a public property; unmatched WMI names
                            // return null and are skipped.
                            pi = typeof(Win32_Printer).GetProperty(pd.Name);
                        }
                        catch (Exception exp)
                        {
                            Debug.WriteLine(exp.Message);
                        }

                        try
                        {
                            // Null values and unmatched names are skipped; 10 properties with 4
                            // null assign 6.
                            if (pi != null && pd.Value != null)
                            {
                                // A value of an incompatible type throws and is caught, so only
                                // that property is lost.
                                pi.SetValue(templocal, pd.Value, null);

                                var pip = typeof(Win32_Printer).GetProperty("MyPath");
                                // The same path is written after each copy, so MyPath stays unset
                                // when no property was copied.
                                pip.SetValue(templocal, classObj.Path.ToString(), null);
                            }
                        }
                        catch (Exception exp)
                        {
                            Debug.WriteLine(exp.Message);
                        }
                    }
                }
                // Kept even if empty, so there is one entry per management object.
                templist.Add(templocal);
            }

            return templist;
        }

        #endregion
    }
}
