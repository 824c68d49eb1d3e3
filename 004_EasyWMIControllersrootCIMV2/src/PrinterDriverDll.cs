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
    /// Reads every instance of the Win32_PrinterDriverDll class from the target computer and copies
    /// each one into a typed record. The constructors pass the target and optional credentials to
    /// WMIBase.
    /// </summary>
    public class PrinterDriverDll : WMIBase, IWDObject<Win32_PrinterDriverDll>
    {

		 public PrinterDriverDll() { }
        public PrinterDriverDll(string ComputerName) : base(ComputerName) { }
        public PrinterDriverDll(IPAddress IPAddress) : base(IPAddress) { }
        public PrinterDriverDll(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName) { }
        public PrinterDriverDll(string Username, string Password, IPAddress IPAddress) : base(Username, Password, IPAddress) { }


        /// <summary>
        /// Returns an empty list, never null, when the query throws or yields no collection. Errors
        /// are only written to debug output, so callers cannot tell failure from "no instances".
        /// </summary>
        public IList<Win32_PrinterDriverDll> SelectAll()
        {
            ManagementObjectCollection objCol = null;
            IList<Win32_PrinterDriverDll> list = new List<Win32_PrinterDriverDll>();

            try
            {
                objCol = GetObjectCollection("Win32_PrinterDriverDll"); //try to get the ManagementObjectCollection
            }
            catch (Exception ex)
            {
                 System.Diagnostics.Debug.WriteLine(ex.Message);
            };

            if (objCol == null)
                return list;

            int i = 0;
            var enumerator = objCol.GetEnumerator();
            
            // The enumerator is advanced once per pass, so it stays in step with j. Only the first
            // Count objects are read.
            for (int j = 0; j < objCol.Count; j++)
            {
                var item = new Win32_PrinterDriverDll(); //Need to build a new item for each object grapped 

                enumerator.MoveNext();
                ManagementObject queryObj = (ManagementObject)enumerator.Current;

                var oInfo = queryObj.Properties; //Get a new set of properties for this object
                if (oInfo != null) //If there are objects to be grabbed.
                {
                    var propEnumerator = oInfo.GetEnumerator();
                    i = 0;
                    // Properties are read in enumeration order. A property whose lookup or
                    // assignment throws is skipped, and the rest of the record is still filled.
                    while (i < oInfo.Count) //for each object make sure item is not null and set value.
                    {

                        PropertyInfo pi = null;
                        PropertyData pdata = null;

                        try
                        {
                            propEnumerator.MoveNext();
                            pdata = propEnumerator.Current;
                            // Matching is by exact property name. WMI properties without a
                            // same-named model property are ignored.
                            pi = typeof(Win32_PrinterDriverDll).GetProperty(pdata.Name);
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
                                    var pi1 = typeof(Win32_PrinterDriverDll).GetProperty("MyPath");
                                    // MyPath is written only after a non-null value is copied, so
                                    // a record with no such values keeps MyPath unset.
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

                // Records are added even when no property was set, so the list length matches the
                // collection count.
                list.Add(item); //add the item to the list.
            } //end of each object found


            return list;
        }
    }
}
