/*
 * Collects all instances of the WMI class Win32_PerfRawData_SMSvcHost3000_SMSvcHost3000 as model
 * objects. SelectAll requests the collection from WMIBase, reads the instances in order with an
 * enumerator, and fills each model by matching WMI property names to model property names through
 * reflection, recording the instance path in MyPath.
 */
using System;
using System.Management;
using System.Collections.Generic;
using System.Diagnostics; 

using System.Net;
using EasyWMI.Interfaces;
using EasyWMI.Controllers;
using EasyWMI.Models.root.CIMV2;
using System.Reflection;

namespace EasyWMI.Controllers.root.CIMV2
{
public class PerfRawData_SMSvcHost3000_SMSvcHost3000 : WMIBase, IWDObject<Win32_PerfRawData_SMSvcHost3000_SMSvcHost3000>
{
/// <summary>
/// Construction only passes the target and credentials to WMIBase; SelectAll performs the query.
/// </summary>
public PerfRawData_SMSvcHost3000_SMSvcHost3000() : base() { }
public PerfRawData_SMSvcHost3000_SMSvcHost3000(string ComputerName) : base(ComputerName) { }
public PerfRawData_SMSvcHost3000_SMSvcHost3000(IPAddress IPAddress) : base(IPAddress) { }
public PerfRawData_SMSvcHost3000_SMSvcHost3000(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName) { }
public PerfRawData_SMSvcHost3000_SMSvcHost3000(string Username, string Password, IPAddress IPAddress) : base(Username, Password, IPAddress) { }
public IList<Win32_PerfRawData_SMSvcHost3000_SMSvcHost3000> SelectAll()
{
ManagementObjectCollection objWMICollection = null;
IList<Win32_PerfRawData_SMSvcHost3000_SMSvcHost3000> Data = new List<Win32_PerfRawData_SMSvcHost3000_SMSvcHost3000>();

try
{
objWMICollection = GetObjectCollection("Win32_PerfRawData_SMSvcHost3000_SMSvcHost3000");
}
catch (Exception ex)
{
Debug.WriteLine(ex.Message);
}

// A fetch failure is logged rather than thrown, and the caller receives an empty list.
if (objWMICollection == null)
{
return Data;
}

ManagementObjectCollection.ManagementObjectEnumerator enumerator = objWMICollection.GetEnumerator();

// The enumerator is moved once per iteration up to Count, keeping list order the same as the
// collection's order.
for (int i=0;i<objWMICollection.Count;i++)
{
Win32_PerfRawData_SMSvcHost3000_SMSvcHost3000 tmp = new Win32_PerfRawData_SMSvcHost3000_SMSvcHost3000();
        
enumerator.MoveNext();
ManagementObject obj = (ManagementObject)enumerator.Current;
        
if (obj.Properties != null)
{
foreach (PropertyData property in obj.Properties)
{
PropertyInfo p = null;
PropertyData pp = null;
try
{pp=property;
p=typeof(Win32_PerfRawData_SMSvcHost3000_SMSvcHost3000).GetProperty(pp.Name);
}
catch (Exception ex){
    Debug.WriteLine(ex.Message);
}

try
{
// Values are copied only when a same-named public model property exists and the WMI value is not
// null; otherwise the model default remains.
if (p == null || pp.Value == null)
{ }
else
{
// An assignment that fails, for instance on a type mismatch, is logged in the catch and the loop
// continues.
p.SetValue(tmp, pp.Value, null);
PropertyInfo pqath = typeof(Win32_PerfRawData_SMSvcHost3000_SMSvcHost3000).GetProperty("MyPath");
// MyPath is set again after every copied property, so an instance with nothing copied has no path.
pqath.SetValue(tmp, obj.Path.ToString(), null);
}
}
catch (Exception ex){
    Debug.WriteLine(ex.Message);
}
}

}
// Every instance read is added, including ones whose properties were all skipped.
Data.Add(tmp);
}


return Data;
}
}
}
