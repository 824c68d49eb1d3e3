/*
 * Fetches the instances of the WMI class Win32_PerfFormattedData_PerfNet_Redirector as models of
 * the same name. Every constructor forwards its computer name or IPAddress, and optional username
 * and password, to WMIBase. SelectAll runs the class query through GetObjectCollection and walks
 * the result with an enumerator. For each WMI property it finds the model property with the same
 * name by reflection and assigns the non-null value. It then records the object's WMI path in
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
	public class PerfFormattedData_PerfNet_Redirector : WMIBase, IWDObject<Win32_PerfFormattedData_PerfNet_Redirector> {
		public PerfFormattedData_PerfNet_Redirector() : base() { }
		public PerfFormattedData_PerfNet_Redirector(string ComputerName) : base(ComputerName) { }
		public PerfFormattedData_PerfNet_Redirector(IPAddress IPAddress) : base(IPAddress) { }
		public PerfFormattedData_PerfNet_Redirector(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName) { }
		public PerfFormattedData_PerfNet_Redirector(string Username, string Password, IPAddress IPAddress) : base(Username, Password, IPAddress) { }
		/// <summary>
		/// Errors are swallowed. A failed query gives an empty list, and a failed property
		/// assignment leaves that model property unset while the rest are still copied.
		/// </summary>
		public IList<Win32_PerfFormattedData_PerfNet_Redirector> SelectAll() {
			ManagementObjectCollection _objCollection = null;
			IList<Win32_PerfFormattedData_PerfNet_Redirector> _objList = new List<Win32_PerfFormattedData_PerfNet_Redirector>();
			try {
				_objCollection = GetObjectCollection("Win32_PerfFormattedData_PerfNet_Redirector");
			}catch(Exception ex) {
				Debug.WriteLine(ex.Message);
			}
			if(_objCollection == null) {
				return _objList;
			}
	
			int pi = 0;
			ManagementObjectCollection.ManagementObjectEnumerator _objCollectionEnumerator = _objCollection.GetEnumerator();
			// MoveNext is called once per counted item, so each model is built from the WMI object
			// in the same position.
			for(var i = 0; i < _objCollection.Count; i++) {
				var _obj = new Win32_PerfFormattedData_PerfNet_Redirector();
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
							_myProp = typeof(Win32_PerfFormattedData_PerfNet_Redirector).GetProperty(_prop.Name);
						}catch(Exception ex) {
							Debug.WriteLine(ex.Message);
						}
	
						try {
							// MyPath is set alongside every copied value. An object with only null
							// values is still added, without a path.
							if(_myProp != null && _prop.Value != null) {
								_myProp.SetValue(_obj, _prop.Value, null);
								PropertyInfo myPath = typeof(Win32_PerfFormattedData_PerfNet_Redirector).GetProperty("MyPath");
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
