/*
 * Turns every Win32_PerfRawData_MSDTC_DistributedTransactionCoordinator object returned by the
 * inherited GetObjectCollection into a model of the same name. Each object's
 * PropertyDataCollection is walked and matched by name against the model's public properties
 * through reflection. Matched non-null values are assigned directly, along with the object's path.
 * Exceptions from the query and from each per-property step are logged with Debug.WriteLine and do
 * not stop the remaining work.
 */
using EasyWMI.Interfaces;
using EasyWMI.Models.root.CIMV2;
using System.Collections.Generic;
using System.Diagnostics;
using System.Management;
using System.Net;
using System.Reflection;

namespace EasyWMI.Controllers.root.CIMV2
{
    /// <summary>
    /// The class holds no state of its own; its constructors only forward to WMIBase, and SelectAll
    /// does the mapping required by IWDObject.
    /// </summary>
    public class PerfRawData_MSDTC_DistributedTransactionCoordinator : WMIBase, IWDObject<Win32_PerfRawData_MSDTC_DistributedTransactionCoordinator>
    {
        public PerfRawData_MSDTC_DistributedTransactionCoordinator()
        {

        } 

        public PerfRawData_MSDTC_DistributedTransactionCoordinator(string ComputerName) : base(ComputerName) { } 

        public PerfRawData_MSDTC_DistributedTransactionCoordinator(IPAddress IPAddress) : base(IPAddress) { } 

        public PerfRawData_MSDTC_DistributedTransactionCoordinator(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName) { } 

        public PerfRawData_MSDTC_DistributedTransactionCoordinator(string Username, string Password, IPAddress IPAddress) : base(Username, Password, IPAddress) { }

        public IList<Win32_PerfRawData_MSDTC_DistributedTransactionCoordinator> SelectAll()
        {
            ManagementObjectCollection query = null;
            IList<Win32_PerfRawData_MSDTC_DistributedTransactionCoordinator> result = new List<Win32_PerfRawData_MSDTC_DistributedTransactionCoordinator>();
            try
            {
                query = GetObjectCollection("Win32_PerfRawData_MSDTC_DistributedTransactionCoordinator");
            }
            catch (System.Exception ex)
            {
                Debug.WriteLine(ex.Message);
            }

            if (query == null)
            {
                return result;
            }

            ManagementObjectCollection.ManagementObjectEnumerator enumerator = query.GetEnumerator();
            // Index i only counts passes; the enumerator supplies the object, and MoveNext is
            // called before each Current read because a fresh enumerator sits before the first
            // element.
            for (int i = 0; i < query.Count; i++)
            {
                Win32_PerfRawData_MSDTC_DistributedTransactionCoordinator item = new Win32_PerfRawData_MSDTC_DistributedTransactionCoordinator();

                enumerator.MoveNext();
                ManagementObject MO = (ManagementObject)enumerator.Current;

                PropertyDataCollection properties = MO.Properties;

                if (properties != null)
                {
                    PropertyDataCollection.PropertyDataEnumerator propertyEnumerator = properties.GetEnumerator();
                    for (int p = 0; p < properties.Count; p++)
                    {
                        PropertyInfo info = null;
                        PropertyData property = null;
                        try
                        {
                            propertyEnumerator.MoveNext();
                            property = propertyEnumerator.Current;

                            // This lookup runs inside its own try so that a failure on one
                            // property is logged and the loop moves to the next property instead
                            // of abandoning the whole object.
                            info = typeof(Win32_PerfRawData_MSDTC_DistributedTransactionCoordinator).GetProperty(property.Name);
                        }
                        catch (System.Exception ex)
                        {
                            Debug.WriteLine(ex.Message);
                        }

                        try
                        {
                            if (info != null && property.Value != null)
                            {
                                // SetValue assigns the raw WMI value with no conversion; if its
                                // runtime type does not fit the model property, the exception
                                // lands in the catch below and that property stays at its default.
                                info.SetValue(item, property.Value, null);
                                PropertyInfo pathInfo = typeof(Win32_PerfRawData_MSDTC_DistributedTransactionCoordinator).GetProperty("MyPath");
                                pathInfo.SetValue(item, MO.Path.ToString(), null);
                            }
                        }
                        catch (System.Exception ex)
                        {
                            Debug.WriteLine(ex.Message);
                        }
                    }
                }

                result.Add(item);
            }
            return result;
        }
    }
}
