/*
 * Collects the Win32_SerialPort instances available through WMI and returns them as
 * Win32_SerialPort models. The constructors store nothing here and pass the host name or IP
 * address and any credentials on to WMIBase, whose GetObjectCollection supplies the raw instances
 * to SelectAll. That method creates one model per instance and fills it by copying WMI properties
 * whose names match public model properties.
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
    public class SerialPort : WMIBase, IWDObject<Win32_SerialPort>
    {
        public SerialPort() : base()
        { }

        public SerialPort(string ComputerName) : base(ComputerName)
        { }

        public SerialPort(IPAddress IPAddress) : base(IPAddress)
        { }

        public SerialPort(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName)
        { }

        public SerialPort(string Username, string Password, IPAddress IPAddress) : base(Username, Password, IPAddress)
        { }

        #region GENERIC
        /// <summary>
        /// A query failure gives an empty list and a per-property failure leaves a single field
        /// unset; both are logged rather than thrown.
        /// </summary>
        public IList<Win32_SerialPort> SelectAll()
        {
            ManagementObjectCollection col = null;
            IList<Win32_SerialPort> result = new List<Win32_SerialPort>();
            try
            {
                col = base.GetObjectCollection("Win32_SerialPort");
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
            }
            // Without this check, col.GetEnumerator below would be called on a null collection.
            if (col == null)
                return result;

            ManagementObjectCollection.ManagementObjectEnumerator objEnumerator = col.GetEnumerator();
            for (int i = 0; i < col.Count; i++)
            {
                Win32_SerialPort classObject = new Win32_SerialPort();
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
                            // The lookup and the enumeration share one try block, so a failure in
                            // either is logged and treated like an unmatched name.
                            theProp = typeof(Win32_SerialPort).GetProperty(myProp.Name);
                        }
                        catch (Exception ex)
                        {
                            Debug.WriteLine(ex.Message);
                        }
                        try
                        {
                            if (theProp != null && myProp.Value != null)
                            {
                                // The WMI value is assigned as is, with no conversion, so the
                                // model property's type must accept the value's runtime type.
                                theProp.SetValue(classObject, myProp.Value, null);
                                PropertyInfo theProp2 = typeof(Win32_SerialPort).GetProperty("MyPath");
                                theProp2.SetValue(classObject, manageobj.Path.ToString(), null);
                            }
                        }
                        catch (Exception ex)
                        {
                            Debug.WriteLine(ex.Message);
                        }
                    }
                }
                // The model is added whether or not any property was copied, so the list length
                // matches the number of instances enumerated.
                result.Add(classObject);
            }
            return result;
        }
#endregion

    }

}
