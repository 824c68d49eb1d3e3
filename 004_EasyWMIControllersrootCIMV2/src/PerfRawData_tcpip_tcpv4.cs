/*
 * Maps each instance of the WMI class Win32_PerfRawData_Tcpip_TCPv4 onto a model object of the
 * same name. SelectAll fetches the collection via WMIBase, walks it with an enumerator, and sets
 * each model property whose name matches a WMI property, along with the instance path in MyPath.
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
public class PerfRawData_Tcpip_TCPv4 : WMIBase, IWDObject<Win32_PerfRawData_Tcpip_TCPv4>
{
/// <summary>
/// Constructors just forward the machine and optional credentials to WMIBase.
/// </summary>
public PerfRawData_Tcpip_TCPv4() : base() { }
public PerfRawData_Tcpip_TCPv4(string ComputerName) : base(ComputerName) { }
public PerfRawData_Tcpip_TCPv4(IPAddress IPAddress) : base(IPAddress) { }
public PerfRawData_Tcpip_TCPv4(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName) { }
public PerfRawData_Tcpip_TCPv4(string Username, string Password, IPAddress IPAddress) : base(Username, Password, IPAddress) { }
public IList<Win32_PerfRawData_Tcpip_TCPv4> SelectAll()
{
ManagementObjectCollection objWMICollection = null;
IList<Win32_PerfRawData_Tcpip_TCPv4> Data = new List<Win32_PerfRawData_Tcpip_TCPv4>();

try
{
objWMICollection = GetObjectCollection("Win32_PerfRawData_Tcpip_TCPv4");
}
catch (Exception ex)
{
Debug.WriteLine(ex.Message);
}

// If the fetch threw, the message was logged and an empty list is returned instead of an
// exception.
if (objWMICollection == null)
{
return Data;
}

ManagementObjectCollection.ManagementObjectEnumerator enumerator = objWMICollection.GetEnumerator();

// The enumerator advances once per pass up to Count, so the list gets one entry per instance, in
// order.
for (int i=0;i<objWMICollection.Count;i++)
{
Win32_PerfRawData_Tcpip_TCPv4 tmp = new Win32_PerfRawData_Tcpip_TCPv4();
        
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
p=typeof(Win32_PerfRawData_Tcpip_TCPv4).GetProperty(pp.Name);
}
catch (Exception ex){
    Debug.WriteLine(ex.Message);
}

try
{
// A WMI property without a same-named public model property, or with a null value, is ignored and
// the default stays.
if (p == null || pp.Value == null)
{ }
else
{
// If the value does not fit the property's type, the exception is logged and copying carries on.
p.SetValue(tmp, pp.Value, null);
PropertyInfo pqath = typeof(Win32_PerfRawData_Tcpip_TCPv4).GetProperty("MyPath");
pqath.SetValue(tmp, obj.Path.ToString(), null);
}
}
catch (Exception ex){
    Debug.WriteLine(ex.Message);
}
}

}
// Instances are added even when nothing could be copied into them.
Data.Add(tmp);
}


return Data;
}
}
}
