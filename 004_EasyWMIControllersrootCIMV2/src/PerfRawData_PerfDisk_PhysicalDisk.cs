/*
 * Reads every instance of the WMI class Win32_PerfRawData_PerfDisk_PhysicalDisk and turns each
 * into a model object of the same name. The constructors only pass connection details to WMIBase,
 * whose GetObjectCollection runs the query. SelectAll then uses reflection to copy each WMI
 * property whose name matches a public property on the model. Failures go to debug output rather
 * than being thrown, so a caller gets an empty or partly filled list instead of an exception.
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
    public class PerfRawData_PerfDisk_PhysicalDisk : WMIBase, EasyWMI.Interfaces.IWDObject<EasyWMI.Models.root.CIMV2.Win32_PerfRawData_PerfDisk_PhysicalDisk>
    {
        
        public PerfRawData_PerfDisk_PhysicalDisk()
        {
        }
        
        /// <summary>
        /// Each overload hands its arguments unchanged to the matching WMIBase constructor, so any
        /// connection rules live there.
        /// </summary>
        public PerfRawData_PerfDisk_PhysicalDisk(string ComputerName) : 
                base(ComputerName)
        {
        }
        
        public PerfRawData_PerfDisk_PhysicalDisk(IPAddress IPAddress) : 
                base(IPAddress)
        {
        }
        
        public PerfRawData_PerfDisk_PhysicalDisk(string Username, string Password, string ComputerName) : 
                base(Username, Password, ComputerName)
        {
        }
        
        public PerfRawData_PerfDisk_PhysicalDisk(string Username, string Password, IPAddress IPAddress) : 
                base(Username, Password, IPAddress)
        {
        }

        /// <summary>
        /// Select all Win32_PerfRawData_PerfDisk_PhysicalDisk.
        /// </summary>
        public IList<EasyWMI.Models.root.CIMV2.Win32_PerfRawData_PerfDisk_PhysicalDisk> SelectAll()
        {
            ManagementObjectCollection objectCollection = null;
            IList<EasyWMI.Models.root.CIMV2.Win32_PerfRawData_PerfDisk_PhysicalDisk> listWin32_PerfRawData_PerfDisk_PhysicalDisk = new List<EasyWMI.Models.root.CIMV2.Win32_PerfRawData_PerfDisk_PhysicalDisk>();

            try
            {
                objectCollection = this.GetObjectCollection(@"Win32_PerfRawData_PerfDisk_PhysicalDisk");
            }
            catch (Exception ex)
            {
                // When the query throws, objectCollection stays null and the check below returns
                // the empty list.
                Debug.WriteLine(ex.Message);
            }

            // The caller always gets a list, never null: a failed query returns it empty here, and
            // a query with no instances leaves the loop with nothing to add.
            if (objectCollection == null)
            {
                return listWin32_PerfRawData_PerfDisk_PhysicalDisk;
            }

            foreach (ManagementObject managementObject in objectCollection)
            {

                // One model is built per WMI instance and added even if none of its properties
                // could be copied, in which case it keeps its defaults.
                EasyWMI.Models.root.CIMV2.Win32_PerfRawData_PerfDisk_PhysicalDisk win32_PerfRawData_PerfDisk_PhysicalDisk = new EasyWMI.Models.root.CIMV2.Win32_PerfRawData_PerfDisk_PhysicalDisk();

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
                            // The lookup is by exact, case-sensitive name, so a WMI property with
                            // no model counterpart yields null and is skipped below.
                            propertyInfo = typeof(EasyWMI.Models.root.CIMV2.Win32_PerfRawData_PerfDisk_PhysicalDisk).GetProperty(objPropertyData.Name);
                        }
                        catch (Exception ex)
                        {
                            Debug.WriteLine(ex.Message);
                        }

                        try
                        {
                            if (propertyInfo != null && propertyData.Value != null)
                            {
                                // A value whose type does not fit the model property throws here,
                                // and the catch drops only this property before the loop
                                // continues.
                                propertyInfo.SetValue(win32_PerfRawData_PerfDisk_PhysicalDisk, propertyData.Value, null);

                                // The instance path is written again after every copied property,
                                // so MyPath is set only when at least one value was copied.
                                var myPath = typeof(EasyWMI.Models.root.CIMV2.Win32_PerfRawData_PerfDisk_PhysicalDisk).GetProperty("MyPath"); myPath.SetValue(win32_PerfRawData_PerfDisk_PhysicalDisk, managementObject.Path.ToString(), null);
                            }
                        }
                        catch (Exception ex)
                        {
                            Debug.WriteLine(ex.Message);
                        }
                    }
                }

                listWin32_PerfRawData_PerfDisk_PhysicalDisk.Add(win32_PerfRawData_PerfDisk_PhysicalDisk);
            }

            return listWin32_PerfRawData_PerfDisk_PhysicalDisk;
        }
    }
}
