/*
 * Reads the Win32_PerfRawData_TermService_TerminalServicesSession instances and returns each one
 * as a model of the same name, filled by reflection. Construction only selects the target machine
 * and optional credentials through WMIBase, whose GetObjectCollection supplies the instances. For
 * each instance a new model is created. Each non-null property whose name matches a public model
 * property is assigned, and the instance's WMI path is stored in MyPath. Errors from the fetch and
 * from single properties are logged to Debug and skipped.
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
    public class PerfRawData_TermService_TerminalServicesSession : WMIBase, IWDObject<Win32_PerfRawData_TermService_TerminalServicesSession>
    {
        public PerfRawData_TermService_TerminalServicesSession() : base() { }
        public PerfRawData_TermService_TerminalServicesSession(string ComputerName) : base(ComputerName) { }
        public PerfRawData_TermService_TerminalServicesSession(IPAddress IPAddress) : base(IPAddress) { }
        public PerfRawData_TermService_TerminalServicesSession(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName) { }
        public PerfRawData_TermService_TerminalServicesSession(string Username, string Password, IPAddress IPAddress) : base(Username, Password, IPAddress) { }
        
        public IList<Win32_PerfRawData_TermService_TerminalServicesSession> SelectAll()
        {
            ManagementObjectCollection ManagementObject = null;
            IList<Win32_PerfRawData_TermService_TerminalServicesSession> myWList = new List<Win32_PerfRawData_TermService_TerminalServicesSession>();
            
            try
            {
                ManagementObject = this.GetObjectCollection("Win32_PerfRawData_TermService_TerminalServicesSession");
            }
            catch (Exception E)
            {
                // The catch only logs, so control reaches the null check with no collection.
                Debug.WriteLine(E.Message);
            }
            
            int PropCounter = 0;

            if (ManagementObject == null)
            {
                return myWList;
            }

            ManagementObjectCollection.ManagementObjectEnumerator ObjectEnumerator = ManagementObject.GetEnumerator();

            // Each pass pairs i with one MoveNext, and the list ends with as many models as Count
            // reported.
            for (int i = 0; i < ManagementObject.Count; i++)
            {
                Win32_PerfRawData_TermService_TerminalServicesSession p = new Win32_PerfRawData_TermService_TerminalServicesSession();
                ObjectEnumerator.MoveNext();
                ManagementObject current = (ManagementObject)ObjectEnumerator.Current;

                PropertyDataCollection PropCollection = current.Properties;

                if (PropCollection != null)
                {
                    PropertyDataCollection.PropertyDataEnumerator PropEnumerator = PropCollection.GetEnumerator();

                    // The inner loop mirrors the outer one: PropCounter bounds the passes and the
                    // enumerator supplies the data.
                    for (PropCounter = 0; PropCounter < PropCollection.Count; PropCounter++)
                    {
                        PropertyInfo Prop = null;
                        PropertyData Data = null;

                        try
                        {
                            PropEnumerator.MoveNext();
                            // If MoveNext or this cast throws, Data and Prop both stay null, so
                            // the write step below does nothing for this pass.
                            Data = (PropertyData)PropEnumerator.Current;
                            Prop = typeof(Win32_PerfRawData_TermService_TerminalServicesSession).GetProperty(Data.Name);
                        }
                        catch (Exception E)
                        {
                            Debug.WriteLine(E.Message);
                        }

                        try
                        {
                            // The order of the && matters: Prop is checked before Data.Value,
                            // which keeps the read off a null Data.
                            if (Prop != null && Data.Value != null)
                            {
                                Prop.SetValue(p, Data.Value, null);
                                PropertyInfo MyPathProp = typeof(Win32_PerfRawData_TermService_TerminalServicesSession).GetProperty("MyPath");
                                // MyPath is written only after a successful copy, so an instance
                                // with no copied values has no path recorded.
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
