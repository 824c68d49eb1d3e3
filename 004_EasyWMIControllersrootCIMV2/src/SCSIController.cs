/*
 * Returns every WMI Win32_SCSIController instance from the machine chosen at construction, each
 * mapped onto a Win32_SCSIController model. WMIBase holds the target and credentials given to the
 * constructors and performs the query for SelectAll. Each object's properties are copied by name
 * with reflection, null values and unknown names are left out, and the object path goes into
 * MyPath. Exceptions are caught, logged with Debug.WriteLine and not rethrown.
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
	public class SCSIController : WMIBase, IWDObject<Win32_SCSIController>
	{
		public SCSIController() : base() { }
		public SCSIController(string ComputerName) : base(ComputerName) { } 
		public SCSIController(System.Net.IPAddress IPAddress) : base(IPAddress) { } 
		public SCSIController(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName) { } 
		public SCSIController(string Username, string Password, System.Net.IPAddress IPAddress) : base(Username, Password, IPAddress) { } 
		
		public IList<Win32_SCSIController> SelectAll()
		{
			ManagementObjectCollection managementObjectCollection = null;
			IList<Win32_SCSIController> list = new List<Win32_SCSIController>();
			try
			{
				managementObjectCollection = base.GetObjectCollection("Win32_SCSIController");
			}
			catch (Exception exception)
			{
				Debug.WriteLine(exception.Message);
			}
			// A null collection here means the query failed or produced nothing, and an empty list
			// is returned.
			if (managementObjectCollection == null)
			{
				return list;
			}
			int num = 0;
			ManagementObjectCollection.ManagementObjectEnumerator objectEnumerator = managementObjectCollection.GetEnumerator();
			for (int i = 0; i < managementObjectCollection.Count; i++)
			{
				Win32_SCSIController win32_SCSIController = new Win32_SCSIController();
				// MoveNext is called once per iteration, so the Current read below always belongs
				// to step i.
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
							propertyInfo = typeof(Win32_SCSIController).GetProperty(property.Name);
						}
						catch (Exception exception)
						{
							Debug.WriteLine(exception.Message);
						}
						try
						{
							// Null WMI values are not assigned, so those model properties keep
							// their defaults.
							if (propertyInfo != null && property.Value != null)
							{
								propertyInfo.SetValue(win32_SCSIController, property.Value, null);
								PropertyInfo propertyInfo1 = typeof(Win32_SCSIController).GetProperty("MyPath");
								// The path of the WMI object is stored as a string in the model's
								// MyPath property.
								propertyInfo1.SetValue(win32_SCSIController, objectInstance.Path.ToString(), null);
							}
						}
						catch (Exception exception1)
						{
							Debug.WriteLine(exception1.Message);
						}
					}
				}
				list.Add(win32_SCSIController);
			}
			// The list holds one model per WMI object returned, in collection order.
			return list;
		}
	}
}
