/*
 * Produces a list of Win32_SystemAccount models, one per instance that the inherited
 * GetObjectCollection returns for the Win32_SystemAccount class. Each ManagementObject's
 * properties are matched by exact name to the model's public properties through reflection.
 * Non-null values are assigned, and the object's path is stored in MyPath. Query and per-property
 * errors go to Debug.WriteLine, leaving the result empty or the affected property unset.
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
    public class SystemAccount : WMIBase, IWDObject<Win32_SystemAccount>
    {
        public SystemAccount()
        {

        } 

        public SystemAccount(string ComputerName) : base(ComputerName) { } 

        public SystemAccount(IPAddress IPAddress) : base(IPAddress) { } 

        public SystemAccount(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName) { } 

        public SystemAccount(string Username, string Password, IPAddress IPAddress) : base(Username, Password, IPAddress) { }

        public IList<Win32_SystemAccount> SelectAll()
        {
            ManagementObjectCollection query = null;
            IList<Win32_SystemAccount> result = new List<Win32_SystemAccount>();
            try
            {
                // If this call throws, query stays null and the method falls through to the early
                // return with an empty list.
                query = GetObjectCollection("Win32_SystemAccount");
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
            // Each pass performs exactly one MoveNext, so the enumerator and i stay in step: pass
            // 0 reads the first object, and pass Count-1 reads the last.
            for (int i = 0; i < query.Count; i++)
            {
                Win32_SystemAccount item = new Win32_SystemAccount();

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

                            info = typeof(Win32_SystemAccount).GetProperty(property.Name);
                        }
                        catch (System.Exception ex)
                        {
                            Debug.WriteLine(ex.Message);
                        }

                        try
                        {
                            // A property present in WMI but not on the model, or one with a null
                            // value, is passed over here, so the model keeps its initial value for
                            // it.
                            if (info != null && property.Value != null)
                            {
                                info.SetValue(item, property.Value, null);
                                PropertyInfo pathInfo = typeof(Win32_SystemAccount).GetProperty("MyPath");
                                // The path is read from the ManagementObject, not from the
                                // property, so every copy writes the same string for a given
                                // object.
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
