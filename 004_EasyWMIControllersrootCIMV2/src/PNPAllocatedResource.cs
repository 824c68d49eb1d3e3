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
    /// Reads every instance of the Win32_PNPAllocatedResource class from the target computer into
    /// typed records. The constructors pass the computer and optional credentials to WMIBase.
    /// </summary>
    public class PNPAllocatedResource : WMIBase, IWDObject<Win32_PNPAllocatedResource>
    {

		 public PNPAllocatedResource() { }
        public PNPAllocatedResource(string ComputerName) : base(ComputerName) { }
        public PNPAllocatedResource(IPAddress IPAddress) : base(IPAddress) { }
        public PNPAllocatedResource(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName) { }
        public PNPAllocatedResource(string Username, string Password, IPAddress IPAddress) : base(Username, Password, IPAddress) { }


        /// <summary>
        /// If the query throws or returns no collection, an empty list is returned rather than
        /// null. The exception message only goes to debug output.
        /// </summary>
        public IList<Win32_PNPAllocatedResource> SelectAll()
        {
            ManagementObjectCollection objCol = null;
            IList<Win32_PNPAllocatedResource> list = new List<Win32_PNPAllocatedResource>();

            try
            {
                objCol = GetObjectCollection("Win32_PNPAllocatedResource"); //try to get the ManagementObjectCollection
            }
            catch (Exception ex)
            {
                 System.Diagnostics.Debug.WriteLine(ex.Message);
            };

            if (objCol == null)
                return list;

            int i = 0;
            var enumerator = objCol.GetEnumerator();
            
            // The enumerator moves once per pass of j. Reading and counting therefore cover the
            // same objects in the same order.
            for (int j = 0; j < objCol.Count; j++)
            {
                var item = new Win32_PNPAllocatedResource(); //Need to build a new item for each object grapped 

                enumerator.MoveNext();
                ManagementObject queryObj = (ManagementObject)enumerator.Current;

                var oInfo = queryObj.Properties; //Get a new set of properties for this object
                if (oInfo != null) //If there are objects to be grabbed.
                {
                    var propEnumerator = oInfo.GetEnumerator();
                    i = 0;
                    // Each property is handled on its own. If a lookup or assignment throws, that
                    // property is logged and skipped, and the loop continues.
                    while (i < oInfo.Count) //for each object make sure item is not null and set value.
                    {

                        PropertyInfo pi = null;
                        PropertyData pdata = null;

                        try
                        {
                            propEnumerator.MoveNext();
                            pdata = propEnumerator.Current;
                            // The lookup needs an exact name match. WMI properties with no
                            // matching model property leave the record untouched.
                            pi = typeof(Win32_PNPAllocatedResource).GetProperty(pdata.Name);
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
                                    var pi1 = typeof(Win32_PNPAllocatedResource).GetProperty("MyPath");
                                    // This runs only after a non-null value was assigned. A record
                                    // whose values were all null or unmatched therefore has no
                                    // MyPath.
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

                // Every object produces one record, even an empty one, so the output keeps one
                // entry per instance returned.
                list.Add(item); //add the item to the list.
            } //end of each object found


            return list;
        }
    }
}
