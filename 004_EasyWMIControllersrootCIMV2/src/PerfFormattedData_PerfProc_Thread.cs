/*
 * Fetches every instance of the WMI class Win32_PerfFormattedData_PerfProc_Thread and turns each
 * one into a model object of the same name. The constructors only pass connection details on to
 * WMIBase, and SelectAll later runs the query through the inherited GetObjectCollection. For each
 * returned ManagementObject, SelectAll uses reflection to match WMI property names to model
 * properties and copies the values that are not null. It also records the object's WMI path.
 * Errors are written to debug output and swallowed, so a failed query looks the same as one that
 * found nothing.
 */
using System;
using System.Collections.Generic;

using System.Diagnostics;
using System.Net;
using System.Reflection;
using System.Security;

using System.Management;

namespace EasyWMI.Controllers.root.CIMV2{
 /* IMPLEMENTED CLASS Win32_PerfFormattedData_PerfProc_Thread */
 public class PerfFormattedData_PerfProc_Thread : WMIBase, EasyWMI.Interfaces.IWDObject<EasyWMI.Models.root.CIMV2.Win32_PerfFormattedData_PerfProc_Thread>
 {

  public PerfFormattedData_PerfProc_Thread()
  {
  }

  public PerfFormattedData_PerfProc_Thread(string ComputerName)
    : base(ComputerName)
  {      
  } /* PerfFormattedData_PerfProc_Thread(string ComputerName) */

  public PerfFormattedData_PerfProc_Thread(IPAddress IPAddress)
    : base(IPAddress)
  {
  } /* PerfFormattedData_PerfProc_Thread(IPAddress IP) */

  public PerfFormattedData_PerfProc_Thread(string Username, string Password, string ComputerName)
    : base(Username, Password, ComputerName)
   {
   } /* PerfFormattedData_PerfProc_Thread(string Username, string Password, string ComputerName) */

  public PerfFormattedData_PerfProc_Thread(string Username, string Password, IPAddress IPAddress)
    : base (Username, Password, IPAddress)
    {
    } /* PerfFormattedData_PerfProc_Thread(string Username, string Password, IPAddress IPAddress) */
 /* SELECT Win32_PerfFormattedData_PerfProc_Thread COLLECTION */
  public IList<EasyWMI.Models.root.CIMV2.Win32_PerfFormattedData_PerfProc_Thread> SelectAll()
  {
   // The list is created up front, so both return paths hand back a list rather than null.
   ManagementObjectCollection objCollection = null; IList <EasyWMI.Models.root.CIMV2.Win32_PerfFormattedData_PerfProc_Thread> Collection = new List<EasyWMI.Models.root.CIMV2.Win32_PerfFormattedData_PerfProc_Thread>();
   try
   { objCollection = GetObjectCollection("Win32_PerfFormattedData_PerfProc_Thread"); }
   catch (Exception ex){Debug.WriteLine(ex.Message);}
   if (objCollection == null) { return Collection; }
   int i = 0; ManagementObjectCollection.ManagementObjectEnumerator collEnum = objCollection.GetEnumerator(); 
   PropertyInfo prop;  PropertyData pd;   PropertyInfo myPath;
   // The enumerator is advanced by hand in step with Count, so each pass consumes one WMI object
   // and produces one model instance.
   for (int e = 0; e < objCollection.Count; e++)
   {
    EasyWMI.Models.root.CIMV2.Win32_PerfFormattedData_PerfProc_Thread clsInstance = new EasyWMI.Models.root.CIMV2.Win32_PerfFormattedData_PerfProc_Thread ();
    collEnum.MoveNext(); var obj = (ManagementObject)collEnum.Current;  PropertyDataCollection propCollection = obj.Properties;
    if (propCollection != null)
    { 
     PropertyDataCollection.PropertyDataEnumerator propEnum = propCollection.GetEnumerator();
     for (i = 0; i < propCollection.Count; i++)
     {
      prop = null; pd = null;
      // GetProperty matches only an exact, case-sensitive name; a WMI property with no model
      // counterpart yields null and is skipped below.
      try  { propEnum.MoveNext(); pd = propEnum.Current; prop = typeof(EasyWMI.Models.root.CIMV2.Win32_PerfFormattedData_PerfProc_Thread).GetProperty(pd.Name);}
      catch (Exception ex){Debug.WriteLine(ex.Message);}
      try
      { 
       // Values that are null are skipped, so the model property keeps its default. For example,
       // an object with 12 properties, 3 of them null and 2 without a matching model property,
       // gets 7 values copied.
       if (prop != null && pd.Value != null)
       { prop.SetValue(clsInstance, pd.Value, null); 
         myPath= typeof(EasyWMI.Models.root.CIMV2.Win32_PerfFormattedData_PerfProc_Thread).GetProperty("MyPath"); myPath.SetValue(clsInstance, obj.Path.ToString(), null);
       } 
      }
      catch (Exception ex) {Debug.WriteLine(ex.Message);}
     }
    }
    Collection.Add(clsInstance); 
   } 
   return Collection;
  } /* IList<EasyWMI.Models.root.CIMV2.Win32_PerfFormattedData_PerfProc_Thread> SelectAll() */ 
 }/* public class PerfFormattedData_PerfProc_Thread : WMIBase, EasyWMI.Interfaces.IWDObject<EasyWMI.Models.root.CIMV2.Win32_PerfFormattedData_PerfProc_Thread> */
}/* namespace EasyWMI.Controllers.root.CIMV2 */
