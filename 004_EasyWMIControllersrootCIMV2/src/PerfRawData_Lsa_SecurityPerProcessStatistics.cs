/*
 * Loads the instances of the WMI class Win32_PerfRawData_Lsa_SecurityPerProcessStatistics into a
 * list of models of the same name. Each constructor passes a computer name or IPAddress, plus an
 * optional username and password, to WMIBase. SelectAll calls the inherited GetObjectCollection
 * with the class name and makes one model for each WMI object it enumerates. Every non-null WMI
 * property is copied by reflection into the public model property with the same name. The object's
 * path is stored in MyPath.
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
	public class PerfRawData_Lsa_SecurityPerProcessStatistics : WMIBase, IWDObject<Win32_PerfRawData_Lsa_SecurityPerProcessStatistics> {
		public PerfRawData_Lsa_SecurityPerProcessStatistics() : base() { }
		public PerfRawData_Lsa_SecurityPerProcessStatistics(string ComputerName) : base(ComputerName) { }
		public PerfRawData_Lsa_SecurityPerProcessStatistics(IPAddress IPAddress) : base(IPAddress) { }
		public PerfRawData_Lsa_SecurityPerProcessStatistics(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName) { }
		public PerfRawData_Lsa_SecurityPerProcessStatistics(string Username, string Password, IPAddress IPAddress) : base(Username, Password, IPAddress) { }
		/// <summary>
		/// Always returns a list. An empty list means the query threw or returned null, and errors
		/// are visible only through Debug.WriteLine.
		/// </summary>
		public IList<Win32_PerfRawData_Lsa_SecurityPerProcessStatistics> SelectAll() {
			ManagementObjectCollection _objCollection = null;
			IList<Win32_PerfRawData_Lsa_SecurityPerProcessStatistics> _objList = new List<Win32_PerfRawData_Lsa_SecurityPerProcessStatistics>();
			try {
				_objCollection = GetObjectCollection("Win32_PerfRawData_Lsa_SecurityPerProcessStatistics");
			}catch(Exception ex) {
				Debug.WriteLine(ex.Message);
			}
			if(_objCollection == null) {
				return _objList;
			}
	
			int pi = 0;
			ManagementObjectCollection.ManagementObjectEnumerator _objCollectionEnumerator = _objCollection.GetEnumerator();
			// The outer enumerator moves once per counted object, so models appear in the same
			// order the collection enumerates.
			for(var i = 0; i < _objCollection.Count; i++) {
				var _obj = new Win32_PerfRawData_Lsa_SecurityPerProcessStatistics();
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
							// Looking up the model property by the WMI property's exact name means
							// unmatched WMI properties give null and are ignored.
							_myProp = typeof(Win32_PerfRawData_Lsa_SecurityPerProcessStatistics).GetProperty(_prop.Name);
						}catch(Exception ex) {
							Debug.WriteLine(ex.Message);
						}
	
						try {
							// A SetValue that fails, for example on a value whose type does not
							// fit the model property, is logged, and the remaining properties are
							// still copied.
							if(_myProp != null && _prop.Value != null) {
								_myProp.SetValue(_obj, _prop.Value, null);
								PropertyInfo myPath = typeof(Win32_PerfRawData_Lsa_SecurityPerProcessStatistics).GetProperty("MyPath");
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
