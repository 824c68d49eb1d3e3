/*
 * Lists every Win32_BIOS instance that WMI reports for the machine and credentials set by the
 * chosen constructor. SelectAll asks WMIBase.GetObjectCollection for the class's instances and
 * builds one Win32_BIOS model for each. For each instance it copies, by reflection, every non-null
 * WMI property whose name matches a model property, and records the instance path in MyPath.
 * Errors from the query and from single properties go only to debug output. So a failed query
 * returns an empty list, and a property that fails to copy keeps its default.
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
	/// <summary>
	/// Wraps the WMI class Win32_BIOS; connection target and credentials come from the
	/// constructor chosen.
	/// </summary>
	public class BIOS : WMIBase, IWDObject<Win32_BIOS>
	{
		public BIOS() : base() { }
		public BIOS(string ComputerName) : base(ComputerName) { } 
		public BIOS(System.Net.IPAddress IPAddress) : base(IPAddress) { } 
		public BIOS(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName) { } 
		public BIOS(string Username, string Password, System.Net.IPAddress IPAddress) : base(Username, Password, IPAddress) { } 
		
		public IList<Win32_BIOS> SelectAll()
		{
			ManagementObjectCollection managementObjectCollection = null;
			IList<Win32_BIOS> list = new List<Win32_BIOS>();
			try
			{
				managementObjectCollection = base.GetObjectCollection("Win32_BIOS");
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
			// Count sets how many models are built, and the enumerator is moved forward by hand
			// once per pass to stay in step with i.
			for (int i = 0; i < managementObjectCollection.Count; i++)
			{
				Win32_BIOS win32_BIOS = new Win32_BIOS();
				objectEnumerator.MoveNext();
				ManagementObject objectInstance = (ManagementObject)objectEnumerator.Current;
				PropertyDataCollection objectProperties = objectInstance.Properties;
				if (objectProperties != null)
				{
					PropertyDataCollection.PropertyDataEnumerator collEnumerator = objectProperties.GetEnumerator();
					for (num = 0; num < objectProperties.Count; num++)
					{
						PropertyInfo propertyInfo = null;
						PropertyData property = null;
						try
						{
							collEnumerator.MoveNext();
							property = collEnumerator.Current;
							// GetProperty matches names case-sensitively, and any WMI property the
							// model does not declare gives null and is skipped.
							propertyInfo = typeof(Win32_BIOS).GetProperty(property.Name);
						}
						catch (Exception exception)
						{
							Debug.WriteLine(exception.Message);
						}
						try
						{
							// propertyInfo is tested first, so when the lookup above failed and
							// property may still be null, property.Value is never read.
							if (propertyInfo != null && property.Value != null)
							{
								propertyInfo.SetValue(win32_BIOS, property.Value, null);
								PropertyInfo propertyInfo1 = typeof(Win32_BIOS).GetProperty("MyPath");
								propertyInfo1.SetValue(win32_BIOS, objectInstance.Path.ToString(), null);
							}
						}
						catch (Exception exception1)
						{
							Debug.WriteLine(exception1.Message);
						}
					}
				}
				list.Add(win32_BIOS);
			}
			return list;
		}
	}
}
