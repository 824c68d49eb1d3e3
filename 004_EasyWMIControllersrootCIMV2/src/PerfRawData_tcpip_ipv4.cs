/*
 * Returns one model object per instance of the WMI class Win32_PerfRawData_Tcpip_IPv4. SelectAll
 * gets the collection through WMIBase, iterates it with an explicit enumerator, and copies
 * matching WMI properties into the model by name, storing the instance path in MyPath.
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
public class PerfRawData_Tcpip_IPv4 : WMIBase, IWDObject<Win32_PerfRawData_Tcpip_IPv4>
{
/// <summary>
/// The constructors do nothing beyond handing the target and credentials to WMIBase.
/// </summary>
public PerfRawData_Tcpip_IPv4() : base() { }
public PerfRawData_Tcpip_IPv4(string ComputerName) : base(ComputerName) { }
public PerfRawData_Tcpip_IPv4(IPAddress IPAddress) : base(IPAddress) { }
public PerfRawData_Tcpip_IPv4(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName) { }
public PerfRawData_Tcpip_IPv4(string Username, string Password, IPAddress IPAddress) : base(Username, Password, IPAddress) { }
public IList<Win32_PerfRawData_Tcpip_IPv4> SelectAll()
{
ManagementObjectCollection objWMICollection = null;
IList<Win32_PerfRawData_Tcpip_IPv4> Data = new List<Win32_PerfRawData_Tcpip_IPv4>();

try
{
objWMICollection = GetObjectCollection("Win32_PerfRawData_Tcpip_IPv4");
}
catch (Exception ex)
{
Debug.WriteLine(ex.Message);
}

// An exception during the fetch only reaches debug output; the result is then an empty list.
if (objWMICollection == null)
{
return Data;
}

ManagementObjectCollection.ManagementObjectEnumerator enumerator = objWMICollection.GetEnumerator();

// One MoveNext per counted instance: four instances produce four models in collection order.
for (int i=0;i<objWMICollection.Count;i++)
{
Win32_PerfRawData_Tcpip_IPv4 tmp = new Win32_PerfRawData_Tcpip_IPv4();
        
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
p=typeof(Win32_PerfRawData_Tcpip_IPv4).GetProperty(pp.Name);
}
catch (Exception ex){
    Debug.WriteLine(ex.Message);
}

try
{
// Skipped when the model has no public property of that exact name or the WMI value is null.
if (p == null || pp.Value == null)
{ }
else
{
// A failed assignment is caught and logged, and the next property is still processed.
p.SetValue(tmp, pp.Value, null);
PropertyInfo pqath = typeof(Win32_PerfRawData_Tcpip_IPv4).GetProperty("MyPath");
pqath.SetValue(tmp, obj.Path.ToString(), null);
}
}
catch (Exception ex){
    Debug.WriteLine(ex.Message);
}
}

}
// The model is added even when none of its properties were set.
Data.Add(tmp);
}


return Data;
}
}
}
