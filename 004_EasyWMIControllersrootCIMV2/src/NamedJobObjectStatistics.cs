/*
 * Queries the WMI class Win32_NamedJobObjectStatistics and maps each returned instance onto a
 * Win32_NamedJobObjectStatistics model. The five constructors differ only in how they identify the
 * target (local default, computer name or IPAddress, with or without credentials), and all of them
 * defer to WMIBase. SelectAll gets the collection from GetObjectCollection and builds one model
 * per instance. It then walks that instance's properties and writes each non-null value into the
 * model property with the same name.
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
	public class NamedJobObjectStatistics : WMIBase, IWDObject<Win32_NamedJobObjectStatistics> {
		public NamedJobObjectStatistics() : base() { }
		public NamedJobObjectStatistics(string ComputerName) : base(ComputerName) { }
		public NamedJobObjectStatistics(IPAddress IPAddress) : base(IPAddress) { }
		public NamedJobObjectStatistics(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName) { }
		public NamedJobObjectStatistics(string Username, string Password, IPAddress IPAddress) : base(Username, Password, IPAddress) { }
		public IList<Win32_NamedJobObjectStatistics> SelectAll() {
			ManagementObjectCollection _objCollection = null;
			IList<Win32_NamedJobObjectStatistics> _objList = new List<Win32_NamedJobObjectStatistics>();
			try {
				_objCollection = GetObjectCollection("Win32_NamedJobObjectStatistics");
			}catch(Exception ex) {
				Debug.WriteLine(ex.Message);
			}
			// A query that throws or returns null gives back an empty list rather than an
			// exception.
			if(_objCollection == null) {
				return _objList;
			}
	
			int pi = 0;
			ManagementObjectCollection.ManagementObjectEnumerator _objCollectionEnumerator = _objCollection.GetEnumerator();
			for(var i = 0; i < _objCollection.Count; i++) {
				var _obj = new Win32_NamedJobObjectStatistics();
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
							// GetProperty returns null when the model has no public property with
							// this exact name. The null check below then skips that WMI property.
							_myProp = typeof(Win32_NamedJobObjectStatistics).GetProperty(_prop.Name);
						}catch(Exception ex) {
							Debug.WriteLine(ex.Message);
						}
	
						try {
							// If SetValue rejects the value, for example because the model
							// property has an incompatible type, the catch logs it and moves on to
							// the next property.
							if(_myProp != null && _prop.Value != null) {
								_myProp.SetValue(_obj, _prop.Value, null);
								PropertyInfo myPath = typeof(Win32_NamedJobObjectStatistics).GetProperty("MyPath");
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
