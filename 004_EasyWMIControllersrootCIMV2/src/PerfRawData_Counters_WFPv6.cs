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
    /// Reads every Win32_PerfRawData_Counters_WFPv6 instance from the target computer into typed
    /// records. Computer and credentials go to WMIBase through these constructors.
    /// </summary>
    public class PerfRawData_Counters_WFPv6 : WMIBase, IWDObject<Win32_PerfRawData_Counters_WFPv6>
    {

		 public PerfRawData_Counters_WFPv6() { }
        public PerfRawData_Counters_WFPv6(string ComputerName) : base(ComputerName) { }
        public PerfRawData_Counters_WFPv6(IPAddress IPAddress) : base(IPAddress) { }
        public PerfRawData_Counters_WFPv6(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName) { }
        public PerfRawData_Counters_WFPv6(string Username, string Password, IPAddress IPAddress) : base(Username, Password, IPAddress) { }


        /// <summary>
        /// Returns an empty list instead of null when the query throws or gives no collection. The
        /// cause appears only in debug output.
        /// </summary>
        public IList<Win32_PerfRawData_Counters_WFPv6> SelectAll()
        {
            ManagementObjectCollection objCol = null;
            IList<Win32_PerfRawData_Counters_WFPv6> list = new List<Win32_PerfRawData_Counters_WFPv6>();

            try
            {
                objCol = GetObjectCollection("Win32_PerfRawData_Counters_WFPv6"); //try to get the ManagementObjectCollection
            }
            catch (Exception ex)
            {
                 System.Diagnostics.Debug.WriteLine(ex.Message);
            };

            if (objCol == null)
                return list;

            int i = 0;
            var enumerator = objCol.GetEnumerator();
            
            // The enumerator is advanced exactly once per iteration, so object j is read on pass
            // j.
            for (int j = 0; j < objCol.Count; j++)
            {
                var item = new Win32_PerfRawData_Counters_WFPv6(); //Need to build a new item for each object grapped 

                enumerator.MoveNext();
                ManagementObject queryObj = (ManagementObject)enumerator.Current;

                var oInfo = queryObj.Properties; //Get a new set of properties for this object
                if (oInfo != null) //If there are objects to be grabbed.
                {
                    var propEnumerator = oInfo.GetEnumerator();
                    i = 0;
                    // A property that throws during lookup or assignment is logged and skipped.
                    // The remaining properties are still copied.
                    while (i < oInfo.Count) //for each object make sure item is not null and set value.
                    {

                        PropertyInfo pi = null;
                        PropertyData pdata = null;

                        try
                        {
                            propEnumerator.MoveNext();
                            pdata = propEnumerator.Current;
                            // Copying depends on an exact name match between the WMI property and
                            // the model property. Unmatched names are ignored.
                            pi = typeof(Win32_PerfRawData_Counters_WFPv6).GetProperty(pdata.Name);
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
                                    var pi1 = typeof(Win32_PerfRawData_Counters_WFPv6).GetProperty("MyPath");
                                    // Only reached after a non-null value is assigned, so an
                                    // object with no copied values gets no MyPath.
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

                // Records are kept even if empty, so the list has one entry per instance.
                list.Add(item); //add the item to the list.
            } //end of each object found


            return list;
        }
    }
}
