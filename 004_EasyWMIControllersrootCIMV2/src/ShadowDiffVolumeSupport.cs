/*
 * Loads all Win32_ShadowDiffVolumeSupport instances from a machine into
 * Models.root.CIMV2.Win32_ShadowDiffVolumeSupport objects. The constructors hand the target and
 * optional credentials to WMIBase, and SelectAll uses the base's GetObjectCollection for the
 * query. Each returned WMI object becomes one model: its property values are copied onto model
 * properties of the same name by reflection, and its WMI path is placed in MyPath. Per-property
 * errors go to debug output while the loop carries on with the next property.
 */
using EasyWMI.Interfaces;
using System;
using System.Collections.Generic;
using System.Management;
using System.Reflection;

namespace EasyWMI.Controllers.root.CIMV2
{
    public class ShadowDiffVolumeSupport : WMIBase, IWDObject<Models.root.CIMV2.Win32_ShadowDiffVolumeSupport>
    {
        /// <summary>
        /// All constructors simply forward to WMIBase, choosing between the default target, a
        /// computer name or an IP address, optionally with a username and password.
        /// </summary>
        public ShadowDiffVolumeSupport() : base()
        {
        }

        public ShadowDiffVolumeSupport(string ComputerName) : base(ComputerName)
        {
        }

        public ShadowDiffVolumeSupport(System.Net.IPAddress IPAddress) : base(IPAddress)
        {
        }

        public ShadowDiffVolumeSupport(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName)
        {
        }

        public ShadowDiffVolumeSupport(string Username, string Password, System.Net.IPAddress IPAddress) : base(Username, Password, IPAddress)
        {
        }

        public IList<Models.root.CIMV2.Win32_ShadowDiffVolumeSupport> SelectAll()
        {
            System.Management.ManagementObjectCollection ManagementObjectCollection = null;

            IList<Models.root.CIMV2.Win32_ShadowDiffVolumeSupport> returnList = new List<Models.root.CIMV2.Win32_ShadowDiffVolumeSupport>();
            // A failed query is logged and an empty list is returned.
            try
            {
                ManagementObjectCollection = GetObjectCollection("Win32_ShadowDiffVolumeSupport");
            }
            catch (Exception e)
            {
                System.Diagnostics.Debug.WriteLine(e.Message);
                return returnList;
            }
            System.Management.ManagementObjectCollection.ManagementObjectEnumerator enu = ManagementObjectCollection.GetEnumerator();
            // Count bounds the loop and the enumerator moves one step per pass, so the result
            // keeps the collection's order.
            for (int i = 0; i < ManagementObjectCollection.Count; i++)
            {
                Models.root.CIMV2.Win32_ShadowDiffVolumeSupport Win32_ShadowDiffVolumeSupport = new Models.root.CIMV2.Win32_ShadowDiffVolumeSupport();
                enu.MoveNext();
                System.Management.ManagementObject queryObj = (System.Management.ManagementObject)enu.Current;
                System.Management.PropertyDataCollection PropertyDataCollection = queryObj.Properties;
                if (PropertyDataCollection != null)
                {
                    System.Management.PropertyDataCollection.PropertyDataEnumerator enu2 = PropertyDataCollection.GetEnumerator();
                    for (int j = 0; j < PropertyDataCollection.Count; j++)
                    {
                        // Reset every pass so that a failure while reading one property cannot
                        // leave a stale PropertyInfo from the previous property; myPropertyInfo
                        // stays null and that property is skipped.
                        System.Reflection.PropertyInfo myPropertyInfo = null;
                        System.Management.PropertyData myPropertyData = null;
                        try
                        {
                            enu2.MoveNext();
                            myPropertyData = (System.Management.PropertyData)enu2.Current;
                            // GetProperty looks for a public model property with exactly this
                            // name, case-sensitive. A WMI property missing from the model gives
                            // null and is passed over.
                            myPropertyInfo = typeof(Models.root.CIMV2.Win32_ShadowDiffVolumeSupport).GetProperty(myPropertyData.Name);
                        }
                        catch (Exception e)
                        {
                            System.Diagnostics.Debug.WriteLine(e.Message);
                        }
                        try
                        {
                            // Null WMI values are not written, so the model keeps its default for
                            // that property. A value whose type the model property cannot take
                            // makes SetValue throw, and the exception is logged and swallowed.
                            if (((myPropertyInfo != null) && (myPropertyData.Value != null)))
                            {
                                myPropertyInfo.SetValue(Win32_ShadowDiffVolumeSupport, myPropertyData.Value, null);
                                // MyPath receives the same path each time a property is copied. It
                                // is set once any property is copied and left unset if none is.
                                PropertyInfo myPath = typeof(Models.root.CIMV2.Win32_ShadowDiffVolumeSupport).GetProperty("MyPath");
                                myPath.SetValue(Win32_ShadowDiffVolumeSupport, queryObj.Path.ToString(), null);
                            }
                        }
                        catch (Exception e)
                        {
                            System.Diagnostics.Debug.WriteLine(e.Message);
                        }
                    }
                }
                // Each WMI object yields exactly one model in the list, even if no property could
                // be copied onto it.
                returnList.Add(Win32_ShadowDiffVolumeSupport);
            }
            return returnList;

        }
    }
}
