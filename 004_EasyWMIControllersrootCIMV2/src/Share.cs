/*
 * Collects all Win32_Share instances from a machine as Models.root.CIMV2.Win32_Share objects. The
 * constructors pass the target and optional credentials to WMIBase, and SelectAll gets the object
 * collection from the base. Each WMI object is turned into a model by copying property values onto
 * model properties of the same name through reflection, and its WMI path is kept in MyPath.
 * Failures on single properties are written to debug output, and conversion continues.
 */
using EasyWMI.Interfaces;
using System;
using System.Collections.Generic;
using System.Management;
using System.Reflection;

namespace EasyWMI.Controllers.root.CIMV2
{
    public class Share : WMIBase, IWDObject<Models.root.CIMV2.Win32_Share>
    {
        /// <summary>
        /// These constructors only forward to WMIBase: default target, computer name or IP address,
        /// each of the last two optionally with a username and password.
        /// </summary>
        public Share() : base()
        {
        }

        public Share(string ComputerName) : base(ComputerName)
        {
        }

        public Share(System.Net.IPAddress IPAddress) : base(IPAddress)
        {
        }

        public Share(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName)
        {
        }

        public Share(string Username, string Password, System.Net.IPAddress IPAddress) : base(Username, Password, IPAddress)
        {
        }

        public IList<Models.root.CIMV2.Win32_Share> SelectAll()
        {
            System.Management.ManagementObjectCollection ManagementObjectCollection = null;

            IList<Models.root.CIMV2.Win32_Share> returnList = new List<Models.root.CIMV2.Win32_Share>();
            // On a failed query a debug line is written and an empty list is returned.
            try
            {
                ManagementObjectCollection = GetObjectCollection("Win32_Share");
            }
            catch (Exception e)
            {
                System.Diagnostics.Debug.WriteLine(e.Message);
                return returnList;
            }
            System.Management.ManagementObjectCollection.ManagementObjectEnumerator enu = ManagementObjectCollection.GetEnumerator();
            // One enumerator step per pass, bounded by Count, so entries come out in the
            // collection's order.
            for (int i = 0; i < ManagementObjectCollection.Count; i++)
            {
                Models.root.CIMV2.Win32_Share Win32_Share = new Models.root.CIMV2.Win32_Share();
                enu.MoveNext();
                System.Management.ManagementObject queryObj = (System.Management.ManagementObject)enu.Current;
                System.Management.PropertyDataCollection PropertyDataCollection = queryObj.Properties;
                if (PropertyDataCollection != null)
                {
                    System.Management.PropertyDataCollection.PropertyDataEnumerator enu2 = PropertyDataCollection.GetEnumerator();
                    for (int j = 0; j < PropertyDataCollection.Count; j++)
                    {
                        // Cleared every pass, so if the property read below throws, myPropertyInfo
                        // stays null and nothing is copied for that property.
                        System.Reflection.PropertyInfo myPropertyInfo = null;
                        System.Management.PropertyData myPropertyData = null;
                        try
                        {
                            enu2.MoveNext();
                            myPropertyData = (System.Management.PropertyData)enu2.Current;
                            // Case-sensitive lookup of a public model property with this WMI name.
                            // Names the model does not define give null and are skipped.
                            myPropertyInfo = typeof(Models.root.CIMV2.Win32_Share).GetProperty(myPropertyData.Name);
                        }
                        catch (Exception e)
                        {
                            System.Diagnostics.Debug.WriteLine(e.Message);
                        }
                        try
                        {
                            // Null values are skipped, leaving the model default in place. A value
                            // that does not fit the property's type makes SetValue throw, and the
                            // catch only logs it.
                            if (((myPropertyInfo != null) && (myPropertyData.Value != null)))
                            {
                                myPropertyInfo.SetValue(Win32_Share, myPropertyData.Value, null);
                                // MyPath is written with the same path after each copied property,
                                // so it stays unset only when nothing was copied.
                                PropertyInfo myPath = typeof(Models.root.CIMV2.Win32_Share).GetProperty("MyPath");
                                myPath.SetValue(Win32_Share, queryObj.Path.ToString(), null);
                            }
                        }
                        catch (Exception e)
                        {
                            System.Diagnostics.Debug.WriteLine(e.Message);
                        }
                    }
                }
                // Every WMI object adds one model, even when none of its properties were filled.
                returnList.Add(Win32_Share);
            }
            return returnList;

        }
    }
}
