/*
 * Loads all instances of the WMI class Win32_PerfRawData_PerfOS_Memory into a list of matching
 * model objects. SelectAll asks WMIBase for the collection, then steps through it one instance at
 * a time and sets each model property whose name matches a WMI property, along with the instance
 * path in MyPath.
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
public class PerfRawData_PerfOS_Memory : WMIBase, IWDObject<Win32_PerfRawData_PerfOS_Memory>
{
/// <summary>
/// Each constructor only hands the connection target and any credentials to WMIBase.
/// </summary>
public PerfRawData_PerfOS_Memory() : base() { }
public PerfRawData_PerfOS_Memory(string ComputerName) : base(ComputerName) { }
public PerfRawData_PerfOS_Memory(IPAddress IPAddress) : base(IPAddress) { }
public PerfRawData_PerfOS_Memory(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName) { }
public PerfRawData_PerfOS_Memory(string Username, string Password, IPAddress IPAddress) : base(Username, Password, IPAddress) { }
public IList<Win32_PerfRawData_PerfOS_Memory> SelectAll()
{
ManagementObjectCollection objWMICollection = null;
IList<Win32_PerfRawData_PerfOS_Memory> Data = new List<Win32_PerfRawData_PerfOS_Memory>();

try
{
objWMICollection = GetObjectCollection("Win32_PerfRawData_PerfOS_Memory");
}
catch (Exception ex)
{
Debug.WriteLine(ex.Message);
}

// Errors while fetching are logged to debug output and leave the collection null, which yields an
// empty list.
if (objWMICollection == null)
{
return Data;
}

ManagementObjectCollection.ManagementObjectEnumerator enumerator = objWMICollection.GetEnumerator();

// The loop bound is the collection's Count, and the enumerator advances once per pass, so the list
// ends with one entry per instance.
for (int i=0;i<objWMICollection.Count;i++)
{
Win32_PerfRawData_PerfOS_Memory tmp = new Win32_PerfRawData_PerfOS_Memory();
        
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
p=typeof(Win32_PerfRawData_PerfOS_Memory).GetProperty(pp.Name);
}
catch (Exception ex){
    Debug.WriteLine(ex.Message);
}

try
{
// A WMI property with no same-named public model property, or with a null value, is left out and
// the model keeps its default.
if (p == null || pp.Value == null)
{ }
else
{
// If the value cannot be assigned to the property's type, the exception is logged and the
// remaining properties are still copied.
p.SetValue(tmp, pp.Value, null);
PropertyInfo pqath = typeof(Win32_PerfRawData_PerfOS_Memory).GetProperty("MyPath");
pqath.SetValue(tmp, obj.Path.ToString(), null);
}
}
catch (Exception ex){
    Debug.WriteLine(ex.Message);
}
}

}
// The model object is added whether or not any property was set.
Data.Add(tmp);
}


return Data;
}
}
}
