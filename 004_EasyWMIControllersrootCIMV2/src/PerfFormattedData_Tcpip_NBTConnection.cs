/*
 * Queries the WMI class Win32_PerfFormattedData_Tcpip_NBTConnection and returns its instances as
 * models of the same name. The constructors only choose the target machine and credentials and
 * hand them to WMIBase. SelectAll gets the object collection by class name and creates one model
 * per WMI object. It then loops over that object's properties and copies each non-null value into
 * the public model property with the matching name, using reflection. Each object's path goes into
 * MyPath.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Reflection;
using System.Management;
using System.Net;
using EasyWMI.Interfaces;
using EasyWMI.Models.root.CIMV2;

namespace EasyWMI.Controllers.root.CIMV2 {
	public class PerfFormattedData_Tcpip_NBTConnection : WMIBase, IWDObject<Win32_PerfFormattedData_Tcpip_NBTConnection> {
		public PerfFormattedData_Tcpip_NBTConnection() : base() { }
		public PerfFormattedData_Tcpip_NBTConnection(string ComputerName) : base(ComputerName) { }
		public PerfFormattedData_Tcpip_NBTConnection(IPAddress IPAddress) : base(IPAddress) { }
		public PerfFormattedData_Tcpip_NBTConnection(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName) { }
		public PerfFormattedData_Tcpip_NBTConnection(string Username, string Password, IPAddress IPAddress) : base(Username, Password, IPAddress) { }
		/// <summary>
		/// This method never throws to its caller. A failed query returns an empty list, and a
		/// failed single property is logged and left at its default.
		/// </summary>
		public IList<Win32_PerfFormattedData_Tcpip_NBTConnection> SelectAll() {
			ManagementObjectCollection _objCollection = null;
			IList<Win32_PerfFormattedData_Tcpip_NBTConnection> _objList = new List<Win32_PerfFormattedData_Tcpip_NBTConnection>();
			try {
				_objCollection = GetObjectCollection("Win32_PerfFormattedData_Tcpip_NBTConnection");
			}catch(Exception ex) {
				Debug.WriteLine(ex.Message);
			}
			if(_objCollection == null) {
				return _objList;
			}
	
			int pi = 0;
			ManagementObjectCollection.ManagementObjectEnumerator _objCollectionEnumerator = _objCollection.GetEnumerator();
			for(var i = 0; i < _objCollection.Count; i++) {
				var _obj = new Win32_PerfFormattedData_Tcpip_NBTConnection();
				_objCollectionEnumerator.MoveNext();
	
				var _object = (ManagementObject) _objCollectionEnumerator.Current;
				var _objProperties = _object.Properties;
				if(_objProperties != null) {
					var _objPropertyEnumerator = _objProperties.GetEnumerator();
					pi = 0;
					for(int p = 0; p < _objProperties.Count; p++) {
						PropertyInfo _myProp = null;
						PropertyData _prop = null;
						try {
							_objPropertyEnumerator.MoveNext();
							_prop = _objPropertyEnumerator.Current;
							// A WMI property with no same-named public property on the model
							// resolves to null here and is skipped by the check below.
							_myProp = typeof(Win32_PerfFormattedData_Tcpip_NBTConnection).GetProperty(_prop.Name);
						}catch(Exception ex) {
							Debug.WriteLine(ex.Message);
						}
	
						try {
							// The path is written only when a value is actually copied, so MyPath
							// stays unset on an object with no matched non-null property.
							if(_myProp != null && _prop.Value != null) {
								_myProp.SetValue(_obj, _prop.Value, null);
								PropertyInfo myPath = typeof(Win32_PerfFormattedData_Tcpip_NBTConnection).GetProperty("MyPath");
								myPath.SetValue(_obj, _object.Path.ToString(), null);
							}
						}catch(Exception ex) {
							Debug.WriteLine(ex.Message);
						}
						pi++;
					}
				}
				_objList.Add(_obj);
			}
			return _objList;
		}
	}
}
