using System;
using System.Collections.Generic;
using System.Net;
using EasyWMI.Models.root.CIMV2;
using EasyWMI.Interfaces;
using System.Management;
using System.Reflection;

namespace EasyWMI.Controllers.root.CIMV2
{
    /// <summary>
    /// Reads Win32_WMIElementSetting records through WMIBase and copies each record's properties by
    /// name onto a new Win32_WMIElementSetting.
    /// </summary>
    public class WMIElementSetting : WMIBase, IWDObject<Win32_WMIElementSetting>
    {
        ///  <summary>
        /// Initializes a new instance of the <see cref="WMIElementSetting"/> class.
        ///   </summary>
        public WMIElementSetting() : base() { }
        ///  <summary>
        /// Initializes a new instance of the <see cref="WMIElementSetting"/> class.
        ///   </summary>
        ///  <param name="ComputerName">The computer name.</param>
        public WMIElementSetting(string ComputerName) : base(ComputerName) { }
        ///  <summary>
        /// Initializes a new instance of the <see cref="WMIElementSetting"/> class.
        ///   </summary>
        ///  <param name="IPAddress">The ip address.</param>
        public WMIElementSetting(IPAddress IPAddress) : base(IPAddress) { }
        ///   <summary>
        ///  Initializes a new instance of the <see cref="WMIElementSetting"/> class.
        /// </summary>
        /// <param name="Username">The username.</param>
        /// <param name="Password">The password.</param>
        /// <param name="ComputerName">The computer name.</param>
        public WMIElementSetting(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName) { }
        ///   <summary>
        ///  Initializes a new instance of the <see cref="WMIElementSetting"/> class.
        /// </summary>
        /// <param name="Username">The username.</param>
        /// <param name="Password">The password.</param>
        /// <param name="IPAddress">The ip address.</param>
        public WMIElementSetting(string Username, string Password, IPAddress IPAddress) : base(Username, Password, IPAddress) { }
        /// <summary>
        /// Selects all - List of all WMI Win32_WMIElementSetting with setted Values (May be NULL)
        /// </summary>
        public IList<Win32_WMIElementSetting> SelectAll()
        {
            ManagementObjectCollection mocoll = null;
            IList<Win32_WMIElementSetting> Wl = new List<Win32_WMIElementSetting>();

            // A failed query is written to debug output and not rethrown, so callers get an empty
            // list rather than an exception.
            try
            {
                mocoll = this.GetObjectCollection("Win32_WMIElementSetting");
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.Message);
            }

            // Both a failed query and a null collection end here with the empty list, never null.
            if (mocoll == null)
            {
                return Wl;
            }

            int i = 0;
            ManagementObjectCollection.ManagementObjectEnumerator ide = mocoll.GetEnumerator();

            // Count and the enumerator are used together, so the loop relies on MoveNext yielding
            // exactly Count items in order.
            for (i = 0; i < mocoll.Count; i++)
            {
                Win32_WMIElementSetting helem = new Win32_WMIElementSetting();

                ide.MoveNext();

                ManagementObject item = (ManagementObject)ide.Current;

                // A record with no property collection is still added, as an object with every
                // property at its default.
                if (item.Properties != null)
                {
                    PropertyDataCollection itemProperties = item.Properties;

                    PropertyDataCollection.PropertyDataEnumerator ipe = itemProperties.GetEnumerator();

                    for (int j = 0; j < itemProperties.Count; j++)
                    {
                        PropertyInfo pi = null;
                        PropertyData pd = null;

                        // Lookup failures only skip this property; the next pass still advances
                        // the same enumerator.
                        try
                        {
                            ipe.MoveNext();
                            pd = ipe.Current;
                            // Matching is by exact property name; a WMI property with no
                            // same-named public property leaves pi null and is ignored.
                            pi = typeof(Win32_WMIElementSetting).GetProperty(pd.Name);
                        }
                        catch (Exception ex)
                        {
                            System.Diagnostics.Debug.WriteLine(ex.Message);
                        }

                        try
                        {
                            // Null WMI values are skipped, so the model keeps its default for them
                            // instead of being set to null.
                            if (!(pi == null || pd.Value == null))
                            {
                                pi.SetValue(helem, pd.Value, null);

                                // MyPath is set only after at least one property was copied, so a
                                // record whose values are all null or unmatched has no path.
                                pi = typeof(Win32_WMIElementSetting).GetProperty("MyPath");
                                pi.SetValue(helem, item.Path.ToString(), null);
                            }
                        }
                        catch (Exception ex)
                        {
                            // A type mismatch in SetValue drops only this property and leaves the
                            // rest of the record intact.
                            System.Diagnostics.Debug.WriteLine(ex.Message);
                        }

                    }
                }

                // Every enumerated record is added, even when none of its properties could be
                // copied.
                Wl.Add(helem);
            }

            return Wl;
        }

    }
}
