/*
 * Turns each instance of the WMI class Win32_PerfRawData_NETFramework_NETCLRExceptions into the
 * model class of the same name. WMIBase holds the connection that the constructors configure, and
 * SelectAll uses it through GetObjectCollection. Each ManagementObject is enumerated, and its
 * properties are copied by name onto a new model instance via reflection. Along the way, the
 * object's WMI path is written into MyPath. Exceptions at each step are logged to debug output and
 * never rethrown from the guarded sections.
 */
using System;
using System.Collections.Generic;

using System.Diagnostics;
using System.Net;
using System.Reflection;
using System.Security;

using System.Management;

namespace EasyWMI.Controllers.root.CIMV2{
 /* IMPLEMENTED CLASS Win32_PerfRawData_NETFramework_NETCLRExceptions */
 public class PerfRawData_NETFramework_NETCLRExceptions : WMIBase, EasyWMI.Interfaces.IWDObject<EasyWMI.Models.root.CIMV2.Win32_PerfRawData_NETFramework_NETCLRExceptions>
 {

  /// <summary>
  /// This overload relies on WMIBase's parameterless constructor for all connection settings.
  /// </summary>
  public PerfRawData_NETFramework_NETCLRExceptions()
  {
  }

  public PerfRawData_NETFramework_NETCLRExceptions(string ComputerName)
    : base(ComputerName)
  {      
  } /* PerfRawData_NETFramework_NETCLRExceptions(string ComputerName) */

  public PerfRawData_NETFramework_NETCLRExceptions(IPAddress IPAddress)
    : base(IPAddress)
  {
  } /* PerfRawData_NETFramework_NETCLRExceptions(IPAddress IP) */

  public PerfRawData_NETFramework_NETCLRExceptions(string Username, string Password, string ComputerName)
    : base(Username, Password, ComputerName)
   {
   } /* PerfRawData_NETFramework_NETCLRExceptions(string Username, string Password, string ComputerName) */

  public PerfRawData_NETFramework_NETCLRExceptions(string Username, string Password, IPAddress IPAddress)
    : base (Username, Password, IPAddress)
    {
    } /* PerfRawData_NETFramework_NETCLRExceptions(string Username, string Password, IPAddress IPAddress) */
 /* SELECT Win32_PerfRawData_NETFramework_NETCLRExceptions COLLECTION */
  public IList<EasyWMI.Models.root.CIMV2.Win32_PerfRawData_NETFramework_NETCLRExceptions> SelectAll()
  {
   ManagementObjectCollection objCollection = null; IList <EasyWMI.Models.root.CIMV2.Win32_PerfRawData_NETFramework_NETCLRExceptions> Collection = new List<EasyWMI.Models.root.CIMV2.Win32_PerfRawData_NETFramework_NETCLRExceptions>();
   try
   { objCollection = GetObjectCollection("Win32_PerfRawData_NETFramework_NETCLRExceptions"); }
   catch (Exception ex){Debug.WriteLine(ex.Message);}
   if (objCollection == null) { return Collection; }
   int i = 0; ManagementObjectCollection.ManagementObjectEnumerator collEnum = objCollection.GetEnumerator(); 
   PropertyInfo prop;  PropertyData pd;   PropertyInfo myPath;
   // Each pass moves collEnum exactly once, keeping it in step with e; the loop stops after Count
   // objects.
   for (int e = 0; e < objCollection.Count; e++)
   {
    EasyWMI.Models.root.CIMV2.Win32_PerfRawData_NETFramework_NETCLRExceptions clsInstance = new EasyWMI.Models.root.CIMV2.Win32_PerfRawData_NETFramework_NETCLRExceptions ();
    collEnum.MoveNext(); var obj = (ManagementObject)collEnum.Current;  PropertyDataCollection propCollection = obj.Properties;
    // This guard protects the property walk; an object without a property collection still yields
    // an empty model instance.
    if (propCollection != null)
    { 
     PropertyDataCollection.PropertyDataEnumerator propEnum = propCollection.GetEnumerator();
     for (i = 0; i < propCollection.Count; i++)
     {
      prop = null; pd = null;
      // An AmbiguousMatchException from GetProperty, like any other error here, is only logged;
      // prop stays null and the value is dropped.
      try  { propEnum.MoveNext(); pd = propEnum.Current; prop = typeof(EasyWMI.Models.root.CIMV2.Win32_PerfRawData_NETFramework_NETCLRExceptions).GetProperty(pd.Name);}
      catch (Exception ex){Debug.WriteLine(ex.Message);}
      try
      { 
       if (prop != null && pd.Value != null)
       { prop.SetValue(clsInstance, pd.Value, null); 
         // MyPath is looked up by name for every copied value. The path is the same for every pass
         // over one object, so later passes rewrite the same text.
         myPath= typeof(EasyWMI.Models.root.CIMV2.Win32_PerfRawData_NETFramework_NETCLRExceptions).GetProperty("MyPath"); myPath.SetValue(clsInstance, obj.Path.ToString(), null);
       } 
      }
      catch (Exception ex) {Debug.WriteLine(ex.Message);}
     }
    }
    Collection.Add(clsInstance); 
   } 
   // When the query fails or finds no instances, this line is not reached; the earlier return
   // hands back the empty list instead.
   return Collection;
  } /* IList<EasyWMI.Models.root.CIMV2.Win32_PerfRawData_NETFramework_NETCLRExceptions> SelectAll() */ 
 }/* public class PerfRawData_NETFramework_NETCLRExceptions : WMIBase, EasyWMI.Interfaces.IWDObject<EasyWMI.Models.root.CIMV2.Win32_PerfRawData_NETFramework_NETCLRExceptions> */
}/* namespace EasyWMI.Controllers.root.CIMV2 */
