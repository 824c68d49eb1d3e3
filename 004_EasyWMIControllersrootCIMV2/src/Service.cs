/*
 * Fetches every Win32_Service instance known to WMI on the target machine and returns them as
 * Win32_Service model objects. Which machine is queried, and with which credentials, depends only
 * on the constructor used, because each one calls the matching WMIBase constructor. SelectAll then
 * requests the class through GetObjectCollection and fills each model's same-named properties by
 * reflection, recording failures in Debug output.
 */
using EasyWMI.Interfaces;
using EasyWMI.Models.root.CIMV2;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Management;
using System.Net;
using System.Reflection;
namespace EasyWMI.Controllers.root.CIMV2
{
    public class Service : WMIBase, IWDObject<Win32_Service>
    {
        public Service() : base()
        { }

        public Service(string ComputerName) : base(ComputerName)
        { }

        public Service(IPAddress IPAddress) : base(IPAddress)
        { }

        public Service(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName)
        { }

        public Service(string Username, string Password, IPAddress IPAddress) : base(Username, Password, IPAddress)
        { }

        #region GENERIC
        /// <summary>
        /// For example, if three services come back and one property of the second fails to
        /// convert, three models are returned and only that field of the second is missing.
        /// </summary>
        public IList<Win32_Service> SelectAll()
        {
            ManagementObjectCollection col = null;
            IList<Win32_Service> result = new List<Win32_Service>();
            try
            {
                col = base.GetObjectCollection("Win32_Service");
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
            }
            // A null collection ends the call here, returning the empty list created above.
            if (col == null)
                return result;

            ManagementObjectCollection.ManagementObjectEnumerator objEnumerator = col.GetEnumerator();
            for (int i = 0; i < col.Count; i++)
            {
                Win32_Service classObject = new Win32_Service();
                // Advancing before reading Current is required, because the enumerator starts
                // before the first element.
                objEnumerator.MoveNext();
                ManagementObject manageobj = ((ManagementObject)objEnumerator.Current);
                PropertyDataCollection properties = manageobj.Properties;
                if (properties != null)
                {
                    PropertyDataCollection.PropertyDataEnumerator propEnumerator = properties.GetEnumerator();
                    for (int k = 0; k < properties.Count; k++)
                    {
                        PropertyInfo theProp = null;
                        PropertyData myProp = null;
                        try
                        {
                            propEnumerator.MoveNext();
                            myProp = propEnumerator.Current;
                            theProp = typeof(Win32_Service).GetProperty(myProp.Name);
                        }
                        catch (Exception ex)
                        {
                            Debug.WriteLine(ex.Message);
                        }
                        try
                        {
                            // Both conditions must hold: a null theProp means there is no matching
                            // model property, and a null value is never written.
                            if (theProp != null && myProp.Value != null)
                            {
                                theProp.SetValue(classObject, myProp.Value, null);
                                PropertyInfo theProp2 = typeof(Win32_Service).GetProperty("MyPath");
                                theProp2.SetValue(classObject, manageobj.Path.ToString(), null);
                            }
                        }
                        catch (Exception ex)
                        {
                            Debug.WriteLine(ex.Message);
                        }
                    }
                }
                // The model is kept even when all its values were skipped, so callers may receive
                // objects with only default fields.
                result.Add(classObject);
            }
            return result;
        }
#endregion

    }

}
