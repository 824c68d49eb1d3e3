/*
 * Reads every Win32_Session instance from WMI, on the machine and with the credentials given to
 * the constructors, and turns each one into a Win32_Session model by reflection. The constructors
 * only pass these connection details to WMIBase. SelectAll asks the base for the class's object
 * collection, then copies each WMI property whose name matches a model property and whose value is
 * non-null, and writes the object's path into MyPath. Errors go to Debug output instead of being
 * thrown.
 */
using EasyWMI.Interfaces;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Reflection;
using System.Management;
using EasyWMI.Models.root.CIMV2;

namespace EasyWMI.Controllers.root.CIMV2
{
    public class Session : WMIBase, IWDObject<Win32_Session>
    {
        public Session() : base()
        {
        }

        public Session(string ComputerName) : base(ComputerName)
        {
        }

        public Session(IPAddress IPAddress) : base(IPAddress)
        {
        }

        public Session(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName)
        {
        }

        public Session(string Username, string Password, IPAddress IPAddress) : base(Username, Password, IPAddress)
        {
        }

        public IList<Win32_Session> SelectAll()
        {
            ManagementObjectCollection collection = null;
            IList<Win32_Session> result = new List<Win32_Session>();
            try
            {
                // If this call throws, collection stays null and the caller gets an empty list.
                collection = this.GetObjectCollection("Win32_Session");
            }
            catch (System.Exception e)
            {
                Debug.WriteLine(e.Message);
            }

            if (collection == null)
            {
                return result;
            }

            int i = 0;

            // The enumerator is moved forward once per index, so the loop runs exactly Count
            // times.
            var enumerator = collection.GetEnumerator();
            for (int j = 0; j < collection.Count; j++)
            {
                Win32_Session session = new Win32_Session();
                enumerator.MoveNext();
                ManagementObject mo = (ManagementObject)enumerator.Current;
                if (mo.Properties != null)
                {
                    var propertiesEnumerator = mo.Properties.GetEnumerator();

                    for (i = 0; i < mo.Properties.Count; i++)
                    {
                        PropertyInfo prop = null;
                        PropertyData propsData = null;

                        try
                        {
                            propertiesEnumerator.MoveNext();
                            propsData = propertiesEnumerator.Current;

                            // A WMI property with no model property of the same name leaves prop
                            // null, so it is skipped.
                            prop = typeof(Win32_Session).GetProperty(propsData.Name);
                        }
                        catch (System.Exception e)
                        {
                            Debug.WriteLine(e.Message);
                        }


                        try
                        {
                            if ((prop != null) && (propsData.Value != null))
                            {
                                prop.SetValue(session, propsData.Value, null);

                                // MyPath is set only after a property is copied, so an instance
                                // whose values are all null keeps an empty MyPath.
                                PropertyInfo mypath = typeof(Win32_Session).GetProperty("MyPath");
                                mypath.SetValue(session, mo.Path.ToString(), null);

                            }
                        }
                        catch (System.Exception e)
                        {
                            Debug.WriteLine(e.Message);
                        }
                    }
                }
                // The session is added even if none of its properties was copied.
                result.Add(session);
            }
            return result;
        }
    }
}
