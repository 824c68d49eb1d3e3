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
    /// Reads every Win32_PerfRawData_Counters_IPsecIKEv4 instance from the target computer into
    /// typed records. Constructors forward the target and optional credentials to WMIBase.
    /// </summary>
    public class PerfRawData_Counters_IPsecIKEv4 : WMIBase, IWDObject<Win32_PerfRawData_Counters_IPsecIKEv4>
    {

		 public PerfRawData_Counters_IPsecIKEv4() { }
        public PerfRawData_Counters_IPsecIKEv4(string ComputerName) : base(ComputerName) { }
        public PerfRawData_Counters_IPsecIKEv4(IPAddress IPAddress) : base(IPAddress) { }
        public PerfRawData_Counters_IPsecIKEv4(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName) { }
        public PerfRawData_Counters_IPsecIKEv4(string Username, string Password, IPAddress IPAddress) : base(Username, Password, IPAddress) { }


        /// <summary>
        /// A query exception or a null collection gives an empty list, not null. The exception text
        /// goes only to debug output, so failure looks the same as no data.
        /// </summary>
        public IList<Win32_PerfRawData_Counters_IPsecIKEv4> SelectAll()
        {
            ManagementObjectCollection objCol = null;
            IList<Win32_PerfRawData_Counters_IPsecIKEv4> list = new List<Win32_PerfRawData_Counters_IPsecIKEv4>();

            try
            {
                objCol = GetObjectCollection("Win32_PerfRawData_Counters_IPsecIKEv4"); //try to get the ManagementObjectCollection
            }
            catch (Exception ex)
            {
                 System.Diagnostics.Debug.WriteLine(ex.Message);
            };

            if (objCol == null)
                return list;

            int i = 0;
            var enumerator = objCol.GetEnumerator();
            
            // One MoveNext per iteration keeps the enumerator in step with the count.
            for (int j = 0; j < objCol.Count; j++)
            {
                var item = new Win32_PerfRawData_Counters_IPsecIKEv4(); //Need to build a new item for each object grapped 

                enumerator.MoveNext();
                ManagementObject queryObj = (ManagementObject)enumerator.Current;

                var oInfo = queryObj.Properties; //Get a new set of properties for this object
                if (oInfo != null) //If there are objects to be grabbed.
                {
                    var propEnumerator = oInfo.GetEnumerator();
                    i = 0;
                    // Each property is processed separately. An exception is logged and that
                    // property is skipped, while the rest continue.
                    while (i < oInfo.Count) //for each object make sure item is not null and set value.
                    {

                        PropertyInfo pi = null;
                        PropertyData pdata = null;

                        try
                        {
                            propEnumerator.MoveNext();
                            pdata = propEnumerator.Current;
                            // Only WMI properties with an exactly matching model property name are
                            // copied.
                            pi = typeof(Win32_PerfRawData_Counters_IPsecIKEv4).GetProperty(pdata.Name);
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
                                    var pi1 = typeof(Win32_PerfRawData_Counters_IPsecIKEv4).GetProperty("MyPath");
                                    // MyPath is assigned only once a non-null value has been
                                    // copied, so an object with only null or unmatched values has
                                    // no path.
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

                // Each instance adds one record, filled or not.
                list.Add(item); //add the item to the list.
            } //end of each object found


            return list;
        }
    }
}
