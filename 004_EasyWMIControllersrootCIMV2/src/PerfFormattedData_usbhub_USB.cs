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
    /// Reads every Win32_PerfFormattedData_usbhub_USB instance from the target computer into typed
    /// records. The connection target and credentials are passed to WMIBase.
    /// </summary>
    public class PerfFormattedData_usbhub_USB : WMIBase, IWDObject<Win32_PerfFormattedData_usbhub_USB>
    {

		 public PerfFormattedData_usbhub_USB() { }
        public PerfFormattedData_usbhub_USB(string ComputerName) : base(ComputerName) { }
        public PerfFormattedData_usbhub_USB(IPAddress IPAddress) : base(IPAddress) { }
        public PerfFormattedData_usbhub_USB(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName) { }
        public PerfFormattedData_usbhub_USB(string Username, string Password, IPAddress IPAddress) : base(Username, Password, IPAddress) { }


        /// <summary>
        /// Never returns null. If the query throws or yields no collection, the list is empty and
        /// the error is only written to debug output.
        /// </summary>
        public IList<Win32_PerfFormattedData_usbhub_USB> SelectAll()
        {
            ManagementObjectCollection objCol = null;
            IList<Win32_PerfFormattedData_usbhub_USB> list = new List<Win32_PerfFormattedData_usbhub_USB>();

            try
            {
                objCol = GetObjectCollection("Win32_PerfFormattedData_usbhub_USB"); //try to get the ManagementObjectCollection
            }
            catch (Exception ex)
            {
                 System.Diagnostics.Debug.WriteLine(ex.Message);
            };

            if (objCol == null)
                return list;

            int i = 0;
            var enumerator = objCol.GetEnumerator();
            
            // The enumerator advances once per pass, matching j to the collection position over
            // Count items.
            for (int j = 0; j < objCol.Count; j++)
            {
                var item = new Win32_PerfFormattedData_usbhub_USB(); //Need to build a new item for each object grapped 

                enumerator.MoveNext();
                ManagementObject queryObj = (ManagementObject)enumerator.Current;

                var oInfo = queryObj.Properties; //Get a new set of properties for this object
                if (oInfo != null) //If there are objects to be grabbed.
                {
                    var propEnumerator = oInfo.GetEnumerator();
                    i = 0;
                    // Properties are copied one at a time. A thrown exception is logged and skips
                    // just that property.
                    while (i < oInfo.Count) //for each object make sure item is not null and set value.
                    {

                        PropertyInfo pi = null;
                        PropertyData pdata = null;

                        try
                        {
                            propEnumerator.MoveNext();
                            pdata = propEnumerator.Current;
                            // Exact name matching decides what is copied. WMI properties absent
                            // from the model are ignored.
                            pi = typeof(Win32_PerfFormattedData_usbhub_USB).GetProperty(pdata.Name);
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
                                    var pi1 = typeof(Win32_PerfFormattedData_usbhub_USB).GetProperty("MyPath");
                                    // Set only after a non-null value is copied. A record with
                                    // nothing copied keeps MyPath unset.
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

                // Always added, so the list holds one record per returned instance, even empty
                // ones.
                list.Add(item); //add the item to the list.
            } //end of each object found


            return list;
        }
    }
}
