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
    /// Reads every Win32_PerfFormattedData_Counters_WFPv6 instance from the target computer into
    /// typed records. The constructors hand the computer and credentials to WMIBase.
    /// </summary>
    public class PerfFormattedData_Counters_WFPv6 : WMIBase, IWDObject<Win32_PerfFormattedData_Counters_WFPv6>
    {

		 public PerfFormattedData_Counters_WFPv6() { }
        public PerfFormattedData_Counters_WFPv6(string ComputerName) : base(ComputerName) { }
        public PerfFormattedData_Counters_WFPv6(IPAddress IPAddress) : base(IPAddress) { }
        public PerfFormattedData_Counters_WFPv6(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName) { }
        public PerfFormattedData_Counters_WFPv6(string Username, string Password, IPAddress IPAddress) : base(Username, Password, IPAddress) { }


        /// <summary>
        /// A query exception or a null collection gives an empty list rather than null. The
        /// exception message is only written to debug output.
        /// </summary>
        public IList<Win32_PerfFormattedData_Counters_WFPv6> SelectAll()
        {
            ManagementObjectCollection objCol = null;
            IList<Win32_PerfFormattedData_Counters_WFPv6> list = new List<Win32_PerfFormattedData_Counters_WFPv6>();

            try
            {
                objCol = GetObjectCollection("Win32_PerfFormattedData_Counters_WFPv6"); //try to get the ManagementObjectCollection
            }
            catch (Exception ex)
            {
                 System.Diagnostics.Debug.WriteLine(ex.Message);
            };

            if (objCol == null)
                return list;

            int i = 0;
            var enumerator = objCol.GetEnumerator();
            
            // One MoveNext per iteration means object j is read on pass j, over exactly Count
            // objects.
            for (int j = 0; j < objCol.Count; j++)
            {
                var item = new Win32_PerfFormattedData_Counters_WFPv6(); //Need to build a new item for each object grapped 

                enumerator.MoveNext();
                ManagementObject queryObj = (ManagementObject)enumerator.Current;

                var oInfo = queryObj.Properties; //Get a new set of properties for this object
                if (oInfo != null) //If there are objects to be grabbed.
                {
                    var propEnumerator = oInfo.GetEnumerator();
                    i = 0;
                    // A property whose lookup or assignment throws is logged and skipped. The loop
                    // still copies the remaining properties.
                    while (i < oInfo.Count) //for each object make sure item is not null and set value.
                    {

                        PropertyInfo pi = null;
                        PropertyData pdata = null;

                        try
                        {
                            propEnumerator.MoveNext();
                            pdata = propEnumerator.Current;
                            // Only an exact name match with a model property is copied. Unmatched
                            // WMI properties are ignored.
                            pi = typeof(Win32_PerfFormattedData_Counters_WFPv6).GetProperty(pdata.Name);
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
                                    var pi1 = typeof(Win32_PerfFormattedData_Counters_WFPv6).GetProperty("MyPath");
                                    // MyPath is written only once a non-null value has been
                                    // copied, so an object with no such values gets no path.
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

                // Each instance adds one record, even when nothing was copied into it.
                list.Add(item); //add the item to the list.
            } //end of each object found


            return list;
        }
    }
}
