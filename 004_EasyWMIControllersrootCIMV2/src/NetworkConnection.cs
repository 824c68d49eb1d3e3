/*
 * Fetches the Win32_NetworkConnection instances through WMIBase and returns them as
 * Win32_NetworkConnection models. Construction only selects the machine, by name or IP address,
 * with or without a username and password; SelectAll does the work. It walks the instances and
 * their properties with paired counters and enumerators. Each non-null value is copied by
 * reflection to the same-named model property, and the instance path is recorded in MyPath.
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
    public class NetworkConnection : WMIBase, IWDObject<Win32_NetworkConnection>
    {
        /// <summary>
        /// The parameterless overload passes nothing to WMIBase, so the target is whatever the
        /// base's parameterless constructor chooses.
        /// </summary>
        public NetworkConnection() : base() { }
        public NetworkConnection(string ComputerName) : base(ComputerName) { }
        public NetworkConnection(IPAddress IPAddress) : base(IPAddress) { }
        public NetworkConnection(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName) { }
        public NetworkConnection(string Username, string Password, IPAddress IPAddress) : base(Username, Password, IPAddress) { }
        
        public IList<Win32_NetworkConnection> SelectAll()
        {
            ManagementObjectCollection ManagementObject = null;
            IList<Win32_NetworkConnection> myWList = new List<Win32_NetworkConnection>();
            
            try
            {
                ManagementObject = this.GetObjectCollection("Win32_NetworkConnection");
            }
            catch (Exception E)
            {
                // Only the message is logged and the exception is not rethrown, so to the caller a
                // connection or query failure shows up as an empty list.
                Debug.WriteLine(E.Message);
            }
            
            int PropCounter = 0;

            if (ManagementObject == null)
            {
                return myWList;
            }

            ManagementObjectCollection.ManagementObjectEnumerator ObjectEnumerator = ManagementObject.GetEnumerator();

            for (int i = 0; i < ManagementObject.Count; i++)
            {
                Win32_NetworkConnection p = new Win32_NetworkConnection();
                ObjectEnumerator.MoveNext();
                ManagementObject current = (ManagementObject)ObjectEnumerator.Current;

                PropertyDataCollection PropCollection = current.Properties;

                // Guards the property walk; an instance without a property collection is still
                // added below as an unfilled model.
                if (PropCollection != null)
                {
                    PropertyDataCollection.PropertyDataEnumerator PropEnumerator = PropCollection.GetEnumerator();

                    // PropCounter is reset to 0 here for each instance and limits the passes to
                    // the property count, with one MoveNext per pass.
                    for (PropCounter = 0; PropCounter < PropCollection.Count; PropCounter++)
                    {
                        PropertyInfo Prop = null;
                        PropertyData Data = null;

                        try
                        {
                            PropEnumerator.MoveNext();
                            Data = (PropertyData)PropEnumerator.Current;
                            Prop = typeof(Win32_NetworkConnection).GetProperty(Data.Name);
                        }
                        catch (Exception E)
                        {
                            Debug.WriteLine(E.Message);
                        }

                        try
                        {
                            // Prop is checked first, so Data.Value is read only when the name
                            // lookup succeeded and Data is set; null values are skipped and leave
                            // the model member at its default.
                            if (Prop != null && Data.Value != null)
                            {
                                Prop.SetValue(p, Data.Value, null);
                                PropertyInfo MyPathProp = typeof(Win32_NetworkConnection).GetProperty("MyPath");
                                MyPathProp.SetValue(p, current.Path.ToString(), null);
                                
                            }
                        }
                        catch (Exception E)
                        {
                            Debug.WriteLine(E.Message);
                        }
                    }
                }

                myWList.Add(p);

            }
            return myWList;
        }
    }
}
