/*
 * Retrieves the instances of the WMI class Win32_PerfFormattedData_PSched_PacerPipe and converts
 * each into the model of the same name. The constructors pass the target machine and optional
 * credentials straight to WMIBase. SelectAll queries through GetObjectCollection and builds one
 * model per returned WMI object. It then copies every non-null WMI property into the public model
 * property with an identical name, and stores the object's path string in MyPath.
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
	public class PerfFormattedData_PSched_PacerPipe : WMIBase, IWDObject<Win32_PerfFormattedData_PSched_PacerPipe> {
		public PerfFormattedData_PSched_PacerPipe() : base() { }
		public PerfFormattedData_PSched_PacerPipe(string ComputerName) : base(ComputerName) { }
		public PerfFormattedData_PSched_PacerPipe(IPAddress IPAddress) : base(IPAddress) { }
		public PerfFormattedData_PSched_PacerPipe(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName) { }
		public PerfFormattedData_PSched_PacerPipe(string Username, string Password, IPAddress IPAddress) : base(Username, Password, IPAddress) { }
		/// <summary>
		/// Returns one model per enumerated WMI object. If the query fails, it returns an empty
		/// list, and any exception is only written to debug output.
		/// </summary>
		public IList<Win32_PerfFormattedData_PSched_PacerPipe> SelectAll() {
			ManagementObjectCollection _objCollection = null;
			IList<Win32_PerfFormattedData_PSched_PacerPipe> _objList = new List<Win32_PerfFormattedData_PSched_PacerPipe>();
			try {
				_objCollection = GetObjectCollection("Win32_PerfFormattedData_PSched_PacerPipe");
			}catch(Exception ex) {
				Debug.WriteLine(ex.Message);
			}
			if(_objCollection == null) {
				return _objList;
			}
	
			int pi = 0;
			ManagementObjectCollection.ManagementObjectEnumerator _objCollectionEnumerator = _objCollection.GetEnumerator();
			for(var i = 0; i < _objCollection.Count; i++) {
				var _obj = new Win32_PerfFormattedData_PSched_PacerPipe();
				_objCollectionEnumerator.MoveNext();
	
				var _object = (ManagementObject) _objCollectionEnumerator.Current;
				var _objProperties = _object.Properties;
				if(_objProperties != null) {
					var _objPropertyEnumerator = _objProperties.GetEnumerator();
					pi = 0;
					// The property loop runs Count times and advances the enumerator once per
					// turn. A property whose read or lookup throws is logged and skipped.
					for(int p = 0; p < _objProperties.Count; p++) {
						PropertyInfo _myProp = null;
						PropertyData _prop = null;
						try {
							_objPropertyEnumerator.MoveNext();
							_prop = _objPropertyEnumerator.Current;
							_myProp = typeof(Win32_PerfFormattedData_PSched_PacerPipe).GetProperty(_prop.Name);
						}catch(Exception ex) {
							Debug.WriteLine(ex.Message);
						}
	
						try {
							// The check on _myProp also covers a failed lookup above, because
							// _myProp is still null in that case.
							if(_myProp != null && _prop.Value != null) {
								_myProp.SetValue(_obj, _prop.Value, null);
								PropertyInfo myPath = typeof(Win32_PerfFormattedData_PSched_PacerPipe).GetProperty("MyPath");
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
