/*
 * Reads every instance of the WMI class Win32_PerfRawData_NETFramework_NETCLRSecurity through
 * WMIBase and turns each one into a model object of the same name. SelectAll fetches the
 * collection, walks it with a hand-driven enumerator, and copies each WMI property onto the model
 * property with the same name by reflection, also storing the instance path in MyPath.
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
public class PerfRawData_NETFramework_NETCLRSecurity : WMIBase, IWDObject<Win32_PerfRawData_NETFramework_NETCLRSecurity>
{
/// <summary>
/// The constructors only pass the target machine and optional credentials on to WMIBase; no query
/// runs until SelectAll.
/// </summary>
public PerfRawData_NETFramework_NETCLRSecurity() : base() { }
public PerfRawData_NETFramework_NETCLRSecurity(string ComputerName) : base(ComputerName) { }
public PerfRawData_NETFramework_NETCLRSecurity(IPAddress IPAddress) : base(IPAddress) { }
public PerfRawData_NETFramework_NETCLRSecurity(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName) { }
public PerfRawData_NETFramework_NETCLRSecurity(string Username, string Password, IPAddress IPAddress) : base(Username, Password, IPAddress) { }
public IList<Win32_PerfRawData_NETFramework_NETCLRSecurity> SelectAll()
{
ManagementObjectCollection objWMICollection = null;
IList<Win32_PerfRawData_NETFramework_NETCLRSecurity> Data = new List<Win32_PerfRawData_NETFramework_NETCLRSecurity>();

try
{
objWMICollection = GetObjectCollection("Win32_PerfRawData_NETFramework_NETCLRSecurity");
}
catch (Exception ex)
{
Debug.WriteLine(ex.Message);
}

// A failed fetch is only written to debug output, so callers get an empty list instead of an
// exception.
if (objWMICollection == null)
{
return Data;
}

ManagementObjectCollection.ManagementObjectEnumerator enumerator = objWMICollection.GetEnumerator();

// Count and the enumerator move in step: three instances give three MoveNext calls and three list
// entries.
for (int i=0;i<objWMICollection.Count;i++)
{
Win32_PerfRawData_NETFramework_NETCLRSecurity tmp = new Win32_PerfRawData_NETFramework_NETCLRSecurity();
        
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
p=typeof(Win32_PerfRawData_NETFramework_NETCLRSecurity).GetProperty(pp.Name);
}
catch (Exception ex){
    Debug.WriteLine(ex.Message);
}

try
{
// Properties with no public model property of the same, case-sensitive name, or with a null value,
// are skipped and keep the model's default.
if (p == null || pp.Value == null)
{ }
else
{
// A value whose type does not fit the model property throws here; the catch logs it and the loop
// goes on to the next property.
p.SetValue(tmp, pp.Value, null);
PropertyInfo pqath = typeof(Win32_PerfRawData_NETFramework_NETCLRSecurity).GetProperty("MyPath");
// MyPath is rewritten after each copied property, so it stays unset when none was copied.
pqath.SetValue(tmp, obj.Path.ToString(), null);
}
}
catch (Exception ex){
    Debug.WriteLine(ex.Message);
}
}

}
// An instance is added even when all its properties were skipped or failed.
Data.Add(tmp);
}


return Data;
}
}
}
