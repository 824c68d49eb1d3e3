/*
 * Fetches all instances of Win32_PerfFormattedData_SMSvcHost3000_SMSvcHost3000 through the
 * connection set up by the EasyWMI.WMIBase base and maps each one to a model of the same name.
 * SelectAll queries the class, walks the returned objects and their properties in order, and fills
 * matching model properties by reflection, along with MyPath. Problems go to the debug output, so
 * the caller gets whatever could be built.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Diagnostics;
using System.Collections;
using System.Reflection;
using System.Net;

using EasyWMI.Enums;
using EasyWMI.Models;
using EasyWMI.Interfaces;
using EasyWMI.Models.root.CIMV2;

namespace EasyWMI.Controllers.root.CIMV2
{
	public class PerfFormattedData_SMSvcHost3000_SMSvcHost3000 : EasyWMI.WMIBase, IWDObject<Win32_PerfFormattedData_SMSvcHost3000_SMSvcHost3000>
	{
		//constructors
		public PerfFormattedData_SMSvcHost3000_SMSvcHost3000()
			: base()
		{ }

		public PerfFormattedData_SMSvcHost3000_SMSvcHost3000(string ComputerName)
			: base(ComputerName)
		{ }

		public PerfFormattedData_SMSvcHost3000_SMSvcHost3000(System.Net.IPAddress IPAddress)
			: base(IPAddress)
		{ }

		public PerfFormattedData_SMSvcHost3000_SMSvcHost3000(string Username, string Password, string ComputerName)
			: base(Username, Password, ComputerName)
		{ }

		public PerfFormattedData_SMSvcHost3000_SMSvcHost3000(string Username, string Password, System.Net.IPAddress IPAddress)
			: base(Username, Password, IPAddress)
		{ }


		//methods
		public IList<EasyWMI.Models.root.CIMV2.Win32_PerfFormattedData_SMSvcHost3000_SMSvcHost3000> SelectAll()
		{
			ManagementObjectCollection moc = null;
			IList<EasyWMI.Models.root.CIMV2.Win32_PerfFormattedData_SMSvcHost3000_SMSvcHost3000> mList = new List<EasyWMI.Models.root.CIMV2.Win32_PerfFormattedData_SMSvcHost3000_SMSvcHost3000>();

			try
			{
				moc = GetObjectCollection("Win32_PerfFormattedData_SMSvcHost3000_SMSvcHost3000");
			}
			catch (Exception ex)
			{
				Debug.WriteLine(ex.Message);
				// Any exception from the query ends the call here with an empty list.
				return mList;
			}

			int count = 0;
			ManagementObjectCollection.ManagementObjectEnumerator mEnum = moc.GetEnumerator();
			// Both loops are driven by Count, and each step calls MoveNext before Current is read.
			// Two objects give two MoveNext calls and two models.
			for (int i = 0; i < moc.Count; i++)
			{
				EasyWMI.Models.root.CIMV2.Win32_PerfFormattedData_SMSvcHost3000_SMSvcHost3000 model = new EasyWMI.Models.root.CIMV2.Win32_PerfFormattedData_SMSvcHost3000_SMSvcHost3000();
				mEnum.MoveNext();
				ManagementObject manOject = (ManagementObject)mEnum.Current;
				PropertyDataCollection Props = manOject.Properties;

				if (Props != null)
				{
					PropertyDataCollection.PropertyDataEnumerator pde = Props.GetEnumerator();
					count = 0;
					while (count < Props.Count)
					{
						PropertyInfo prop = null;
						PropertyData data = null;
						try
						{
							pde.MoveNext();
							data = pde.Current;
							// The lookup matches the WMI property name exactly against the model's
							// public properties.
							prop = typeof(EasyWMI.Models.root.CIMV2.Win32_PerfFormattedData_SMSvcHost3000_SMSvcHost3000).GetProperty(data.Name);
						}
						catch (Exception ex)
						{
							Debug.WriteLine(ex.Message);
						}

						try
						{
							// A property that fails to convert or set is logged and skipped, and
							// the rest of the object is still copied.
							if (prop != null && data.Value != null)
							{
								prop.SetValue(model, data.Value, null);

								PropertyInfo MyPathProp = typeof(EasyWMI.Models.root.CIMV2.Win32_PerfFormattedData_SMSvcHost3000_SMSvcHost3000).GetProperty("MyPath");
								// MyPath is set only after a real property has been copied, so a
								// model whose properties were all null keeps its default MyPath.
								MyPathProp.SetValue(model, manOject.Path.ToString(), null);
							}
						}
						catch (Exception ex)
						{
							Debug.WriteLine(ex.Message);
						}
						// The counter goes up even after a failure, so a bad property cannot stall
						// the loop.
						count++;
					}
				}
				mList.Add(model);
			}
			return mList;
		}
	}
}
