// ReSharper disable RedundantUsingDirective
// ReSharper disable RedundantNameQualifier
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Management;
using System.Reflection;
using EasyWMI.Common;
using EasyWMI.Common.Attribtes;
using EasyWMI.Common.Enums;
using EasyWMI.Common.Exceptions;

using System.Net;
using EasyWMI.Interfaces;
using EasyWMI.Models.root.CIMV2; //	root\cimv2	

namespace EasyWMI.Controllers.root.CIMV2
{        
		/// <summary>
		/// Win32_DeviceSettings WMI class
		/// </summary>
		public class DeviceSettings : WMIBase, IWDObject<Win32_DeviceSettings>
		{
			public DeviceSettings()
			{

			}

			public DeviceSettings(string ComputerName) : base(ComputerName)
			{

			}

			public DeviceSettings(IPAddress IPAddress) : base(IPAddress)
			{

			}

			public DeviceSettings(string Username,string Password,string ComputerName) : base (Username,Password,ComputerName)
			{

			}

			public DeviceSettings(string Username,string Password,IPAddress IPAddress) : base(Username,Password,IPAddress)
			{

			}

    
			/// <summary>
			/// Queries every Win32_DeviceSettings instance through GetObjectCollection and copies
			/// each WMI property onto a Win32_DeviceSettings model by matching the property name
			/// through reflection.
			/// </summary>
			public IList<Win32_DeviceSettings> SelectAll()
			{
				ManagementObjectCollection managementObjectCollection = null;
				IList<Win32_DeviceSettings> Win32_DeviceSettingsObjectList = new List<Win32_DeviceSettings>();
				try
				{
					// Query for all instances in this class

					managementObjectCollection = GetObjectCollection("Win32_DeviceSettings");
				}
				catch (Exception managementException)
				{
					// A failed query is only written to the debug output; the null collection then
					// makes the method return an empty list instead of throwing.
					Debug.WriteLine(managementException.Message);
				}
				if (managementObjectCollection == null)
				{
					return Win32_DeviceSettingsObjectList;
				}

				int propIndex = 0;
				ManagementObjectCollection.ManagementObjectEnumerator objEnumerator = managementObjectCollection.GetEnumerator();
				
				// The loop runs Count times and advances the enumerator by hand, so each WMI
				// object yields exactly one model object.
				for (int objIndex = 0; objIndex < managementObjectCollection.Count; objIndex++)
				{
					var managementObject = new Win32_DeviceSettings();
					objEnumerator.MoveNext();
					var obj = (ManagementObject)objEnumerator.Current;
					var pd = obj.Properties;
					if (pd != null)
					{
						PropertyDataCollection.PropertyDataEnumerator propEnumerator = pd.GetEnumerator();
						// iterate through property collection
						for (
							propIndex = 0;
							propIndex < pd.Count;
							propIndex = propIndex + 1)
						{
							PropertyInfo prop = null;
							PropertyData propData = null;
							try
							{
								propEnumerator.MoveNext();
								propData = propEnumerator.Current;
								// GetProperty returns null when the model has no property with
								// this WMI name, and such properties are skipped.
								prop = typeof (Win32_DeviceSettings).GetProperty(propData.Name);
							}
							catch (Exception managementException)
							{
								Debug.WriteLine(managementException.Message);
							}
							try
							{
								// Null WMI values are skipped, leaving the model's default value
								// in place.
								if (prop != null && propData.Value != null)
								{
									prop.SetValue(managementObject, propData.Value, null);
									// MyPath is rewritten with the same object path for each
									// assigned property, so it stays unset when an object has no
									// non-null matching property.
									var wmiPath = typeof(Win32_DeviceSettings).GetProperty("MyPath");
									wmiPath.SetValue(managementObject, obj.Path.ToString(), null);
								}
							}
							catch (Exception managementException)
							{
								// A failure on one property, such as a type mismatch in SetValue,
								// is logged and the remaining properties are still copied.
								Debug.WriteLine(managementException.Message);
							}
						}
					}
					// The object is added even when none of its properties could be set.
					Win32_DeviceSettingsObjectList.Add(managementObject);
				}
				 
				return Win32_DeviceSettingsObjectList;
			}
		}
}
