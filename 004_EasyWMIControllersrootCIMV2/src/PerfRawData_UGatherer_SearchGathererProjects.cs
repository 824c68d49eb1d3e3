/*
 * Gathers every instance of one WMI search-gatherer counter class and converts each into a model
 * object by reflection. The constructors differ only in what they pass to WMIBase: nothing, a
 * computer name or IP address, optionally with a user name and password. SelectAll fetches the
 * collection by class name, walks each management object's properties, and copies any non-null
 * value onto the public model property that has the same name, recording the object's path in
 * MyPath. Errors are written to debug output and skipped at each step, so the result can be empty
 * or partly filled but the call does not throw.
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
	/// The model's property names have to match the WMI property names, since SelectAll looks them
	/// up by name.
	/// </summary>
	public class PerfRawData_UGatherer_SearchGathererProjects: WMIBase, IWDObject<Win32_PerfRawData_UGatherer_SearchGathererProjects>
	{
		#region Constructors

		public PerfRawData_UGatherer_SearchGathererProjects() { }
		public PerfRawData_UGatherer_SearchGathererProjects(string ComputerName) : base(ComputerName) { }
		public PerfRawData_UGatherer_SearchGathererProjects(IPAddress IPAddress) : base(IPAddress) { }
		public PerfRawData_UGatherer_SearchGathererProjects(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName) { }
		public PerfRawData_UGatherer_SearchGathererProjects(string Username, string Password, IPAddress IPAddress) : base(Username, Password, IPAddress) { }

		#endregion

        #region WMI Methods

        /// <summary>
        /// Select all Win32_PerfRawData_UGatherer_SearchGathererProjects from session IP.
        /// </summary>
        public IList<Win32_PerfRawData_UGatherer_SearchGathererProjects> SelectAll()
        {
            ManagementObjectCollection objcol = null;
            // Returned empty when the query fails, so callers never see null.
            IList<Win32_PerfRawData_UGatherer_SearchGathererProjects> templist = new List<Win32_PerfRawData_UGatherer_SearchGathererProjects>();

            try
            {
                // A failure here is only logged; objcol stays null and the guard below returns the
                // empty list.
                objcol = GetObjectCollection("Win32_PerfRawData_UGatherer_SearchGathererProjects");
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
            }

            if (objcol == null)
                return templist;

            int iPosObject = 0;
            ManagementObjectCollection.ManagementObjectEnumerator ObjCollObjEnum = objcol.GetEnumerator();
            // Loops once per management object, so 4 instances give 4 models whether or not their
            // properties map.
            for (int i = 0; i < objcol.Count; ++i)
            {
                Win32_PerfRawData_UGatherer_SearchGathererProjects templocal = new Win32_PerfRawData_UGatherer_SearchGathererProjects();

                // Current is only valid after MoveNext, so the enumerator is advanced first on
                // every pass.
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
                            // Case-sensitive lookup among public properties; a name with no match
                            // yields null and the property is skipped.
                            pi = typeof(Win32_PerfRawData_UGatherer_SearchGathererProjects).GetProperty(pd.Name);
                        }
                        catch (Exception exp)
                        {
                            Debug.WriteLine(exp.Message);
                        }

                        try
                        {
                            // Unmatched names and null values are skipped; 9 WMI properties with 2
                            // unmatched and 2 null leave 5 assigned.
                            if (pi != null && pd.Value != null)
                            {
                                // A type mismatch throws and is caught below; the loop goes on
                                // with the next property.
                                pi.SetValue(templocal, pd.Value, null);

                                var pip = typeof(Win32_PerfRawData_UGatherer_SearchGathererProjects).GetProperty("MyPath");
                                // The same path is stored after every successful copy, so MyPath
                                // is only set when a property was copied.
                                pip.SetValue(templocal, classObj.Path.ToString(), null);
                            }
                        }
                        catch (Exception exp)
                        {
                            Debug.WriteLine(exp.Message);
                        }
                    }
                }
                // Partly filled models are kept, so the list length equals the collection count.
                templist.Add(templocal);
            }

            return templist;
        }

        #endregion
    }
}
