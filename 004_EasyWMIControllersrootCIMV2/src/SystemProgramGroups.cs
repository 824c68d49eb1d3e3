/*
 * Retrieves every Win32_SystemProgramGroups instance from a machine and maps each onto a
 * Models.root.CIMV2.Win32_SystemProgramGroups object. The constructors pass the target and
 * optional credentials to WMIBase, whose GetObjectCollection runs the query used by SelectAll. For
 * each WMI object, values are copied onto model properties of the same name through reflection,
 * and the object's WMI path is stored in MyPath. Errors on individual properties go to debug
 * output and do not end the loop.
 */
using EasyWMI.Interfaces;
using System;
using System.Collections.Generic;
using System.Management;
using System.Reflection;

namespace EasyWMI.Controllers.root.CIMV2
{
    public class SystemProgramGroups : WMIBase, IWDObject<Models.root.CIMV2.Win32_SystemProgramGroups>
    {
        /// <summary>
        /// Every constructor forwards to WMIBase with the default target, a computer name or an IP
        /// address, optionally paired with a username and password.
        /// </summary>
        public SystemProgramGroups() : base()
        {
        }

        public SystemProgramGroups(string ComputerName) : base(ComputerName)
        {
        }

        public SystemProgramGroups(System.Net.IPAddress IPAddress) : base(IPAddress)
        {
        }

        public SystemProgramGroups(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName)
        {
        }

        public SystemProgramGroups(string Username, string Password, System.Net.IPAddress IPAddress) : base(Username, Password, IPAddress)
        {
        }

        public IList<Models.root.CIMV2.Win32_SystemProgramGroups> SelectAll()
        {
            System.Management.ManagementObjectCollection ManagementObjectCollection = null;

            IList<Models.root.CIMV2.Win32_SystemProgramGroups> returnList = new List<Models.root.CIMV2.Win32_SystemProgramGroups>();
            // A failed query is only written to debug output, and an empty list is returned.
            try
            {
                ManagementObjectCollection = GetObjectCollection("Win32_SystemProgramGroups");
            }
            catch (Exception e)
            {
                System.Diagnostics.Debug.WriteLine(e.Message);
                return returnList;
            }
            System.Management.ManagementObjectCollection.ManagementObjectEnumerator enu = ManagementObjectCollection.GetEnumerator();
            // The loop is bounded by Count and the enumerator moves forward once per pass, so list
            // order follows the WMI collection.
            for (int i = 0; i < ManagementObjectCollection.Count; i++)
            {
                Models.root.CIMV2.Win32_SystemProgramGroups Win32_SystemProgramGroups = new Models.root.CIMV2.Win32_SystemProgramGroups();
                enu.MoveNext();
                System.Management.ManagementObject queryObj = (System.Management.ManagementObject)enu.Current;
                System.Management.PropertyDataCollection PropertyDataCollection = queryObj.Properties;
                if (PropertyDataCollection != null)
                {
                    System.Management.PropertyDataCollection.PropertyDataEnumerator enu2 = PropertyDataCollection.GetEnumerator();
                    for (int j = 0; j < PropertyDataCollection.Count; j++)
                    {
                        // Reset on every pass; when reading the property throws, myPropertyInfo
                        // remains null and the copy step below skips that property.
                        System.Reflection.PropertyInfo myPropertyInfo = null;
                        System.Management.PropertyData myPropertyData = null;
                        try
                        {
                            enu2.MoveNext();
                            myPropertyData = (System.Management.PropertyData)enu2.Current;
                            // Looks up a public model property whose name exactly matches the WMI
                            // name, case-sensitive. WMI properties without a match return null and
                            // are ignored.
                            myPropertyInfo = typeof(Models.root.CIMV2.Win32_SystemProgramGroups).GetProperty(myPropertyData.Name);
                        }
                        catch (Exception e)
                        {
                            System.Diagnostics.Debug.WriteLine(e.Message);
                        }
                        try
                        {
                            // Null values are left out, keeping the model default. A type mismatch
                            // makes SetValue throw, and the exception is written to debug output
                            // and otherwise ignored.
                            if (((myPropertyInfo != null) && (myPropertyData.Value != null)))
                            {
                                myPropertyInfo.SetValue(Win32_SystemProgramGroups, myPropertyData.Value, null);
                                // The path is assigned again after each copied property, so MyPath
                                // holds the object's path once any property is copied and stays
                                // unset otherwise.
                                PropertyInfo myPath = typeof(Models.root.CIMV2.Win32_SystemProgramGroups).GetProperty("MyPath");
                                myPath.SetValue(Win32_SystemProgramGroups, queryObj.Path.ToString(), null);
                            }
                        }
                        catch (Exception e)
                        {
                            System.Diagnostics.Debug.WriteLine(e.Message);
                        }
                    }
                }
                // One model is added per queried object, even if none of its properties could be
                // set.
                returnList.Add(Win32_SystemProgramGroups);
            }
            return returnList;

        }
    }
}
