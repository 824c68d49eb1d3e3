/*
 * Queries all instances of one WMI .NET locks-and-threads counter class and converts them into a
 * list of model objects. The five constructors differ only in how WMIBase is told about the
 * target: nothing, a computer name or IP address, optionally with a user name and password.
 * SelectAll asks the base class for the collection, then copies each WMI property onto the model
 * property of the same name by reflection, also recording the object's WMI path in MyPath. Errors
 * never escape: each is written to debug output and the method carries on, returning whatever it
 * managed to build.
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
	/// Property names of this model must match the WMI property names, because SelectAll looks them
	/// up by name.
	/// </summary>
	public class PerfRawData_NETFramework_NETCLRLocksAndThreads: WMIBase, IWDObject<Win32_PerfRawData_NETFramework_NETCLRLocksAndThreads>
	{
		#region Constructors

		public PerfRawData_NETFramework_NETCLRLocksAndThreads() { }
		public PerfRawData_NETFramework_NETCLRLocksAndThreads(string ComputerName) : base(ComputerName) { }
		public PerfRawData_NETFramework_NETCLRLocksAndThreads(IPAddress IPAddress) : base(IPAddress) { }
		public PerfRawData_NETFramework_NETCLRLocksAndThreads(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName) { }
		public PerfRawData_NETFramework_NETCLRLocksAndThreads(string Username, string Password, IPAddress IPAddress) : base(Username, Password, IPAddress) { }

		#endregion

        #region WMI Methods

        /// <summary>
        /// Select all Win32_PerfRawData_NETFramework_NETCLRLocksAndThreads from session IP.
        /// </summary>
        public IList<Win32_PerfRawData_NETFramework_NETCLRLocksAndThreads> SelectAll()
        {
            ManagementObjectCollection objcol = null;
            // Allocated first so the method can return an empty, non-null list from any failure.
            IList<Win32_PerfRawData_NETFramework_NETCLRLocksAndThreads> templist = new List<Win32_PerfRawData_NETFramework_NETCLRLocksAndThreads>();

            try
            {
                // Exceptions from the query are only logged; objcol then stays null and the guard
                // below ends the method.
                objcol = GetObjectCollection("Win32_PerfRawData_NETFramework_NETCLRLocksAndThreads");
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
            }

            if (objcol == null)
                return templist;

            int iPosObject = 0;
            ManagementObjectCollection.ManagementObjectEnumerator ObjCollObjEnum = objcol.GetEnumerator();
            // Loops once per management object, so 2 instances yield 2 models, filled or not.
            for (int i = 0; i < objcol.Count; ++i)
            {
                Win32_PerfRawData_NETFramework_NETCLRLocksAndThreads templocal = new Win32_PerfRawData_NETFramework_NETCLRLocksAndThreads();

                // Current is only valid after MoveNext, so the advance comes first on every pass.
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
                            // Advances the property enumerator in step with iPosObject; if this
                            // throws, pi stays null and the property is skipped.
                            Enum.MoveNext();
                            pd = Enum.Current;
                            // A WMI property named like no public model property returns null
                            // here, so extra WMI properties are ignored.
                            pi = typeof(Win32_PerfRawData_NETFramework_NETCLRLocksAndThreads).GetProperty(pd.Name);
                        }
                        catch (Exception exp)
                        {
                            Debug.WriteLine(exp.Message);
                        }

                        try
                        {
                            // With 12 WMI properties, 3 unmatched and 2 null, 7 values reach the
                            // model; the rest keep their defaults.
                            if (pi != null && pd.Value != null)
                            {
                                // A value the model property cannot hold throws and is caught
                                // below, so only that one property is lost.
                                pi.SetValue(templocal, pd.Value, null);

                                var pip = typeof(Win32_PerfRawData_NETFramework_NETCLRLocksAndThreads).GetProperty("MyPath");
                                // Set after each successful copy with the same path, so it is
                                // filled only once at least one property landed.
                                pip.SetValue(templocal, classObj.Path.ToString(), null);
                            }
                        }
                        catch (Exception exp)
                        {
                            Debug.WriteLine(exp.Message);
                        }
                    }
                }
                // Partly filled models are still added, so the list length matches the collection
                // count.
                templist.Add(templocal);
            }

            return templist;
        }

        #endregion
    }
}
