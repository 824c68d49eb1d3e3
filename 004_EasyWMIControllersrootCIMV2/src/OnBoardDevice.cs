using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Reflection;
using System.Management;
using System.Net;
using EasyWMI.Interfaces;
using EasyWMI.Models.root.CIMV2;

namespace EasyWMI.Controllers.root.CIMV2 {
	/// <summary>
	/// Reads the instances of the WMI class Win32_OnBoardDevice and maps each onto a
	/// Win32_OnBoardDevice model. The constructors hand the target computer (name or IPAddress) and
	/// optional credentials to WMIBase. SelectAll fills a list by querying through the inherited
	/// GetObjectCollection. It then walks each WMI object's property collection and uses reflection
	/// to set the model property of the same name. Values that are null are left out.
	/// </summary>
	public class OnBoardDevice : WMIBase, IWDObject<Win32_OnBoardDevice> {
		public OnBoardDevice() : base() { }
		public OnBoardDevice(string ComputerName) : base(ComputerName) { }
		public OnBoardDevice(IPAddress IPAddress) : base(IPAddress) { }
		public OnBoardDevice(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName) { }
		public OnBoardDevice(string Username, string Password, IPAddress IPAddress) : base(Username, Password, IPAddress) { }
		public IList<Win32_OnBoardDevice> SelectAll() {
			ManagementObjectCollection _objCollection = null;
			IList<Win32_OnBoardDevice> _objList = new List<Win32_OnBoardDevice>();
			try {
				_objCollection = GetObjectCollection("Win32_OnBoardDevice");
			}catch(Exception ex) {
				Debug.WriteLine(ex.Message);
			}
			// A query that throws or yields null ends the method here with an empty list.
			if(_objCollection == null) {
				return _objList;
			}
	
			int pi = 0;
			ManagementObjectCollection.ManagementObjectEnumerator _objCollectionEnumerator = _objCollection.GetEnumerator();
			// Each counted pass advances the object enumerator once, pairing the i-th model with
			// the i-th WMI object.
			for(var i = 0; i < _objCollection.Count; i++) {
				var _obj = new Win32_OnBoardDevice();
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
							_myProp = typeof(Win32_OnBoardDevice).GetProperty(_prop.Name);
						}catch(Exception ex) {
							Debug.WriteLine(ex.Message);
						}
	
						try {
							// Both the value and MyPath are written only for matched, non-null
							// properties. If SetValue throws, that property stays at its default
							// and the loop carries on.
							if(_myProp != null && _prop.Value != null) {
								_myProp.SetValue(_obj, _prop.Value, null);
								PropertyInfo myPath = typeof(Win32_OnBoardDevice).GetProperty("MyPath");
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
