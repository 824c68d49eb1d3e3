using en = EasyWMI.Models.root.CIMV2;
using System;
using System.Net;
using System.Management;
using System.Diagnostics;
using System.Reflection;
using System.Collections.Generic;

namespace EasyWMI.Controllers.root.CIMV2
{
    /// <summary>
    /// Each instance returned by the query becomes one model object; model properties are matched
    /// to query properties by exact name.
    /// </summary>
    public class PerfFormattedData_Counters_IPsecAuthIPv4
        : WMIBase, EasyWMI.Interfaces.IWDObject<en.Win32_PerfFormattedData_Counters_IPsecAuthIPv4>
    {
        #region == Constructors ==

        /// <summary>
        ///		Default Constructor.
        /// </summary>
        public PerfFormattedData_Counters_IPsecAuthIPv4() : base() { }

        /// <summary>
        ///		Constructor with an alternative computer name.
        /// </summary>
        /// <param name="ComputerName">
        ///		Name of the computer you want to connect to.
        /// </param>
        public PerfFormattedData_Counters_IPsecAuthIPv4(string ComputerName) : base(ComputerName) { }

        /// <summary>
        ///		Constructor with an alternative remote ip address.
        /// </summary>
        /// <param name="IPAddress">
        ///		Remote IP address you want to connect to.
        /// </param>
        public PerfFormattedData_Counters_IPsecAuthIPv4(IPAddress IPAddress) : base(IPAddress) { }

        /// <summary>
        ///		Constructor with an alternative remote computer name.
        /// </summary>
        /// <param name="Username">
        ///		Username to use for the connection.
        /// </param>
        /// <param name="Password">
        ///		Password for the user.
        /// </param>
        /// <param name="ComputerName">
        ///		Name of the computer you want to connect to.
        /// </param>
        public PerfFormattedData_Counters_IPsecAuthIPv4(string Username, string Password, string ComputerName)
            : base(Username, Password, ComputerName) { }

        /// <summary>
        ///		Constructor with an alternative remote computer.
        /// </summary>
        /// <param name="Username">
        ///		Username to use for the connection.
        /// </param>
        /// <param name="Password">
        ///		Password for the user.
        /// </param>
        /// <param name="IPAddress">
        ///		Remote IP address you want to connect to.
        /// </param>
        public PerfFormattedData_Counters_IPsecAuthIPv4(string Username, string Password, IPAddress IPAddress)
            : base(Username, Password, IPAddress) { }

        #endregion


        #region == Interface Implementation ==

        /// <summary>
        ///		Selects all Win32_PerfFormattedData_Counters_IPsecAuthIPv4 instances.
        /// </summary>
        public IList<en.Win32_PerfFormattedData_Counters_IPsecAuthIPv4> SelectAll()
        {
            ManagementObjectCollection collection = null;

            IList<en.Win32_PerfFormattedData_Counters_IPsecAuthIPv4> returnList = new List<en.Win32_PerfFormattedData_Counters_IPsecAuthIPv4>();

            // Connection or query failures are only written to debug output; the caller then gets
            // an empty list, which looks the same as a query that found no instances.
            try { collection = GetObjectCollection("Win32_PerfFormattedData_Counters_IPsecAuthIPv4"); }
            catch (Exception ex) { Debug.WriteLine(ex.Message); }

            if (collection == null)
                return returnList;

            ManagementObjectCollection.ManagementObjectEnumerator enumerator = collection.GetEnumerator();

            for (int i = 0; i < collection.Count; i++)
            {
                //  create a new instance of the model for the return list
                en.Win32_PerfFormattedData_Counters_IPsecAuthIPv4 returnObject = new en.Win32_PerfFormattedData_Counters_IPsecAuthIPv4();

                // The outer loop is bounded by collection.Count, not by the result of MoveNext, so
                // each pass advances exactly one instance and the enumerator stays in step with i.
                enumerator.MoveNext();
                ManagementObject managementObject = ((ManagementObject)enumerator.Current);

                PropertyDataCollection properties = managementObject.Properties;

                // A null property collection still yields a default model object in the list.
                if (properties != null)
                {
                    PropertyDataCollection.PropertyDataEnumerator propertyEnumerator = properties.GetEnumerator();

                    for (int j = 0; j < properties.Count; j++)
                    {
                        //  seat the propertyInfo
                        PropertyInfo propertyInfo = null;
                        PropertyData propertyData = null;
                        try
                        {
                            //  get propertydatacollection item
                            propertyEnumerator.MoveNext();
                            // If MoveNext or the name lookup throws, propertyInfo stays null and
                            // the second try skips this property instead of setting anything;
                            // later properties are still read.
                            propertyData = propertyEnumerator.Current;

                            //  get the name of a possible matching property on the model
                            propertyInfo = typeof(en.Win32_PerfFormattedData_Counters_IPsecAuthIPv4)
                                .GetProperty(propertyData.Name);
                        }
                        catch (Exception ex) { Debug.WriteLine(ex.Message); }
                        // Conversion failures from SetValue are confined to this one property, so
                        // a single mismatched type leaves that model property at its default and
                        // the rest of the instance is still filled.
                        try
                        {
                            //  if the model has a matching property
                            if (propertyInfo != null && propertyData.Value != null)
                            {
                                //  set the value of the property for the return object using the value from the object collection
                                propertyInfo.SetValue(returnObject, propertyData.Value, null);

                                //  set the path of the management object on the model
                                PropertyInfo myPath = typeof(en.Win32_PerfFormattedData_Counters_IPsecAuthIPv4)
                                    .GetProperty("MyPath");

                                // MyPath is only set inside the matching-property branch, so an
                                // instance whose properties all fail to match or are null keeps
                                // MyPath unset, while one with several matches rewrites the same
                                // path each time.
                                myPath.SetValue(returnObject, managementObject.Path.ToString(), null);
                            }
                        }
                        catch (Exception ex) { Debug.WriteLine(ex.Message); }
                    }
                }

                // The model object is added even when no property could be copied, so the list
                // always holds one entry per returned instance.
                returnList.Add(returnObject);
            }

            return returnList;
        }

        #endregion
    }
}
