/*
 * Retrieves the Win32_SecuritySettingAccess instances over WMI and maps each one onto a
 * Win32_SecuritySettingAccess model. The constructors forward the target and credentials to
 * WMIBase. SelectAll fetches the collection and builds one model per instance. It copies each
 * non-null property value by reflection to the same-named public property and stores the instance
 * path in MyPath. Failures are written to Debug and do not stop the method.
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
    public class SecuritySettingAccess : WMIBase, IWDObject<Win32_SecuritySettingAccess>
    {
        public SecuritySettingAccess() : base() { }
        public SecuritySettingAccess(string ComputerName) : base(ComputerName) { }
        public SecuritySettingAccess(IPAddress IPAddress) : base(IPAddress) { }
        public SecuritySettingAccess(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName) { }
        public SecuritySettingAccess(string Username, string Password, IPAddress IPAddress) : base(Username, Password, IPAddress) { }
        
        public IList<Win32_SecuritySettingAccess> SelectAll()
        {
            ManagementObjectCollection ManagementObject = null;
            // Created before the fetch, so the same empty list can be returned if the fetch fails.
            IList<Win32_SecuritySettingAccess> myWList = new List<Win32_SecuritySettingAccess>();
            
            try
            {
                ManagementObject = this.GetObjectCollection("Win32_SecuritySettingAccess");
            }
            catch (Exception E)
            {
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
                Win32_SecuritySettingAccess p = new Win32_SecuritySettingAccess();
                ObjectEnumerator.MoveNext();
                ManagementObject current = (ManagementObject)ObjectEnumerator.Current;

                PropertyDataCollection PropCollection = current.Properties;

                if (PropCollection != null)
                {
                    PropertyDataCollection.PropertyDataEnumerator PropEnumerator = PropCollection.GetEnumerator();

                    // For an instance with 4 properties, passes 0 to 3 each call MoveNext once and
                    // read one PropertyData.
                    for (PropCounter = 0; PropCounter < PropCollection.Count; PropCounter++)
                    {
                        PropertyInfo Prop = null;
                        PropertyData Data = null;

                        try
                        {
                            PropEnumerator.MoveNext();
                            Data = (PropertyData)PropEnumerator.Current;
                            // A null result means the model has no public property with this exact
                            // name, and the value is dropped.
                            Prop = typeof(Win32_SecuritySettingAccess).GetProperty(Data.Name);
                        }
                        catch (Exception E)
                        {
                            Debug.WriteLine(E.Message);
                        }

                        try
                        {
                            if (Prop != null && Data.Value != null)
                            {
                                // SetValue is given null as the index argument, since these are
                                // plain, non-indexed properties.
                                Prop.SetValue(p, Data.Value, null);
                                PropertyInfo MyPathProp = typeof(Win32_SecuritySettingAccess).GetProperty("MyPath");
                                // The path text is the same for every copied value of this
                                // instance, so the repeated writes leave one value.
                                MyPathProp.SetValue(p, current.Path.ToString(), null);
                                
                            }
                        }
                        catch (Exception E)
                        {
                            // One failing property does not abort the instance; the remaining
                            // properties are still tried.
                            Debug.WriteLine(E.Message);
                        }
                    }
                }

                // Added even when PropCollection was null or nothing was copied.
                myWList.Add(p);

            }
            return myWList;
        }
    }
}
