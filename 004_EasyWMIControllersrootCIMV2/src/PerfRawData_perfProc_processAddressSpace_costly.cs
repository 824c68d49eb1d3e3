/*
 * Builds a list of model objects from every instance of the WMI class
 * Win32_PerfRawData_PerfProc_ProcessAddressSpace_Costly. SelectAll gets the collection from
 * WMIBase, advances an enumerator once per counted instance, and uses reflection to copy each WMI
 * property into the model property of the same name. The instance path goes into MyPath whenever a
 * property is copied.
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
public class PerfRawData_PerfProc_ProcessAddressSpace_Costly : WMIBase, IWDObject<Win32_PerfRawData_PerfProc_ProcessAddressSpace_Costly>
{
/// <summary>
/// These constructors forward the machine name or address, with optional username and password, to
/// WMIBase.
/// </summary>
public PerfRawData_PerfProc_ProcessAddressSpace_Costly() : base() { }
public PerfRawData_PerfProc_ProcessAddressSpace_Costly(string ComputerName) : base(ComputerName) { }
public PerfRawData_PerfProc_ProcessAddressSpace_Costly(IPAddress IPAddress) : base(IPAddress) { }
public PerfRawData_PerfProc_ProcessAddressSpace_Costly(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName) { }
public PerfRawData_PerfProc_ProcessAddressSpace_Costly(string Username, string Password, IPAddress IPAddress) : base(Username, Password, IPAddress) { }
public IList<Win32_PerfRawData_PerfProc_ProcessAddressSpace_Costly> SelectAll()
{
ManagementObjectCollection objWMICollection = null;
IList<Win32_PerfRawData_PerfProc_ProcessAddressSpace_Costly> Data = new List<Win32_PerfRawData_PerfProc_ProcessAddressSpace_Costly>();

try
{
objWMICollection = GetObjectCollection("Win32_PerfRawData_PerfProc_ProcessAddressSpace_Costly");
}
catch (Exception ex)
{
Debug.WriteLine(ex.Message);
}

// When the fetch threw, the message went to debug output and the method returns the empty list it
// already created.
if (objWMICollection == null)
{
return Data;
}

ManagementObjectCollection.ManagementObjectEnumerator enumerator = objWMICollection.GetEnumerator();

// MoveNext runs once per counted instance, so for two instances the loop reads two objects and
// adds two models.
for (int i=0;i<objWMICollection.Count;i++)
{
Win32_PerfRawData_PerfProc_ProcessAddressSpace_Costly tmp = new Win32_PerfRawData_PerfProc_ProcessAddressSpace_Costly();
        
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
// GetProperty looks up a public property by exact, case-sensitive name; a WMI property with no
// match gives null and is skipped below.
p=typeof(Win32_PerfRawData_PerfProc_ProcessAddressSpace_Costly).GetProperty(pp.Name);
}
catch (Exception ex){
    Debug.WriteLine(ex.Message);
}

try
{
// Null WMI values are not assigned, so the model property keeps its default.
if (p == null || pp.Value == null)
{ }
else
{
// A type mismatch throws here and is caught and logged, so one bad property does not stop the
// rest.
p.SetValue(tmp, pp.Value, null);
PropertyInfo pqath = typeof(Win32_PerfRawData_PerfProc_ProcessAddressSpace_Costly).GetProperty("MyPath");
pqath.SetValue(tmp, obj.Path.ToString(), null);
}
}
catch (Exception ex){
    Debug.WriteLine(ex.Message);
}
}

}
// Each instance becomes a model even if nothing was copied into it.
Data.Add(tmp);
}


return Data;
}
}
}
