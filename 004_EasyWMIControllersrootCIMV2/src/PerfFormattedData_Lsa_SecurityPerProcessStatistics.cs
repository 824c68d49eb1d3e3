/*
 * Collects the Win32_PerfFormattedData_Lsa_SecurityPerProcessStatistics instances and returns one
 * model object of the same name per instance. The five constructors forward a machine name or IP
 * address and optional credentials to WMIBase, which SelectAll relies on for GetObjectCollection.
 * From there control runs through two nested enumerations, first the instances and then their
 * properties. Each property value is set onto the model by reflection when a public property with
 * that name exists. Exceptions at the fetch and at each property are caught and written to Debug,
 * so partial data is returned rather than an error.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Management;
using System.Collections;
using EasyWMI.Models.root.CIMV2;
using EasyWMI.Interfaces;
using System.Diagnostics;
using System.Reflection;


namespace EasyWMI.Controllers.root.CIMV2
{
    public class PerfFormattedData_Lsa_SecurityPerProcessStatistics : WMIBase, IWDObject<Win32_PerfFormattedData_Lsa_SecurityPerProcessStatistics>
    {
        public PerfFormattedData_Lsa_SecurityPerProcessStatistics() : base() { }
        public PerfFormattedData_Lsa_SecurityPerProcessStatistics(string ComputerName) : base(ComputerName) { }
        public PerfFormattedData_Lsa_SecurityPerProcessStatistics(IPAddress IPAddress) : base(IPAddress) { }
        public PerfFormattedData_Lsa_SecurityPerProcessStatistics(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName) { }
        public PerfFormattedData_Lsa_SecurityPerProcessStatistics(string Username, string Password, IPAddress IPAddress) : base(Username, Password, IPAddress) { }
        
        public IList<Win32_PerfFormattedData_Lsa_SecurityPerProcessStatistics> SelectAll()
        {
            // Holds the query result; it remains null if the call below throws, and the check
            // after the try relies on that.
            ManagementObjectCollection ManagementObject = null;
            IList<Win32_PerfFormattedData_Lsa_SecurityPerProcessStatistics> myWList = new List<Win32_PerfFormattedData_Lsa_SecurityPerProcessStatistics>();
            
            try
            {
                ManagementObject = this.GetObjectCollection("Win32_PerfFormattedData_Lsa_SecurityPerProcessStatistics");
            }
            catch (Exception E)
            {
                Debug.WriteLine(E.Message);
            }
            
            // Declared once and reused: the inner loop resets it to 0 for every instance.
            int PropCounter = 0;

            if (ManagementObject == null)
            {
                return myWList;
            }

            ManagementObjectCollection.ManagementObjectEnumerator ObjectEnumerator = ManagementObject.GetEnumerator();

            for (int i = 0; i < ManagementObject.Count; i++)
            {
                Win32_PerfFormattedData_Lsa_SecurityPerProcessStatistics p = new Win32_PerfFormattedData_Lsa_SecurityPerProcessStatistics();
                ObjectEnumerator.MoveNext();
                // The enumerator's Current is cast to ManagementObject to reach its Properties and
                // Path.
                ManagementObject current = (ManagementObject)ObjectEnumerator.Current;

                PropertyDataCollection PropCollection = current.Properties;

                if (PropCollection != null)
                {
                    PropertyDataCollection.PropertyDataEnumerator PropEnumerator = PropCollection.GetEnumerator();

                    for (PropCounter = 0; PropCounter < PropCollection.Count; PropCounter++)
                    {
                        PropertyInfo Prop = null;
                        PropertyData Data = null;

                        try
                        {
                            PropEnumerator.MoveNext();
                            Data = (PropertyData)PropEnumerator.Current;
                            // The lookup targets the model type, not the WMI instance, so names
                            // present only in WMI fall through with Prop null.
                            Prop = typeof(Win32_PerfFormattedData_Lsa_SecurityPerProcessStatistics).GetProperty(Data.Name);
                        }
                        catch (Exception E)
                        {
                            Debug.WriteLine(E.Message);
                        }

                        try
                        {
                            if (Prop != null && Data.Value != null)
                            {
                                // When the value does not fit the model property's type, SetValue
                                // throws, and the catch below leaves that property at its default.
                                Prop.SetValue(p, Data.Value, null);
                                PropertyInfo MyPathProp = typeof(Win32_PerfFormattedData_Lsa_SecurityPerProcessStatistics).GetProperty("MyPath");
                                MyPathProp.SetValue(p, current.Path.ToString(), null);
                                
                            }
                        }
                        catch (Exception E)
                        {
                            Debug.WriteLine(E.Message);
                        }
                    }
                }

                // One model per instance, in enumeration order, even when no property was set.
                myWList.Add(p);

            }
            return myWList;
        }
    }
}
