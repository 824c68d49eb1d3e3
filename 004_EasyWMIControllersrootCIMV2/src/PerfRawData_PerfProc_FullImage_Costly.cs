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
    /// Reads every Win32_PerfRawData_PerfProc_FullImage_Costly instance from the target computer
    /// into typed records. The connection details given to these constructors are handled by
    /// WMIBase.
    /// </summary>
    public class PerfRawData_PerfProc_FullImage_Costly : WMIBase, IWDObject<Win32_PerfRawData_PerfProc_FullImage_Costly>
    {

		 public PerfRawData_PerfProc_FullImage_Costly() { }
        public PerfRawData_PerfProc_FullImage_Costly(string ComputerName) : base(ComputerName) { }
        public PerfRawData_PerfProc_FullImage_Costly(IPAddress IPAddress) : base(IPAddress) { }
        public PerfRawData_PerfProc_FullImage_Costly(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName) { }
        public PerfRawData_PerfProc_FullImage_Costly(string Username, string Password, IPAddress IPAddress) : base(Username, Password, IPAddress) { }


        /// <summary>
        /// Never returns null. A query exception or a null collection gives an empty list, and the
        /// message is written only to debug output, so an empty result does not prove there were no
        /// instances.
        /// </summary>
        public IList<Win32_PerfRawData_PerfProc_FullImage_Costly> SelectAll()
        {
            ManagementObjectCollection objCol = null;
            IList<Win32_PerfRawData_PerfProc_FullImage_Costly> list = new List<Win32_PerfRawData_PerfProc_FullImage_Costly>();

            try
            {
                objCol = GetObjectCollection("Win32_PerfRawData_PerfProc_FullImage_Costly"); //try to get the ManagementObjectCollection
            }
            catch (Exception ex)
            {
                 System.Diagnostics.Debug.WriteLine(ex.Message);
            };

            if (objCol == null)
                return list;

            int i = 0;
            var enumerator = objCol.GetEnumerator();
            
            // One MoveNext per pass keeps the enumerator aligned with j over exactly Count
            // objects.
            for (int j = 0; j < objCol.Count; j++)
            {
                var item = new Win32_PerfRawData_PerfProc_FullImage_Costly(); //Need to build a new item for each object grapped 

                enumerator.MoveNext();
                ManagementObject queryObj = (ManagementObject)enumerator.Current;

                var oInfo = queryObj.Properties; //Get a new set of properties for this object
                if (oInfo != null) //If there are objects to be grabbed.
                {
                    var propEnumerator = oInfo.GetEnumerator();
                    i = 0;
                    // Properties are copied in enumeration order. A failure in one property is
                    // logged and skipped without stopping the others.
                    while (i < oInfo.Count) //for each object make sure item is not null and set value.
                    {

                        PropertyInfo pi = null;
                        PropertyData pdata = null;

                        try
                        {
                            propEnumerator.MoveNext();
                            pdata = propEnumerator.Current;
                            // Only WMI properties whose name exactly matches a model property are
                            // copied. The others are dropped.
                            pi = typeof(Win32_PerfRawData_PerfProc_FullImage_Costly).GetProperty(pdata.Name);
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
                                    var pi1 = typeof(Win32_PerfRawData_PerfProc_FullImage_Costly).GetProperty("MyPath");
                                    // MyPath is set each time a value is copied. If no value is
                                    // copied, the record has no path and cannot be told apart from
                                    // others by it.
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

                // Each instance yields one record, whether or not any property was filled.
                list.Add(item); //add the item to the list.
            } //end of each object found


            return list;
        }
    }
}
