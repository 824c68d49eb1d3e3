/*
 * Reads every instance of several WMI classes in the root\CIMV2 namespace and turns each instance
 * into a model object of the matching type. Each controller passes a class name to
 * GetObjectCollection, which it inherits from WMIBase together with the connection that the
 * constructors set up. It then walks the returned instances and copies each non-null WMI property
 * onto the model property of the same name by reflection, storing the instance's path string in
 * the model's MyPath. Errors are written to debug output rather than thrown, so callers get a list
 * that may be empty or hold partly filled models.
 */
using System;
using System.Collections.Generic;

using System.Collections.Generic;
using System.Management;
using System.Reflection;
using System.Net;
using System.Diagnostics;

namespace EasyWMI.Controllers.root.CIMV2
{
	/// <summary>
	/// Controller for Win32_SystemLoadOrderGroups: it fulfils IWDObject for that model type through
	/// SelectAll, while the connection details live in WMIBase.
	/// </summary>
	public class SystemLoadOrderGroups : WMIBase, EasyWMI.Interfaces.IWDObject<EasyWMI.Models.root.CIMV2.Win32_SystemLoadOrderGroups>
	{
		/// <summary>
		/// Calls WMIBase's parameterless constructor. The other overloads hand a computer name or
		/// an IPAddress, optionally with a user name and password, to the base constructor with the
		/// same parameters.
		/// </summary>
		public SystemLoadOrderGroups() { }
		public SystemLoadOrderGroups(string ComputerName) : base(ComputerName) { }
		public SystemLoadOrderGroups(IPAddress IPAddress) : base(IPAddress) { }
		public SystemLoadOrderGroups(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName) { }
		public SystemLoadOrderGroups(string Username, string Password, IPAddress IPAddress) : base(Username, Password, IPAddress) { }

		/// <summary>
		/// Returns one model per WMI instance, in enumeration order. Example: 3 instances, each
		/// with 5 properties of which 2 are null, give 3 models, each with 3 properties set and
		/// MyPath set to that instance's path.
		/// </summary>
		public IList<EasyWMI.Models.root.CIMV2.Win32_SystemLoadOrderGroups> SelectAll()
		{
			//[buildMethod ""SelectAll()]
			ManagementObjectCollection oMOC = null;
			// Created before the query so that every exit, including a failed query, returns a
			// list and never null.
			IList<EasyWMI.Models.root.CIMV2.Win32_SystemLoadOrderGroups> obj = new List<EasyWMI.Models.root.CIMV2.Win32_SystemLoadOrderGroups>();

			try 
			{ 
				// An exception from the query is logged and swallowed, which leaves oMOC null and
				// leads to the early return below.
				oMOC = GetObjectCollection("Win32_SystemLoadOrderGroups"); 
			} 
			catch (Exception e)
			{
				// Debug.WriteLine only produces output when DEBUG is defined, so in other builds
				// these failures leave no trace.
				Debug.WriteLine(e.Message);
			}
			if (oMOC == null)
				return obj;
			int c3 = 0;
			ManagementObjectCollection.ManagementObjectEnumerator content = oMOC.GetEnumerator();
			int c1;
			// The enumerator is advanced by hand once per step, so c1 and the current instance
			// stay paired and the loop runs exactly Count times.
			for (c1 = 0; c1 < oMOC.Count; c1++)
			{
				EasyWMI.Models.root.CIMV2.Win32_SystemLoadOrderGroups model = new EasyWMI.Models.root.CIMV2.Win32_SystemLoadOrderGroups();
				content.MoveNext();
				ManagementObject o = (ManagementObject)content.Current;
				//[buildIteration ""oMOC]
				//[buildIterContent ""Properties ""model]
				PropertyDataCollection tmpprop = o.Properties;
				// The properties are walked the same way, with one MoveNext per counted step.
				if (tmpprop != null)
				{
					PropertyDataCollection.PropertyDataEnumerator prop = tmpprop.GetEnumerator();
					for (c3 = 0; c3 < tmpprop.Count; c3++)
					{
						PropertyInfo pinfo = null;
						PropertyData pdata = null;
						// GetProperty returns null when the model has no public property with the
						// WMI property's name, and that property is then skipped. A failure in
						// this block also leaves pinfo null and is only logged.
						try { prop.MoveNext(); pdata = prop.Current; pinfo = typeof(EasyWMI.Models.root.CIMV2.Win32_SystemLoadOrderGroups).GetProperty(pdata.Name); } catch (Exception e) { Debug.WriteLine(e.Message); }
						try
						{
							// Null WMI values are skipped, so the model keeps that property's
							// default. SetValue throws when the WMI value's type does not fit the
							// model property, and the catch below logs it before moving on to the
							// next property.
							if (pinfo != null && pdata.Value != null)
							{
								pinfo.SetValue(model, pdata.Value, null);

								// MyPath is written again after every property that was assigned,
								// each time with the same path, so a model on which no property
								// was assigned keeps MyPath unset. If the model type has no
								// MyPath, the failure is caught below after the property value
								// itself has already been stored.
								PropertyInfo pathinfo = typeof(EasyWMI.Models.root.CIMV2.Win32_SystemLoadOrderGroups).GetProperty("MyPath");
								pathinfo.SetValue(model, o.Path.ToString(), null);
							}
						}
						catch (Exception e)
						{
							Debug.WriteLine(e.Message);
						}
					}
				}
				// The model is added even when none of its properties could be set.
				obj.Add(model);
			}
			return obj;
		}

	}

}

namespace EasyWMI.Controllers.root.CIMV2
{
	/// <summary>
	/// Same mapping for Win32_SystemDesktop: query by class name, copy each instance's non-null
	/// properties by name onto the model, and record the instance path.
	/// </summary>
	public class SystemDesktop : WMIBase, EasyWMI.Interfaces.IWDObject<EasyWMI.Models.root.CIMV2.Win32_SystemDesktop>
	{
		public SystemDesktop() { }
		public SystemDesktop(string ComputerName) : base(ComputerName) { }
		public SystemDesktop(IPAddress IPAddress) : base(IPAddress) { }
		public SystemDesktop(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName) { }
		public SystemDesktop(string Username, string Password, IPAddress IPAddress) : base(Username, Password, IPAddress) { }

		public IList<EasyWMI.Models.root.CIMV2.Win32_SystemDesktop> SelectAll()
		{
			//[buildMethod ""SelectAll()]
			ManagementObjectCollection oMOC = null;
			IList<EasyWMI.Models.root.CIMV2.Win32_SystemDesktop> obj = new List<EasyWMI.Models.root.CIMV2.Win32_SystemDesktop>();

			try 
			{ 
				// A thrown exception and a null result end the same way: the check below returns
				// the empty list.
				oMOC = GetObjectCollection("Win32_SystemDesktop"); 
			} 
			catch (Exception e)
			{
				Debug.WriteLine(e.Message);
			}
			if (oMOC == null)
				return obj;
			int c3 = 0;
			ManagementObjectCollection.ManagementObjectEnumerator content = oMOC.GetEnumerator();
			int c1;
			// With no instances Count is zero, the loop body never runs and the empty list is
			// returned.
			for (c1 = 0; c1 < oMOC.Count; c1++)
			{
				EasyWMI.Models.root.CIMV2.Win32_SystemDesktop model = new EasyWMI.Models.root.CIMV2.Win32_SystemDesktop();
				content.MoveNext();
				ManagementObject o = (ManagementObject)content.Current;
				//[buildIteration ""oMOC]
				//[buildIterContent ""Properties ""model]
				PropertyDataCollection tmpprop = o.Properties;
				if (tmpprop != null)
				{
					PropertyDataCollection.PropertyDataEnumerator prop = tmpprop.GetEnumerator();
					for (c3 = 0; c3 < tmpprop.Count; c3++)
					{
						PropertyInfo pinfo = null;
						PropertyData pdata = null;
						// GetProperty(string) matches names case-sensitively, so a WMI property
						// whose name differs from the model's only in letter case is not copied.
						try { prop.MoveNext(); pdata = prop.Current; pinfo = typeof(EasyWMI.Models.root.CIMV2.Win32_SystemDesktop).GetProperty(pdata.Name); } catch (Exception e) { Debug.WriteLine(e.Message); }
						try
						{
							if (pinfo != null && pdata.Value != null)
							{
								pinfo.SetValue(model, pdata.Value, null);

								PropertyInfo pathinfo = typeof(EasyWMI.Models.root.CIMV2.Win32_SystemDesktop).GetProperty("MyPath");
								pathinfo.SetValue(model, o.Path.ToString(), null);
							}
						}
						catch (Exception e)
						{
							Debug.WriteLine(e.Message);
						}
					}
				}
				// Models are appended in the order the collection yields them, so the list index
				// matches the enumeration position.
				obj.Add(model);
			}
			return obj;
		}

	}

}

namespace EasyWMI.Controllers.root.CIMV2
{
	/// <summary>
	/// Controller for Win32_ProductSoftwareFeatures. Like its siblings, it keeps no state of its
	/// own beyond what WMIBase holds.
	/// </summary>
	public class ProductSoftwareFeatures : WMIBase, EasyWMI.Interfaces.IWDObject<EasyWMI.Models.root.CIMV2.Win32_ProductSoftwareFeatures>
	{
		public ProductSoftwareFeatures() { }
		public ProductSoftwareFeatures(string ComputerName) : base(ComputerName) { }
		public ProductSoftwareFeatures(IPAddress IPAddress) : base(IPAddress) { }
		public ProductSoftwareFeatures(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName) { }
		public ProductSoftwareFeatures(string Username, string Password, IPAddress IPAddress) : base(Username, Password, IPAddress) { }

		public IList<EasyWMI.Models.root.CIMV2.Win32_ProductSoftwareFeatures> SelectAll()
		{
			//[buildMethod ""SelectAll()]
			ManagementObjectCollection oMOC = null;
			IList<EasyWMI.Models.root.CIMV2.Win32_ProductSoftwareFeatures> obj = new List<EasyWMI.Models.root.CIMV2.Win32_ProductSoftwareFeatures>();

			try 
			{ 
				// The class name goes to WMIBase as a plain string, so the model type and this
				// string must name the same WMI class for the property names to line up.
				oMOC = GetObjectCollection("Win32_ProductSoftwareFeatures"); 
			} 
			catch (Exception e)
			{
				Debug.WriteLine(e.Message);
			}
			if (oMOC == null)
				return obj;
			int c3 = 0;
			ManagementObjectCollection.ManagementObjectEnumerator content = oMOC.GetEnumerator();
			int c1;
			for (c1 = 0; c1 < oMOC.Count; c1++)
			{
				EasyWMI.Models.root.CIMV2.Win32_ProductSoftwareFeatures model = new EasyWMI.Models.root.CIMV2.Win32_ProductSoftwareFeatures();
				content.MoveNext();
				ManagementObject o = (ManagementObject)content.Current;
				//[buildIteration ""oMOC]
				//[buildIterContent ""Properties ""model]
				PropertyDataCollection tmpprop = o.Properties;
				if (tmpprop != null)
				{
					PropertyDataCollection.PropertyDataEnumerator prop = tmpprop.GetEnumerator();
					// The for initializer resets c3 for each instance, so every instance's
					// properties are counted from zero.
					for (c3 = 0; c3 < tmpprop.Count; c3++)
					{
						PropertyInfo pinfo = null;
						PropertyData pdata = null;
						try { prop.MoveNext(); pdata = prop.Current; pinfo = typeof(EasyWMI.Models.root.CIMV2.Win32_ProductSoftwareFeatures).GetProperty(pdata.Name); } catch (Exception e) { Debug.WriteLine(e.Message); }
						try
						{
							if (pinfo != null && pdata.Value != null)
							{
								pinfo.SetValue(model, pdata.Value, null);

								PropertyInfo pathinfo = typeof(EasyWMI.Models.root.CIMV2.Win32_ProductSoftwareFeatures).GetProperty("MyPath");
								pathinfo.SetValue(model, o.Path.ToString(), null);
							}
						}
						catch (Exception e)
						{
							Debug.WriteLine(e.Message);
						}
					}
				}
				// Each returned model is a new object built in this call, so callers can change it
				// without affecting later calls.
				obj.Add(model);
			}
			return obj;
		}

	}

}

namespace EasyWMI.Controllers.root.CIMV2
{
	/// <summary>
	/// Controller for Win32_PhysicalMedia, following the same query, map and collect steps.
	/// </summary>
	public class PhysicalMedia : WMIBase, EasyWMI.Interfaces.IWDObject<EasyWMI.Models.root.CIMV2.Win32_PhysicalMedia>
	{
		public PhysicalMedia() { }
		public PhysicalMedia(string ComputerName) : base(ComputerName) { }
		public PhysicalMedia(IPAddress IPAddress) : base(IPAddress) { }
		public PhysicalMedia(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName) { }
		public PhysicalMedia(string Username, string Password, IPAddress IPAddress) : base(Username, Password, IPAddress) { }

		public IList<EasyWMI.Models.root.CIMV2.Win32_PhysicalMedia> SelectAll()
		{
			//[buildMethod ""SelectAll()]
			ManagementObjectCollection oMOC = null;
			// Callers must check the list's length, because an unreachable host or a refused query
			// gives an empty list and not an exception.
			IList<EasyWMI.Models.root.CIMV2.Win32_PhysicalMedia> obj = new List<EasyWMI.Models.root.CIMV2.Win32_PhysicalMedia>();

			try 
			{ 
				oMOC = GetObjectCollection("Win32_PhysicalMedia"); 
			} 
			catch (Exception e)
			{
				Debug.WriteLine(e.Message);
			}
			if (oMOC == null)
				return obj;
			int c3 = 0;
			ManagementObjectCollection.ManagementObjectEnumerator content = oMOC.GetEnumerator();
			int c1;
			for (c1 = 0; c1 < oMOC.Count; c1++)
			{
				EasyWMI.Models.root.CIMV2.Win32_PhysicalMedia model = new EasyWMI.Models.root.CIMV2.Win32_PhysicalMedia();
				content.MoveNext();
				ManagementObject o = (ManagementObject)content.Current;
				//[buildIteration ""oMOC]
				//[buildIterContent ""Properties ""model]
				PropertyDataCollection tmpprop = o.Properties;
				if (tmpprop != null)
				{
					// A separate property enumerator is taken per instance, because each
					// ManagementObject has its own property collection.
					PropertyDataCollection.PropertyDataEnumerator prop = tmpprop.GetEnumerator();
					for (c3 = 0; c3 < tmpprop.Count; c3++)
					{
						PropertyInfo pinfo = null;
						PropertyData pdata = null;
						try { prop.MoveNext(); pdata = prop.Current; pinfo = typeof(EasyWMI.Models.root.CIMV2.Win32_PhysicalMedia).GetProperty(pdata.Name); } catch (Exception e) { Debug.WriteLine(e.Message); }
						try
						{
							if (pinfo != null && pdata.Value != null)
							{
								pinfo.SetValue(model, pdata.Value, null);

								PropertyInfo pathinfo = typeof(EasyWMI.Models.root.CIMV2.Win32_PhysicalMedia).GetProperty("MyPath");
								// The path comes from the WMI object itself and not from a
								// property value, so it is filled in even though the class has no
								// property named MyPath.
								pathinfo.SetValue(model, o.Path.ToString(), null);
							}
						}
						catch (Exception e)
						{
							Debug.WriteLine(e.Message);
						}
					}
				}
				obj.Add(model);
			}
			return obj;
		}

	}

}

namespace EasyWMI.Controllers.root.CIMV2
{
	/// <summary>
	/// Controller for Win32_PerfRawData_TermService_TerminalServices. It returns the raw counter
	/// values as WMI reports them, without further calculation.
	/// </summary>
	public class PerfRawData_TermService_TerminalServices : WMIBase, EasyWMI.Interfaces.IWDObject<EasyWMI.Models.root.CIMV2.Win32_PerfRawData_TermService_TerminalServices>
	{
		public PerfRawData_TermService_TerminalServices() { }
		public PerfRawData_TermService_TerminalServices(string ComputerName) : base(ComputerName) { }
		public PerfRawData_TermService_TerminalServices(IPAddress IPAddress) : base(IPAddress) { }
		public PerfRawData_TermService_TerminalServices(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName) { }
		public PerfRawData_TermService_TerminalServices(string Username, string Password, IPAddress IPAddress) : base(Username, Password, IPAddress) { }

		public IList<EasyWMI.Models.root.CIMV2.Win32_PerfRawData_TermService_TerminalServices> SelectAll()
		{
			//[buildMethod ""SelectAll()]
			ManagementObjectCollection oMOC = null;
			IList<EasyWMI.Models.root.CIMV2.Win32_PerfRawData_TermService_TerminalServices> obj = new List<EasyWMI.Models.root.CIMV2.Win32_PerfRawData_TermService_TerminalServices>();

			try 
			{ 
				// Each call runs a new query, so two calls return separate snapshots of the
				// counters.
				oMOC = GetObjectCollection("Win32_PerfRawData_TermService_TerminalServices"); 
			} 
			catch (Exception e)
			{
				Debug.WriteLine(e.Message);
			}
			if (oMOC == null)
				return obj;
			int c3 = 0;
			ManagementObjectCollection.ManagementObjectEnumerator content = oMOC.GetEnumerator();
			int c1;
			for (c1 = 0; c1 < oMOC.Count; c1++)
			{
				EasyWMI.Models.root.CIMV2.Win32_PerfRawData_TermService_TerminalServices model = new EasyWMI.Models.root.CIMV2.Win32_PerfRawData_TermService_TerminalServices();
				content.MoveNext();
				ManagementObject o = (ManagementObject)content.Current;
				//[buildIteration ""oMOC]
				//[buildIterContent ""Properties ""model]
				PropertyDataCollection tmpprop = o.Properties;
				if (tmpprop != null)
				{
					PropertyDataCollection.PropertyDataEnumerator prop = tmpprop.GetEnumerator();
					for (c3 = 0; c3 < tmpprop.Count; c3++)
					{
						PropertyInfo pinfo = null;
						PropertyData pdata = null;
						try { prop.MoveNext(); pdata = prop.Current; pinfo = typeof(EasyWMI.Models.root.CIMV2.Win32_PerfRawData_TermService_TerminalServices).GetProperty(pdata.Name); } catch (Exception e) { Debug.WriteLine(e.Message); }
						try
						{
							if (pinfo != null && pdata.Value != null)
							{
								// The value is stored as the boxed object WMI returned, so the
								// model property's type must accept that runtime type or the
								// assignment fails and is logged.
								pinfo.SetValue(model, pdata.Value, null);

								PropertyInfo pathinfo = typeof(EasyWMI.Models.root.CIMV2.Win32_PerfRawData_TermService_TerminalServices).GetProperty("MyPath");
								pathinfo.SetValue(model, o.Path.ToString(), null);
							}
						}
						catch (Exception e)
						{
							Debug.WriteLine(e.Message);
						}
					}
				}
				obj.Add(model);
			}
			return obj;
		}

	}

}

namespace EasyWMI.Controllers.root.CIMV2
{
	/// <summary>
	/// Controller for Win32_PerfRawData_RemoteAccess_RASTotal, mapped with the same name-matching
	/// reflection as the other controllers.
	/// </summary>
	public class PerfRawData_RemoteAccess_RASTotal : WMIBase, EasyWMI.Interfaces.IWDObject<EasyWMI.Models.root.CIMV2.Win32_PerfRawData_RemoteAccess_RASTotal>
	{
		public PerfRawData_RemoteAccess_RASTotal() { }
		public PerfRawData_RemoteAccess_RASTotal(string ComputerName) : base(ComputerName) { }
		public PerfRawData_RemoteAccess_RASTotal(IPAddress IPAddress) : base(IPAddress) { }
		public PerfRawData_RemoteAccess_RASTotal(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName) { }
		public PerfRawData_RemoteAccess_RASTotal(string Username, string Password, IPAddress IPAddress) : base(Username, Password, IPAddress) { }

		public IList<EasyWMI.Models.root.CIMV2.Win32_PerfRawData_RemoteAccess_RASTotal> SelectAll()
		{
			//[buildMethod ""SelectAll()]
			ManagementObjectCollection oMOC = null;
			IList<EasyWMI.Models.root.CIMV2.Win32_PerfRawData_RemoteAccess_RASTotal> obj = new List<EasyWMI.Models.root.CIMV2.Win32_PerfRawData_RemoteAccess_RASTotal>();

			try 
			{ 
				// Passing the fixed class name is the only thing that sets this controller apart
				// from the others in this file.
				oMOC = GetObjectCollection("Win32_PerfRawData_RemoteAccess_RASTotal"); 
			} 
			catch (Exception e)
			{
				Debug.WriteLine(e.Message);
			}
			if (oMOC == null)
				return obj;
			int c3 = 0;
			ManagementObjectCollection.ManagementObjectEnumerator content = oMOC.GetEnumerator();
			int c1;
			for (c1 = 0; c1 < oMOC.Count; c1++)
			{
				EasyWMI.Models.root.CIMV2.Win32_PerfRawData_RemoteAccess_RASTotal model = new EasyWMI.Models.root.CIMV2.Win32_PerfRawData_RemoteAccess_RASTotal();
				content.MoveNext();
				ManagementObject o = (ManagementObject)content.Current;
				//[buildIteration ""oMOC]
				//[buildIterContent ""Properties ""model]
				PropertyDataCollection tmpprop = o.Properties;
				if (tmpprop != null)
				{
					PropertyDataCollection.PropertyDataEnumerator prop = tmpprop.GetEnumerator();
					// Property data from the query that has no counterpart on the model is dropped
					// silently, so the model type decides which values survive.
					for (c3 = 0; c3 < tmpprop.Count; c3++)
					{
						PropertyInfo pinfo = null;
						PropertyData pdata = null;
						try { prop.MoveNext(); pdata = prop.Current; pinfo = typeof(EasyWMI.Models.root.CIMV2.Win32_PerfRawData_RemoteAccess_RASTotal).GetProperty(pdata.Name); } catch (Exception e) { Debug.WriteLine(e.Message); }
						try
						{
							if (pinfo != null && pdata.Value != null)
							{
								pinfo.SetValue(model, pdata.Value, null);

								PropertyInfo pathinfo = typeof(EasyWMI.Models.root.CIMV2.Win32_PerfRawData_RemoteAccess_RASTotal).GetProperty("MyPath");
								pathinfo.SetValue(model, o.Path.ToString(), null);
							}
						}
						catch (Exception e)
						{
							Debug.WriteLine(e.Message);
						}
					}
				}
				obj.Add(model);
			}
			return obj;
		}

	}

}

namespace EasyWMI.Controllers.root.CIMV2
{
	/// <summary>
	/// Controller for Win32_PerfRawData_PerfProc_Image_Costly, built the same way as the other
	/// performance counter controllers.
	/// </summary>
	public class PerfRawData_PerfProc_Image_Costly : WMIBase, EasyWMI.Interfaces.IWDObject<EasyWMI.Models.root.CIMV2.Win32_PerfRawData_PerfProc_Image_Costly>
	{
		public PerfRawData_PerfProc_Image_Costly() { }
		public PerfRawData_PerfProc_Image_Costly(string ComputerName) : base(ComputerName) { }
		public PerfRawData_PerfProc_Image_Costly(IPAddress IPAddress) : base(IPAddress) { }
		public PerfRawData_PerfProc_Image_Costly(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName) { }
		public PerfRawData_PerfProc_Image_Costly(string Username, string Password, IPAddress IPAddress) : base(Username, Password, IPAddress) { }

		public IList<EasyWMI.Models.root.CIMV2.Win32_PerfRawData_PerfProc_Image_Costly> SelectAll()
		{
			//[buildMethod ""SelectAll()]
			ManagementObjectCollection oMOC = null;
			IList<EasyWMI.Models.root.CIMV2.Win32_PerfRawData_PerfProc_Image_Costly> obj = new List<EasyWMI.Models.root.CIMV2.Win32_PerfRawData_PerfProc_Image_Costly>();

			try 
			{ 
				// The query result drives the outer loop's bound through Count, so its instance
				// count decides how many models are built.
				oMOC = GetObjectCollection("Win32_PerfRawData_PerfProc_Image_Costly"); 
			} 
			catch (Exception e)
			{
				Debug.WriteLine(e.Message);
			}
			if (oMOC == null)
				return obj;
			int c3 = 0;
			ManagementObjectCollection.ManagementObjectEnumerator content = oMOC.GetEnumerator();
			int c1;
			for (c1 = 0; c1 < oMOC.Count; c1++)
			{
				EasyWMI.Models.root.CIMV2.Win32_PerfRawData_PerfProc_Image_Costly model = new EasyWMI.Models.root.CIMV2.Win32_PerfRawData_PerfProc_Image_Costly();
				content.MoveNext();
				ManagementObject o = (ManagementObject)content.Current;
				//[buildIteration ""oMOC]
				//[buildIterContent ""Properties ""model]
				PropertyDataCollection tmpprop = o.Properties;
				if (tmpprop != null)
				{
					PropertyDataCollection.PropertyDataEnumerator prop = tmpprop.GetEnumerator();
					for (c3 = 0; c3 < tmpprop.Count; c3++)
					{
						PropertyInfo pinfo = null;
						PropertyData pdata = null;
						try { prop.MoveNext(); pdata = prop.Current; pinfo = typeof(EasyWMI.Models.root.CIMV2.Win32_PerfRawData_PerfProc_Image_Costly).GetProperty(pdata.Name); } catch (Exception e) { Debug.WriteLine(e.Message); }
						try
						{
							if (pinfo != null && pdata.Value != null)
							{
								pinfo.SetValue(model, pdata.Value, null);

								PropertyInfo pathinfo = typeof(EasyWMI.Models.root.CIMV2.Win32_PerfRawData_PerfProc_Image_Costly).GetProperty("MyPath");
								// The same path string is written on every assigned property, so
								// writing it more than once does not change the result.
								pathinfo.SetValue(model, o.Path.ToString(), null);
							}
						}
						catch (Exception e)
						{
							Debug.WriteLine(e.Message);
						}
					}
				}
				obj.Add(model);
			}
			return obj;
		}

	}

}

namespace EasyWMI.Controllers.root.CIMV2
{
	/// <summary>
	/// Controller for Win32_PerfRawData_PerfOS_Cache, the last of the controllers here to share
	/// this pattern.
	/// </summary>
	public class PerfRawData_PerfOS_Cache : WMIBase, EasyWMI.Interfaces.IWDObject<EasyWMI.Models.root.CIMV2.Win32_PerfRawData_PerfOS_Cache>
	{
		public PerfRawData_PerfOS_Cache() { }
		public PerfRawData_PerfOS_Cache(string ComputerName) : base(ComputerName) { }
		public PerfRawData_PerfOS_Cache(IPAddress IPAddress) : base(IPAddress) { }
		public PerfRawData_PerfOS_Cache(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName) { }
		public PerfRawData_PerfOS_Cache(string Username, string Password, IPAddress IPAddress) : base(Username, Password, IPAddress) { }

		public IList<EasyWMI.Models.root.CIMV2.Win32_PerfRawData_PerfOS_Cache> SelectAll()
		{
			//[buildMethod ""SelectAll()]
			ManagementObjectCollection oMOC = null;
			IList<EasyWMI.Models.root.CIMV2.Win32_PerfRawData_PerfOS_Cache> obj = new List<EasyWMI.Models.root.CIMV2.Win32_PerfRawData_PerfOS_Cache>();

			try 
			{ 
				// Errors from the connection made through WMIBase also surface at this call and
				// are handled by the catch below.
				oMOC = GetObjectCollection("Win32_PerfRawData_PerfOS_Cache"); 
			} 
			catch (Exception e)
			{
				Debug.WriteLine(e.Message);
			}
			if (oMOC == null)
				return obj;
			int c3 = 0;
			ManagementObjectCollection.ManagementObjectEnumerator content = oMOC.GetEnumerator();
			int c1;
			for (c1 = 0; c1 < oMOC.Count; c1++)
			{
				EasyWMI.Models.root.CIMV2.Win32_PerfRawData_PerfOS_Cache model = new EasyWMI.Models.root.CIMV2.Win32_PerfRawData_PerfOS_Cache();
				content.MoveNext();
				ManagementObject o = (ManagementObject)content.Current;
				//[buildIteration ""oMOC]
				//[buildIterContent ""Properties ""model]
				PropertyDataCollection tmpprop = o.Properties;
				if (tmpprop != null)
				{
					PropertyDataCollection.PropertyDataEnumerator prop = tmpprop.GetEnumerator();
					for (c3 = 0; c3 < tmpprop.Count; c3++)
					{
						PropertyInfo pinfo = null;
						PropertyData pdata = null;
						try { prop.MoveNext(); pdata = prop.Current; pinfo = typeof(EasyWMI.Models.root.CIMV2.Win32_PerfRawData_PerfOS_Cache).GetProperty(pdata.Name); } catch (Exception e) { Debug.WriteLine(e.Message); }
						try
						{
							if (pinfo != null && pdata.Value != null)
							{
								pinfo.SetValue(model, pdata.Value, null);

								// The property lookup by name runs once per assigned value, so an
								// instance with 10 non-null matching properties looks up MyPath 10
								// times.
								PropertyInfo pathinfo = typeof(EasyWMI.Models.root.CIMV2.Win32_PerfRawData_PerfOS_Cache).GetProperty("MyPath");
								pathinfo.SetValue(model, o.Path.ToString(), null);
							}
						}
						catch (Exception e)
						{
							Debug.WriteLine(e.Message);
						}
					}
				}
				obj.Add(model);
			}
			// The list holds every enumerated instance, including models whose property
			// assignments all failed.
			return obj;
		}

	}

}
