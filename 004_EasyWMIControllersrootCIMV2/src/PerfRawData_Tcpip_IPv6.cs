/*
 * Loads every Win32_PerfRawData_Tcpip_IPv6 instance from WMI into a list of matching model
 * objects. The constructors forward connection arguments to WMIBase, and SelectAll asks that base
 * class for the instance collection. It then fills each model by reflection, copying every
 * non-null WMI property that has a same-named model property. Errors at any step are only written
 * to debug output, so the method returns whatever it managed to build.
 */
namespace EasyWMI.Controllers.root.CIMV2
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Management;
    using System.Net;
    using System.Reflection;
    
    /// <summary>
    /// Represents the class from root/cimv2.
    /// </summary>
    public class PerfRawData_Tcpip_IPv6 : WMIBase, EasyWMI.Interfaces.IWDObject<EasyWMI.Models.root.CIMV2.Win32_PerfRawData_Tcpip_IPv6>
    {
        
        public PerfRawData_Tcpip_IPv6()
        {
        }
        
        /// <summary>
        /// These overloads pass their arguments straight to WMIBase and do nothing else.
        /// </summary>
        public PerfRawData_Tcpip_IPv6(string ComputerName) : 
                base(ComputerName)
        {
        }
        
        public PerfRawData_Tcpip_IPv6(IPAddress IPAddress) : 
                base(IPAddress)
        {
        }
        
        public PerfRawData_Tcpip_IPv6(string Username, string Password, string ComputerName) : 
                base(Username, Password, ComputerName)
        {
        }
        
        public PerfRawData_Tcpip_IPv6(string Username, string Password, IPAddress IPAddress) : 
                base(Username, Password, IPAddress)
        {
        }

        /// <summary>
        /// Select all Win32_PerfRawData_Tcpip_IPv6.
        /// </summary>
        public IList<EasyWMI.Models.root.CIMV2.Win32_PerfRawData_Tcpip_IPv6> SelectAll()
        {
            ManagementObjectCollection objectCollection = null;
            IList<EasyWMI.Models.root.CIMV2.Win32_PerfRawData_Tcpip_IPv6> listWin32_PerfRawData_Tcpip_IPv6 = new List<EasyWMI.Models.root.CIMV2.Win32_PerfRawData_Tcpip_IPv6>();

            try
            {
                objectCollection = this.GetObjectCollection(@"Win32_PerfRawData_Tcpip_IPv6");
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
            }

            // objectCollection is null here only when the query threw, and returning the new list
            // keeps the result non-null.
            if (objectCollection == null)
            {
                return listWin32_PerfRawData_Tcpip_IPv6;
            }

            foreach (ManagementObject managementObject in objectCollection)
            {

                // A model is created and added for each instance, even one whose values could not
                // be copied.
                EasyWMI.Models.root.CIMV2.Win32_PerfRawData_Tcpip_IPv6 win32_PerfRawData_Tcpip_IPv6 = new EasyWMI.Models.root.CIMV2.Win32_PerfRawData_Tcpip_IPv6();

                PropertyDataCollection objPropertyDataCollection = managementObject.Properties;

                if (objPropertyDataCollection != null)
                {

                    foreach (PropertyData objPropertyData in objPropertyDataCollection)
                    {
                        PropertyInfo propertyInfo = null;
                        PropertyData propertyData = null;

                        try
                        {
                            propertyData = objPropertyData;
                            // No match leaves propertyInfo null, and the check below treats that
                            // as a property to skip.
                            propertyInfo = typeof(EasyWMI.Models.root.CIMV2.Win32_PerfRawData_Tcpip_IPv6).GetProperty(objPropertyData.Name);
                        }
                        catch (Exception ex)
                        {
                            Debug.WriteLine(ex.Message);
                        }

                        try
                        {
                            // Both conditions must hold, so a null WMI value leaves the model's
                            // default in place.
                            if (propertyInfo != null && propertyData.Value != null)
                            {
                                // A type mismatch throws here, and because the try wraps a single
                                // property, only that property is lost.
                                propertyInfo.SetValue(win32_PerfRawData_Tcpip_IPv6, propertyData.Value, null);

                                // The same path string is stored after each copied property, so an
                                // instance with nothing copied gets no MyPath.
                                var myPath = typeof(EasyWMI.Models.root.CIMV2.Win32_PerfRawData_Tcpip_IPv6).GetProperty("MyPath"); myPath.SetValue(win32_PerfRawData_Tcpip_IPv6, managementObject.Path.ToString(), null);
                            }
                        }
                        catch (Exception ex)
                        {
                            Debug.WriteLine(ex.Message);
                        }
                    }
                }

                listWin32_PerfRawData_Tcpip_IPv6.Add(win32_PerfRawData_Tcpip_IPv6);
            }

            return listWin32_PerfRawData_Tcpip_IPv6;
        }
    }
}
