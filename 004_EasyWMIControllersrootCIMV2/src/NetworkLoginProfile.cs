/*
 * Collects the instances of the WMI class Win32_NetworkLoginProfile into a list of
 * Win32_NetworkLoginProfile models. The constructors only pass connection details to WMIBase: a
 * computer name or IPAddress, optionally with a username and password. SelectAll calls
 * GetObjectCollection with the class name and makes one model for each returned object. It copies
 * each non-null WMI property into the public model property whose name matches exactly, and
 * records the object's WMI path in MyPath.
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
	public class NetworkLoginProfile : WMIBase, IWDObject<Win32_NetworkLoginProfile> {
		public NetworkLoginProfile() : base() { }
		public NetworkLoginProfile(string ComputerName) : base(ComputerName) { }
		public NetworkLoginProfile(IPAddress IPAddress) : base(IPAddress) { }
		public NetworkLoginProfile(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName) { }
		public NetworkLoginProfile(string Username, string Password, IPAddress IPAddress) : base(Username, Password, IPAddress) { }
		/// <summary>
		/// The caller always gets a list, possibly empty. Query and per-property errors go to
		/// Debug.WriteLine instead of propagating.
		/// </summary>
		public IList<Win32_NetworkLoginProfile> SelectAll() {
			ManagementObjectCollection _objCollection = null;
			IList<Win32_NetworkLoginProfile> _objList = new List<Win32_NetworkLoginProfile>();
			try {
				_objCollection = GetObjectCollection("Win32_NetworkLoginProfile");
			}catch(Exception ex) {
				Debug.WriteLine(ex.Message);
			}
			if(_objCollection == null) {
				return _objList;
			}
	
			int pi = 0;
			ManagementObjectCollection.ManagementObjectEnumerator _objCollectionEnumerator = _objCollection.GetEnumerator();
			for(var i = 0; i < _objCollection.Count; i++) {
				var _obj = new Win32_NetworkLoginProfile();
				_objCollectionEnumerator.MoveNext();
	
				var _object = (ManagementObject) _objCollectionEnumerator.Current;
				var _objProperties = _object.Properties;
				// A model is created before its properties are read, so it is added even when no
				// property could be copied.
				if(_objProperties != null) {
					var _objPropertyEnumerator = _objProperties.GetEnumerator();
					pi = 0;
					for(int p = 0; p < _objProperties.Count; p++) {
						PropertyInfo _myProp = null;
						PropertyData _prop = null;
						try {
							_objPropertyEnumerator.MoveNext();
							_prop = _objPropertyEnumerator.Current;
							// WMI properties with no same-named public property on the model give
							// null here and are ignored.
							_myProp = typeof(Win32_NetworkLoginProfile).GetProperty(_prop.Name);
						}catch(Exception ex) {
							Debug.WriteLine(ex.Message);
						}
	
						try {
							if(_myProp != null && _prop.Value != null) {
								_myProp.SetValue(_obj, _prop.Value, null);
								PropertyInfo myPath = typeof(Win32_NetworkLoginProfile).GetProperty("MyPath");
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
