/*
 * Produces a list of Win32_Volume models from the Win32_Volume instances that WMI reports.
 * Construction chooses the target machine and credentials and passes them on to WMIBase. SelectAll
 * calls the base class's GetObjectCollection with the class name, and reflection then copies each
 * non-null WMI property onto the model property of the same name. Exceptions from the query and
 * from each property copy are logged through Debug.WriteLine and do not reach the caller.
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
    public class Volume : WMIBase, IWDObject<Win32_Volume>
    {
        public Volume() : base()
        { }

        public Volume(string ComputerName) : base(ComputerName)
        { }

        public Volume(IPAddress IPAddress) : base(IPAddress)
        { }

        public Volume(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName)
        { }

        public Volume(string Username, string Password, IPAddress IPAddress) : base(Username, Password, IPAddress)
        { }

        #region GENERIC
        /// <summary>
        /// Example: an instance whose WMI properties are A with a value and B null gives a model
        /// with A and MyPath set and B left at its default, when the model declares A.
        /// </summary>
        public IList<Win32_Volume> SelectAll()
        {
            ManagementObjectCollection col = null;
            IList<Win32_Volume> result = new List<Win32_Volume>();
            try
            {
                col = base.GetObjectCollection("Win32_Volume");
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
            }
            // This is also the exit taken when the query threw, since the catch leaves col null.
            if (col == null)
                return result;

            ManagementObjectCollection.ManagementObjectEnumerator objEnumerator = col.GetEnumerator();
            for (int i = 0; i < col.Count; i++)
            {
                Win32_Volume classObject = new Win32_Volume();
                objEnumerator.MoveNext();
                ManagementObject manageobj = ((ManagementObject)objEnumerator.Current);
                PropertyDataCollection properties = manageobj.Properties;
                if (properties != null)
                {
                    PropertyDataCollection.PropertyDataEnumerator propEnumerator = properties.GetEnumerator();
                    // The property count is read from the same collection the enumerator walks,
                    // which keeps MoveNext and Current in step.
                    for (int k = 0; k < properties.Count; k++)
                    {
                        PropertyInfo theProp = null;
                        PropertyData myProp = null;
                        try
                        {
                            propEnumerator.MoveNext();
                            myProp = propEnumerator.Current;
                            // GetProperty with only a name searches public members and returns
                            // null when none matches.
                            theProp = typeof(Win32_Volume).GetProperty(myProp.Name);
                        }
                        catch (Exception ex)
                        {
                            Debug.WriteLine(ex.Message);
                        }
                        try
                        {
                            if (theProp != null && myProp.Value != null)
                            {
                                // A value whose type does not fit throws here; the catch below
                                // drops only this property and keeps the rest of the instance.
                                theProp.SetValue(classObject, myProp.Value, null);
                                PropertyInfo theProp2 = typeof(Win32_Volume).GetProperty("MyPath");
                                theProp2.SetValue(classObject, manageobj.Path.ToString(), null);
                            }
                        }
                        catch (Exception ex)
                        {
                            Debug.WriteLine(ex.Message);
                        }
                    }
                }
                result.Add(classObject);
            }
            return result;
        }
#endregion

    }

}
