using System;
using System.Collections.Generic;
using System.Reflection;
using System.Management;
using EasyWMI.Interfaces;
using EasyWMI.Models.root.CIMV2;
using System.Net;

namespace EasyWMI.Controllers.root.CIMV2
{
    /// <summary>
    /// Reads every Win32_PerfFormattedData_NETFramework_NETCLRMemory instance from the target
    /// computer into typed records. Target and optional credentials are passed to WMIBase.
    /// </summary>
    public class PerfFormattedData_NETFramework_NETCLRMemory : WMIBase, IWDObject<Win32_PerfFormattedData_NETFramework_NETCLRMemory>
    {

		 public PerfFormattedData_NETFramework_NETCLRMemory() { }
        public PerfFormattedData_NETFramework_NETCLRMemory(string ComputerName) : base(ComputerName) { }
        public PerfFormattedData_NETFramework_NETCLRMemory(IPAddress IPAddress) : base(IPAddress) { }
        public PerfFormattedData_NETFramework_NETCLRMemory(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName) { }
        public PerfFormattedData_NETFramework_NETCLRMemory(string Username, string Password, IPAddress IPAddress) : base(Username, Password, IPAddress) { }


        /// <summary>
        /// Returns an empty list, not null, if the query throws or returns no collection. Errors
        /// only reach debug output, so callers see no difference between failure and no instances.
        /// </summary>
        public IList<Win32_PerfFormattedData_NETFramework_NETCLRMemory> SelectAll()
        {
            ManagementObjectCollection objCol = null;
            IList<Win32_PerfFormattedData_NETFramework_NETCLRMemory> list = new List<Win32_PerfFormattedData_NETFramework_NETCLRMemory>();

            try
            {
                objCol = GetObjectCollection("Win32_PerfFormattedData_NETFramework_NETCLRMemory"); //try to get the ManagementObjectCollection
            }
            catch (Exception ex)
            {
                 System.Diagnostics.Debug.WriteLine(ex.Message);
            };

            if (objCol == null)
                return list;

            int i = 0;
            var enumerator = objCol.GetEnumerator();
            
            // The enumerator moves once per iteration, keeping it aligned with j across Count
            // objects.
            for (int j = 0; j < objCol.Count; j++)
            {
                var item = new Win32_PerfFormattedData_NETFramework_NETCLRMemory(); //Need to build a new item for each object grapped 

                enumerator.MoveNext();
                ManagementObject queryObj = (ManagementObject)enumerator.Current;

                var oInfo = queryObj.Properties; //Get a new set of properties for this object
                if (oInfo != null) //If there are objects to be grabbed.
                {
                    var propEnumerator = oInfo.GetEnumerator();
                    i = 0;
                    // Each property is copied separately. Any exception is logged and only that
                    // property is skipped.
                    while (i < oInfo.Count) //for each object make sure item is not null and set value.
                    {

                        PropertyInfo pi = null;
                        PropertyData pdata = null;

                        try
                        {
                            propEnumerator.MoveNext();
                            pdata = propEnumerator.Current;
                            // Copying needs an exact name match with a model property. Other WMI
                            // properties are dropped.
                            pi = typeof(Win32_PerfFormattedData_NETFramework_NETCLRMemory).GetProperty(pdata.Name);
                        }
                        catch (Exception ex)
                        {
                             System.Diagnostics.Debug.WriteLine(ex.Message);
                        };

                        try
                        { 
                            if (pi != null)
                            {
                                if (pdata.Value != null) //Bad things happen if you try to set a null value to a object.
                                {
                                    pi.SetValue(item, pdata.Value);

                                    // Used for identification of one record from another. 
                                    var pi1 = typeof(Win32_PerfFormattedData_NETFramework_NETCLRMemory).GetProperty("MyPath");
                                    // This runs only after a non-null value is assigned, so a
                                    // record with nothing copied has no MyPath to tell it apart.
                                    pi1.SetValue(item, queryObj.Path.ToString());
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            System.Diagnostics.Debug.WriteLine(ex.Message);
                        };
                        i++;
                    }//end for each item.
                }//end if there are Object properties to grab.

                // Empty records are still added, preserving one entry per instance.
                list.Add(item); //add the item to the list.
            } //end of each object found


            return list;
        }
    }
}
