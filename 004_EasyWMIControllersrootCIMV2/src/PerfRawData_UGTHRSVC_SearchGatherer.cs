/*
 * Lists every instance of the WMI class Win32_PerfRawData_UGTHRSVC_SearchGatherer as
 * Win32_PerfRawData_UGTHRSVC_SearchGatherer model objects. The five constructors pass the target
 * machine and optional username and password to WMIBase, and SelectAll is the only query.
 * SelectAll fetches the collection by class name, builds one model per WMI object, and fills it by
 * matching WMI property names to model property names with reflection. Every failure is logged to
 * debug output and the method carries on, so one bad property or instance does not stop the rest.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Management;
using EasyWMI.Models.root.CIMV2;
using EasyWMI.Interfaces;
using System.Reflection;
using System.Net;

namespace EasyWMI.Controllers.root.CIMV2
{
	public class PerfRawData_UGTHRSVC_SearchGatherer : WMIBase, IWDObject<Win32_PerfRawData_UGTHRSVC_SearchGatherer>
	{
		public PerfRawData_UGTHRSVC_SearchGatherer() : base() { }
		public PerfRawData_UGTHRSVC_SearchGatherer(string ComputerName) : base(ComputerName) { } 
		public PerfRawData_UGTHRSVC_SearchGatherer(System.Net.IPAddress IPAddress) : base(IPAddress) { } 
		public PerfRawData_UGTHRSVC_SearchGatherer(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName) { } 
		public PerfRawData_UGTHRSVC_SearchGatherer(string Username, string Password, System.Net.IPAddress IPAddress) : base(Username, Password, IPAddress) { } 
		
		public IList<Win32_PerfRawData_UGTHRSVC_SearchGatherer> SelectAll()
		{
			ManagementObjectCollection managementObjectCollection = null;
			IList<Win32_PerfRawData_UGTHRSVC_SearchGatherer> list = new List<Win32_PerfRawData_UGTHRSVC_SearchGatherer>();
			try
			{
				managementObjectCollection = base.GetObjectCollection("Win32_PerfRawData_UGTHRSVC_SearchGatherer");
			}
			catch (Exception exception)
			{
				Debug.WriteLine(exception.Message);
			}
			if (managementObjectCollection == null)
			{
				return list;
			}
			int num = 0;
			ManagementObjectCollection.ManagementObjectEnumerator objectEnumerator = managementObjectCollection.GetEnumerator();
			for (int i = 0; i < managementObjectCollection.Count; i++)
			{
				Win32_PerfRawData_UGTHRSVC_SearchGatherer win32_PerfRawData_UGTHRSVC_SearchGatherer = new Win32_PerfRawData_UGTHRSVC_SearchGatherer();
				objectEnumerator.MoveNext();
				ManagementObject objectInstance = (ManagementObject)objectEnumerator.Current;
				PropertyDataCollection objectProperties = objectInstance.Properties;
				if (objectProperties != null)
				{
					PropertyDataCollection.PropertyDataEnumerator collEnumerator = objectProperties.GetEnumerator();
					// Worked example: an instance with 4 properties, one null and one with no
					// model counterpart, gets 2 values set, and MyPath is written twice.
					for (num = 0; num < objectProperties.Count; num++)
					{
						PropertyInfo propertyInfo = null;
						PropertyData property = null;
						try
						{
							collEnumerator.MoveNext();
							property = collEnumerator.Current;
							// Type.GetProperty(string) matches public properties by exact,
							// case-sensitive name, so only a model property spelled the same as
							// the WMI property receives a value.
							propertyInfo = typeof(Win32_PerfRawData_UGTHRSVC_SearchGatherer).GetProperty(property.Name);
						}
						catch (Exception exception)
						{
							Debug.WriteLine(exception.Message);
						}
						try
						{
							if (propertyInfo != null && property.Value != null)
							{
								// SetValue throws when the WMI value cannot be assigned to the
								// property's type; the catch below logs it and the loop moves on
								// to the next property.
								propertyInfo.SetValue(win32_PerfRawData_UGTHRSVC_SearchGatherer, property.Value, null);
								PropertyInfo propertyInfo1 = typeof(Win32_PerfRawData_UGTHRSVC_SearchGatherer).GetProperty("MyPath");
								// The instance path is written again after each copied property;
								// the value never changes, so MyPath ends up as the path of this
								// WMI object.
								propertyInfo1.SetValue(win32_PerfRawData_UGTHRSVC_SearchGatherer, objectInstance.Path.ToString(), null);
							}
						}
						catch (Exception exception1)
						{
							Debug.WriteLine(exception1.Message);
						}
					}
				}
				list.Add(win32_PerfRawData_UGTHRSVC_SearchGatherer);
			}
			return list;
		}
	}
}
