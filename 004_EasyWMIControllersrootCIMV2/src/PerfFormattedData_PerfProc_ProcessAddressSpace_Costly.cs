/*
 * Reads all instances of one WMI performance class into model objects. Each WMI property value is
 * copied onto the model property with the matching name. The overloaded constructors only choose
 * the target machine or address and optional credentials, which go straight to WMIBase. SelectAll
 * gets the raw collection from the base and fills one model per instance through reflection. Every
 * exception is logged with Debug.WriteLine and then swallowed; those calls stay compiled because
 * DEBUG is defined here, and the caller receives whatever was filled in.
 */
#define DEBUG

using EasyWMI.Exceptions;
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
    public class PerfFormattedData_PerfProc_ProcessAddressSpace_Costly : WMIBase, IWDObject<Win32_PerfFormattedData_PerfProc_ProcessAddressSpace_Costly>
    {
        /// <summary>
        /// Each constructor is a plain pass-through to the WMIBase constructor with the same
        /// signature.
        /// </summary>
        public PerfFormattedData_PerfProc_ProcessAddressSpace_Costly() : base()
        {
        }

        public PerfFormattedData_PerfProc_ProcessAddressSpace_Costly(string ComputerName)
            : base(ComputerName)
        {
        }

        public PerfFormattedData_PerfProc_ProcessAddressSpace_Costly(IPAddress IPAddress)
            : base(IPAddress)
        {
        }

        public PerfFormattedData_PerfProc_ProcessAddressSpace_Costly(string Username, string Password, string ComputerName)
            : base(Username, Password, ComputerName)
        {
        }

        public PerfFormattedData_PerfProc_ProcessAddressSpace_Costly(string Username, string Password, IPAddress IPAddress)
            : base(Username, Password, IPAddress)
        {
        }

        public IList<Win32_PerfFormattedData_PerfProc_ProcessAddressSpace_Costly> SelectAll()
        {
            ManagementObjectCollection ManagementObjects = null;
            IList<Win32_PerfFormattedData_PerfProc_ProcessAddressSpace_Costly> Win32_PerfFormattedData_PerfProc_ProcessAddressSpace_Costly = new List<Win32_PerfFormattedData_PerfProc_ProcessAddressSpace_Costly>();

            try
            {
                // If the query throws, the message is logged and ManagementObjects stays null.
                ManagementObjects = this.GetObjectCollection("Win32_PerfFormattedData_PerfProc_ProcessAddressSpace_Costly");
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
            }

            // When the collection is null, the method returns the empty list at once, so callers
            // never get null.
            if (ManagementObjects == null)
            {
                return Win32_PerfFormattedData_PerfProc_ProcessAddressSpace_Costly;
            }

            var objects = ManagementObjects.GetEnumerator();

            // The loop is bounded by Count and steps the enumerator by hand once per iteration.
            for (int i = 0; i < ManagementObjects.Count; i++)
            {
                Win32_PerfFormattedData_PerfProc_ProcessAddressSpace_Costly NewWin32_PerfFormattedData_PerfProc_ProcessAddressSpace_Costly = new Win32_PerfFormattedData_PerfProc_ProcessAddressSpace_Costly();

                objects.MoveNext();
                ManagementObject current = (ManagementObject)objects.Current;

                // The instance's property set is read once and then walked with its own
                // enumerator.
                var prop = current.Properties;

                if (prop != null)
                {
                    var p = prop.GetEnumerator();

                    for (int j = 0; j < prop.Count; j++)
                    {
                        PropertyInfo _property = null;
                        PropertyData _property_data = null;

                        try
                        {
                            p.MoveNext();

                            _property_data = p.Current;
                            // The name match is exact and case-sensitive. If the model has no such
                            // property, _property is null and this entry is skipped.
                            _property = typeof(Win32_PerfFormattedData_PerfProc_ProcessAddressSpace_Costly).GetProperty(_property_data.Name);
                        }
                        catch (Exception ex)
                        {
                            Debug.WriteLine(ex.Message);
                        }

                        try
                        {
                            // The null check on _property comes first, so a failed MoveNext, which
                            // leaves _property_data null, is never dereferenced. Null WMI values
                            // are skipped.
                            if (_property != null && _property_data.Value != null)
                            {
                                // A type mismatch between the WMI value and the model property
                                // throws. The exception is logged, and the other properties still
                                // get copied.
                                _property.SetValue(NewWin32_PerfFormattedData_PerfProc_ProcessAddressSpace_Costly, _property_data.Value, null);

                                var myPathProp = typeof(Win32_PerfFormattedData_PerfProc_ProcessAddressSpace_Costly).GetProperty("MyPath");
                                // MyPath holds the instance's WMI path and is written after each
                                // successful copy. For example, two copied values mean two writes
                                // of the same path, and zero copied values mean MyPath stays
                                // unset.
                                myPathProp.SetValue(NewWin32_PerfFormattedData_PerfProc_ProcessAddressSpace_Costly, current.Path.ToString(), null);
                            }
                        }
                        catch (Exception ex)
                        {
                            Debug.WriteLine(ex.Message);
                        }
                    }
                }

                // Every instance yields a list entry, even one with no values copied.
                Win32_PerfFormattedData_PerfProc_ProcessAddressSpace_Costly.Add(NewWin32_PerfFormattedData_PerfProc_ProcessAddressSpace_Costly);
            }

            return Win32_PerfFormattedData_PerfProc_ProcessAddressSpace_Costly;
        }        
    }
}
