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
    /// Reads Win32_UTCTime records through WMIBase and copies each record's properties by name onto
    /// a new Win32_UTCTime.
    /// </summary>
    public class UTCTime : WMIBase, IWDObject<Win32_UTCTime>
    {
        ///  <summary>
        /// Initializes a new instance of the <see cref="UTCTime"/> class.
        ///   </summary>
        public UTCTime() : base() { }
        ///  <summary>
        /// Initializes a new instance of the <see cref="UTCTime"/> class.
        ///   </summary>
        ///  <param name="ComputerName">The computer name.</param>
        public UTCTime(string ComputerName) : base(ComputerName) { }
        ///  <summary>
        /// Initializes a new instance of the <see cref="UTCTime"/> class.
        ///   </summary>
        ///  <param name="IPAddress">The ip address.</param>
        public UTCTime(IPAddress IPAddress) : base(IPAddress) { }
        ///   <summary>
        ///  Initializes a new instance of the <see cref="UTCTime"/> class.
        /// </summary>
        /// <param name="Username">The username.</param>
        /// <param name="Password">The password.</param>
        /// <param name="ComputerName">The computer name.</param>
        public UTCTime(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName) { }
        ///   <summary>
        ///  Initializes a new instance of the <see cref="UTCTime"/> class.
        /// </summary>
        /// <param name="Username">The username.</param>
        /// <param name="Password">The password.</param>
        /// <param name="IPAddress">The ip address.</param>
        public UTCTime(string Username, string Password, IPAddress IPAddress) : base(Username, Password, IPAddress) { }
        /// <summary>
        /// Selects all - List of all WMI Win32_UTCTime with setted Values (May be NULL)
        /// </summary>
        public IList<Win32_UTCTime> SelectAll()
        {
            ManagementObjectCollection mocoll = null;
            IList<Win32_UTCTime> Wl = new List<Win32_UTCTime>();

            // Query errors are only written to debug output, so an unreachable machine or refused
            // credentials give an empty list.
            try
            {
                mocoll = this.GetObjectCollection("Win32_UTCTime");
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.Message);
            }

            // The returned list is never null; zero records and a failed query look the same to
            // the caller.
            if (mocoll == null)
            {
                return Wl;
            }

            int i = 0;
            ManagementObjectCollection.ManagementObjectEnumerator ide = mocoll.GetEnumerator();

            // Relies on the enumerator producing exactly Count records; both advance once per
            // pass.
            for (i = 0; i < mocoll.Count; i++)
            {
                Win32_UTCTime helem = new Win32_UTCTime();

                ide.MoveNext();

                ManagementObject item = (ManagementObject)ide.Current;

                // Records without properties are still kept, as default-valued objects.
                if (item.Properties != null)
                {
                    PropertyDataCollection itemProperties = item.Properties;

                    PropertyDataCollection.PropertyDataEnumerator ipe = itemProperties.GetEnumerator();

                    for (int j = 0; j < itemProperties.Count; j++)
                    {
                        PropertyInfo pi = null;
                        PropertyData pd = null;

                        try
                        {
                            ipe.MoveNext();
                            pd = ipe.Current;
                            // Only public properties whose names equal the WMI property name
                            // receive values.
                            pi = typeof(Win32_UTCTime).GetProperty(pd.Name);
                        }
                        catch (Exception ex)
                        {
                            System.Diagnostics.Debug.WriteLine(ex.Message);
                        }

                        try
                        {
                            // Null WMI values leave the model's default in place.
                            if (!(pi == null || pd.Value == null))
                            {
                                pi.SetValue(helem, pd.Value, null);

                                // MyPath is written again after every copied property with the
                                // same path, and stays unset if nothing was copied.
                                pi = typeof(Win32_UTCTime).GetProperty("MyPath");
                                pi.SetValue(helem, item.Path.ToString(), null);
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failing assignment skips only this property; the other properties
                            // of the record are still copied.
                            System.Diagnostics.Debug.WriteLine(ex.Message);
                        }

                    }
                }

                Wl.Add(helem);
            }

            return Wl;
        }

    }
}
