/*
 * Fetches the instances of the WMI class Win32_NTLogEvent and turns each into a Win32_NTLogEvent
 * model by reflection. The constructors only pass the target computer, given as a name or an
 * IPAddress, and optional credentials to WMIBase. SelectAll asks the inherited GetObjectCollection
 * for the class by name, then walks the result. Each WMI property is copied into the public model
 * property of the same name, but only when its value is not null.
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
	public class NTLogEvent : WMIBase, IWDObject<Win32_NTLogEvent> {
		public NTLogEvent() : base() { }
		public NTLogEvent(string ComputerName) : base(ComputerName) { }
		public NTLogEvent(IPAddress IPAddress) : base(IPAddress) { }
		public NTLogEvent(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName) { }
		public NTLogEvent(string Username, string Password, IPAddress IPAddress) : base(Username, Password, IPAddress) { }
		/// <summary>
		/// No exception leaves this method. A failed query returns an empty list. A failed property
		/// copy is written to debug output and skipped, so that model property keeps its default.
		/// </summary>
		public IList<Win32_NTLogEvent> SelectAll() {
			ManagementObjectCollection _objCollection = null;
			IList<Win32_NTLogEvent> _objList = new List<Win32_NTLogEvent>();
			try {
				_objCollection = GetObjectCollection("Win32_NTLogEvent");
			}catch(Exception ex) {
				Debug.WriteLine(ex.Message);
			}
			if(_objCollection == null) {
				return _objList;
			}
	
			int pi = 0;
			ManagementObjectCollection.ManagementObjectEnumerator _objCollectionEnumerator = _objCollection.GetEnumerator();
			// The enumerator is advanced once per counted item, so the i-th model is built from
			// the i-th enumerated WMI object.
			for(var i = 0; i < _objCollection.Count; i++) {
				var _obj = new Win32_NTLogEvent();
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
							_myProp = typeof(Win32_NTLogEvent).GetProperty(_prop.Name);
						}catch(Exception ex) {
							Debug.WriteLine(ex.Message);
						}
	
						try {
							// MyPath gets the object's WMI path only after at least one value is
							// copied. An instance whose values are all null is still added to the
							// list, but without a path.
							if(_myProp != null && _prop.Value != null) {
								_myProp.SetValue(_obj, _prop.Value, null);
								PropertyInfo myPath = typeof(Win32_NTLogEvent).GetProperty("MyPath");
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
