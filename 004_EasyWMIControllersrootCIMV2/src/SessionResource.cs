/*
 * Fetches every Win32_SessionResource instance from a target machine and returns them as
 * Models.root.CIMV2.Win32_SessionResource objects. The constructors pass the connection details to
 * WMIBase. SelectAll asks the base for the object collection and converts each WMI object by
 * copying same-named property values through reflection, then records the object's WMI path in
 * MyPath. Problems with single properties are written to debug output and do not stop the
 * conversion.
 */
using EasyWMI.Interfaces;
using System;
using System.Collections.Generic;
using System.Management;
using System.Reflection;

namespace EasyWMI.Controllers.root.CIMV2
{
    public class SessionResource : WMIBase, IWDObject<Models.root.CIMV2.Win32_SessionResource>
    {
        /// <summary>
        /// Each constructor only forwards to WMIBase: no arguments, a computer name, an IP address,
        /// or either of the last two with a username and password.
        /// </summary>
        public SessionResource() : base()
        {
        }

        public SessionResource(string ComputerName) : base(ComputerName)
        {
        }

        public SessionResource(System.Net.IPAddress IPAddress) : base(IPAddress)
        {
        }

        public SessionResource(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName)
        {
        }

        public SessionResource(string Username, string Password, System.Net.IPAddress IPAddress) : base(Username, Password, IPAddress)
        {
        }

        public IList<Models.root.CIMV2.Win32_SessionResource> SelectAll()
        {
            System.Management.ManagementObjectCollection ManagementObjectCollection = null;

            IList<Models.root.CIMV2.Win32_SessionResource> returnList = new List<Models.root.CIMV2.Win32_SessionResource>();
            // A failed query is logged and an empty list is returned.
            try
            {
                ManagementObjectCollection = GetObjectCollection("Win32_SessionResource");
            }
            catch (Exception e)
            {
                System.Diagnostics.Debug.WriteLine(e.Message);
                return returnList;
            }
            System.Management.ManagementObjectCollection.ManagementObjectEnumerator enu = ManagementObjectCollection.GetEnumerator();
            // The loop runs Count times and moves the shared enumerator one step each pass,
            // keeping the list in the same order as the WMI collection.
            for (int i = 0; i < ManagementObjectCollection.Count; i++)
            {
                Models.root.CIMV2.Win32_SessionResource Win32_SessionResource = new Models.root.CIMV2.Win32_SessionResource();
                enu.MoveNext();
                System.Management.ManagementObject queryObj = (System.Management.ManagementObject)enu.Current;
                System.Management.PropertyDataCollection PropertyDataCollection = queryObj.Properties;
                if (PropertyDataCollection != null)
                {
                    System.Management.PropertyDataCollection.PropertyDataEnumerator enu2 = PropertyDataCollection.GetEnumerator();
                    for (int j = 0; j < PropertyDataCollection.Count; j++)
                    {
                        // These are cleared each pass, so a failure in the try below leaves
                        // myPropertyInfo null and the copy step does nothing for that property.
                        System.Reflection.PropertyInfo myPropertyInfo = null;
                        System.Management.PropertyData myPropertyData = null;
                        try
                        {
                            enu2.MoveNext();
                            myPropertyData = (System.Management.PropertyData)enu2.Current;
                            // Lookup is by exact, case-sensitive name on public properties of the
                            // model. WMI properties the model lacks return null and are skipped.
                            myPropertyInfo = typeof(Models.root.CIMV2.Win32_SessionResource).GetProperty(myPropertyData.Name);
                        }
                        catch (Exception e)
                        {
                            System.Diagnostics.Debug.WriteLine(e.Message);
                        }
                        try
                        {
                            // A null value leaves the model property at its default. A value of an
                            // incompatible type makes SetValue throw, and that error is only
                            // logged.
                            if (((myPropertyInfo != null) && (myPropertyData.Value != null)))
                            {
                                myPropertyInfo.SetValue(Win32_SessionResource, myPropertyData.Value, null);
                                // The same path is stored again for every property copied, so
                                // MyPath stays empty only when no property of this object was
                                // copied.
                                PropertyInfo myPath = typeof(Models.root.CIMV2.Win32_SessionResource).GetProperty("MyPath");
                                myPath.SetValue(Win32_SessionResource, queryObj.Path.ToString(), null);
                            }
                        }
                        catch (Exception e)
                        {
                            System.Diagnostics.Debug.WriteLine(e.Message);
                        }
                    }
                }
                // One model is added per WMI object, whether or not any of its properties were
                // filled.
                returnList.Add(Win32_SessionResource);
            }
            return returnList;

        }
    }
}
