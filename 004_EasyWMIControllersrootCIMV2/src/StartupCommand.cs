/*
 * Reads every Win32_StartupCommand instance through the inherited GetObjectCollection and uses
 * reflection to copy each WMI property onto the model property with the same name. The
 * constructors only pass connection details to WMIBase. SelectAll catches errors and writes them
 * to debug output, so if the query call fails the caller gets an empty list instead of an
 * exception.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Management;
using System.Collections.Generic;
using EasyWMI.Interfaces;
using EasyWMI.Models.root.CIMV2;
using System.Reflection;

namespace EasyWMI.Controllers.root.CIMV2
{
    public class StartupCommand : WMIBase, IWDObject<Win32_StartupCommand>
    {
        #region Constructors
        public StartupCommand() : base()
        {
        }

        public StartupCommand(string ComputerName)
            : base(ComputerName)
        {

        }

        public StartupCommand(System.Net.IPAddress IPAddress)
            : base(IPAddress)
        {

        }

        public StartupCommand(string Username, string Password, string ComputerName)
            : base(Username, Password, ComputerName)
        {

        }

        public StartupCommand(string Username, string Password, System.Net.IPAddress IPAddress)
            : base(Username, Password, IPAddress)
        {

        }
        #endregion

        #region Public methods
        /// <summary>  
        /// Select all startup commands. 
        /// </summary>  
        /// <returns>IList<Win32_StartupCommand></returns>   
        public IList<Win32_StartupCommand> SelectAll()
        {
            /* Property names on the model class must match the WMI property names */

            ManagementObjectCollection objCol = null;
            IList<Win32_StartupCommand> list = new List<Win32_StartupCommand>();

            try
            {
                objCol = this.GetObjectCollection("Win32_StartupCommand");
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.Message);
            }

            // This is reached when the query threw or returned null, and the caller then gets the
            // empty list.
            if (objCol == null)
            {
                return list;
            }

            foreach (ManagementObject wmiObj in objCol)
            {
                Win32_StartupCommand UACommand = new Win32_StartupCommand();
                PropertyDataCollection.PropertyDataEnumerator enumPropertyData = null;

                if (wmiObj.Properties != null)
                {
                    enumPropertyData = wmiObj.Properties.GetEnumerator();

                    // j only counts the passes so the enumerator moves once per property; each
                    // property itself comes from enumPropertyData, not from j.
                    int j = 0;
                    
                    while (j < wmiObj.Properties.Count)
                    {
                        PropertyInfo objPropertyInfo = null;
                        PropertyData objPropertyData = null;

                        // If MoveNext, Current or GetProperty throws, objPropertyInfo stays null
                        // and the next block skips the assignment for this property.
                        try
                        {
                            enumPropertyData.MoveNext();

                            objPropertyData = enumPropertyData.Current;

                            /* Get POCO properties */
                            objPropertyInfo = UACommand.GetType().GetProperty(objPropertyData.Name);
                        }
                        catch (Exception ex)
                        {
                            System.Diagnostics.Debug.WriteLine(ex.Message);
                        }

                        // A failed SetValue, such as a type mismatch between the WMI value and the
                        // model property, is logged; only that property is lost and the loop goes
                        // on.
                        try
                        {
                            // A WMI property with no model property of the same name, or with a
                            // null value, is skipped, so the model property keeps its default.
                            if (null != objPropertyInfo && objPropertyData.Value != null)
                            {
                                /* Set value */
                                objPropertyInfo.SetValue(UACommand, objPropertyData.Value, null);

                                // MyPath is set again for every copied property, each time to the
                                // same object path; an object with no copied property gets no
                                // MyPath.
                                PropertyInfo objPropertyInfo2 = UACommand.GetType().GetProperty("MyPath");
                                objPropertyInfo2.SetValue(UACommand, wmiObj.Path.ToString(), null);
                            }
                        }
                        catch (Exception ex)
                        {
                            System.Diagnostics.Debug.WriteLine(ex.Message);
                        }

                        j++;
                    }
                }

                // Each WMI object adds one model to the list, even when none of its properties
                // could be copied.
                list.Add(UACommand);
            }

            return list;
        }
        #endregion
    }
}
