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
    /// Reads every Win32_PerfRawData_PerfOS_Processor instance from the target computer into typed
    /// records. Target and credentials are passed to WMIBase.
    /// </summary>
    public class PerfRawData_PerfOS_Processor : WMIBase, IWDObject<Win32_PerfRawData_PerfOS_Processor>
    {

		 public PerfRawData_PerfOS_Processor() { }
        public PerfRawData_PerfOS_Processor(string ComputerName) : base(ComputerName) { }
        public PerfRawData_PerfOS_Processor(IPAddress IPAddress) : base(IPAddress) { }
        public PerfRawData_PerfOS_Processor(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName) { }
        public PerfRawData_PerfOS_Processor(string Username, string Password, IPAddress IPAddress) : base(Username, Password, IPAddress) { }


        /// <summary>
        /// An exception or a null collection from the query results in an empty list, never null.
        /// Errors reach only debug output.
        /// </summary>
        public IList<Win32_PerfRawData_PerfOS_Processor> SelectAll()
        {
            ManagementObjectCollection objCol = null;
            IList<Win32_PerfRawData_PerfOS_Processor> list = new List<Win32_PerfRawData_PerfOS_Processor>();

            try
            {
                objCol = GetObjectCollection("Win32_PerfRawData_PerfOS_Processor"); //try to get the ManagementObjectCollection
            }
            catch (Exception ex)
            {
                 System.Diagnostics.Debug.WriteLine(ex.Message);
            };

            if (objCol == null)
                return list;

            int i = 0;
            var enumerator = objCol.GetEnumerator();
            
            // Reading is tied to the count: the enumerator steps once per iteration, in the same
            // order as the collection.
            for (int j = 0; j < objCol.Count; j++)
            {
                var item = new Win32_PerfRawData_PerfOS_Processor(); //Need to build a new item for each object grapped 

                enumerator.MoveNext();
                ManagementObject queryObj = (ManagementObject)enumerator.Current;

                var oInfo = queryObj.Properties; //Get a new set of properties for this object
                if (oInfo != null) //If there are objects to be grabbed.
                {
                    var propEnumerator = oInfo.GetEnumerator();
                    i = 0;
                    // Each property is copied independently. An exception in lookup or assignment
                    // is logged, and that property is left at its default.
                    while (i < oInfo.Count) //for each object make sure item is not null and set value.
                    {

                        PropertyInfo pi = null;
                        PropertyData pdata = null;

                        try
                        {
                            propEnumerator.MoveNext();
                            pdata = propEnumerator.Current;
                            // Only an exact name match is copied. WMI properties not declared on
                            // the model are ignored.
                            pi = typeof(Win32_PerfRawData_PerfOS_Processor).GetProperty(pdata.Name);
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
                                    var pi1 = typeof(Win32_PerfRawData_PerfOS_Processor).GetProperty("MyPath");
                                    // Set only after a non-null value is written, so a record with
                                    // nothing copied carries no MyPath.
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

                // The record is always added, which keeps one list entry per returned instance.
                list.Add(item); //add the item to the list.
            } //end of each object found


            return list;
        }
    }
}
