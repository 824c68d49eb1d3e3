/*
 * Lists the instances of the WMI class Win32_NetworkClient as Win32_NetworkClient models. The
 * constructors forward the target machine and optional username and password to WMIBase, which
 * supplies GetObjectCollection. SelectAll fetches the collection by class name and steps an
 * enumerator alongside a counted loop, making one model per WMI object. For every property of that
 * object, reflection looks up the public model property with the matching name and assigns the
 * value when the value is not null.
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
	public class NetworkClient : WMIBase, IWDObject<Win32_NetworkClient> {
		public NetworkClient() : base() { }
		public NetworkClient(string ComputerName) : base(ComputerName) { }
		public NetworkClient(IPAddress IPAddress) : base(IPAddress) { }
		public NetworkClient(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName) { }
		public NetworkClient(string Username, string Password, IPAddress IPAddress) : base(Username, Password, IPAddress) { }
		public IList<Win32_NetworkClient> SelectAll() {
			ManagementObjectCollection _objCollection = null;
			IList<Win32_NetworkClient> _objList = new List<Win32_NetworkClient>();
			try {
				_objCollection = GetObjectCollection("Win32_NetworkClient");
			}catch(Exception ex) {
				Debug.WriteLine(ex.Message);
			}
			// An empty list, not an exception, signals that the query failed.
			if(_objCollection == null) {
				return _objList;
			}
	
			int pi = 0;
			ManagementObjectCollection.ManagementObjectEnumerator _objCollectionEnumerator = _objCollection.GetEnumerator();
			for(var i = 0; i < _objCollection.Count; i++) {
				var _obj = new Win32_NetworkClient();
				_objCollectionEnumerator.MoveNext();
	
				var _object = (ManagementObject) _objCollectionEnumerator.Current;
				var _objProperties = _object.Properties;
				if(_objProperties != null) {
					var _objPropertyEnumerator = _objProperties.GetEnumerator();
					pi = 0;
					// The property enumerator moves in step with p, so each iteration handles
					// exactly one WMI property.
					for(int p = 0; p < _objProperties.Count; p++) {
						PropertyInfo _myProp = null;
						PropertyData _prop = null;
						try {
							_objPropertyEnumerator.MoveNext();
							_prop = _objPropertyEnumerator.Current;
							_myProp = typeof(Win32_NetworkClient).GetProperty(_prop.Name);
						}catch(Exception ex) {
							Debug.WriteLine(ex.Message);
						}
	
						try {
							// Each successful copy also rewrites MyPath with the object's path
							// string. An object where nothing was copied is added with MyPath
							// unset.
							if(_myProp != null && _prop.Value != null) {
								_myProp.SetValue(_obj, _prop.Value, null);
								PropertyInfo myPath = typeof(Win32_NetworkClient).GetProperty("MyPath");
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
