/*
 * Reads all instances of the WMI class Win32_POTSModemToSerialPort through the inherited WMIBase
 * connection and returns them as Win32_POTSModemToSerialPort models. The constructors only forward
 * the target machine (a name or an IPAddress) and optional credentials to WMIBase. SelectAll then
 * walks the returned collection and copies each WMI property by name onto the model with
 * reflection. Exceptions are written to debug output and swallowed, so a caller gets an empty or
 * partly filled list, never an exception from this method.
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
	public class POTSModemToSerialPort : WMIBase, IWDObject<Win32_POTSModemToSerialPort>
	{
		public POTSModemToSerialPort() : base() { }
		public POTSModemToSerialPort(string ComputerName) : base(ComputerName) { } 
		public POTSModemToSerialPort(System.Net.IPAddress IPAddress) : base(IPAddress) { } 
		public POTSModemToSerialPort(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName) { } 
		public POTSModemToSerialPort(string Username, string Password, System.Net.IPAddress IPAddress) : base(Username, Password, IPAddress) { } 
		
		public IList<Win32_POTSModemToSerialPort> SelectAll()
		{
			ManagementObjectCollection managementObjectCollection = null;
			IList<Win32_POTSModemToSerialPort> list = new List<Win32_POTSModemToSerialPort>();
			try
			{
				managementObjectCollection = base.GetObjectCollection("Win32_POTSModemToSerialPort");
			}
			catch (Exception exception)
			{
				Debug.WriteLine(exception.Message);
			}
			// If GetObjectCollection threw, or returned null, the caller gets the empty list
			// rather than null.
			if (managementObjectCollection == null)
			{
				return list;
			}
			int num = 0;
			ManagementObjectCollection.ManagementObjectEnumerator objectEnumerator = managementObjectCollection.GetEnumerator();
			// The enumerator is advanced exactly once per pass, which keeps the i-th loop step on
			// the i-th WMI object.
			for (int i = 0; i < managementObjectCollection.Count; i++)
			{
				Win32_POTSModemToSerialPort win32_POTSModemToSerialPort = new Win32_POTSModemToSerialPort();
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
							propertyInfo = typeof(Win32_POTSModemToSerialPort).GetProperty(property.Name);
						}
						catch (Exception exception)
						{
							Debug.WriteLine(exception.Message);
						}
						try
						{
							// A WMI property with no same-named model property, or with a null
							// value, is skipped, and the model keeps its default for it.
							if (propertyInfo != null && property.Value != null)
							{
								propertyInfo.SetValue(win32_POTSModemToSerialPort, property.Value, null);
								PropertyInfo propertyInfo1 = typeof(Win32_POTSModemToSerialPort).GetProperty("MyPath");
								propertyInfo1.SetValue(win32_POTSModemToSerialPort, objectInstance.Path.ToString(), null);
							}
						}
						catch (Exception exception1)
						{
							Debug.WriteLine(exception1.Message);
						}
					}
				}
				// Each WMI object yields one list entry, even when none of its properties could be
				// copied.
				list.Add(win32_POTSModemToSerialPort);
			}
			return list;
		}
	}
}
