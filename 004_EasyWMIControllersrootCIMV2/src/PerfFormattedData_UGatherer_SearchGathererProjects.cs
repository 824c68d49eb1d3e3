/*
 * Queries the WMI class Win32_PerfFormattedData_UGatherer_SearchGathererProjects and maps each
 * result onto the model class with the same name. Connection details go through one of the
 * constructors into WMIBase; this class keeps no state of its own. SelectAll asks the inherited
 * GetObjectCollection for the instances and builds a fresh model object for each one. It then
 * walks that object's WMI properties, setting same-named model properties by reflection and
 * stamping the WMI path into MyPath. Every failure is only logged to debug output, and the method
 * carries on.
 */
using System;
using System.Collections.Generic;

using System.Diagnostics;
using System.Net;
using System.Reflection;
using System.Security;

using System.Management;

namespace EasyWMI.Controllers.root.CIMV2{
 /* IMPLEMENTED CLASS Win32_PerfFormattedData_UGatherer_SearchGathererProjects */
 public class PerfFormattedData_UGatherer_SearchGathererProjects : WMIBase, EasyWMI.Interfaces.IWDObject<EasyWMI.Models.root.CIMV2.Win32_PerfFormattedData_UGatherer_SearchGathererProjects>
 {

  /// <summary>
  /// This overload leaves the connection settings to WMIBase's own parameterless constructor.
  /// </summary>
  public PerfFormattedData_UGatherer_SearchGathererProjects()
  {
  }

  public PerfFormattedData_UGatherer_SearchGathererProjects(string ComputerName)
    : base(ComputerName)
  {      
  } /* PerfFormattedData_UGatherer_SearchGathererProjects(string ComputerName) */

  public PerfFormattedData_UGatherer_SearchGathererProjects(IPAddress IPAddress)
    : base(IPAddress)
  {
  } /* PerfFormattedData_UGatherer_SearchGathererProjects(IPAddress IP) */

  public PerfFormattedData_UGatherer_SearchGathererProjects(string Username, string Password, string ComputerName)
    : base(Username, Password, ComputerName)
   {
   } /* PerfFormattedData_UGatherer_SearchGathererProjects(string Username, string Password, string ComputerName) */

  public PerfFormattedData_UGatherer_SearchGathererProjects(string Username, string Password, IPAddress IPAddress)
    : base (Username, Password, IPAddress)
    {
    } /* PerfFormattedData_UGatherer_SearchGathererProjects(string Username, string Password, IPAddress IPAddress) */
 /* SELECT Win32_PerfFormattedData_UGatherer_SearchGathererProjects COLLECTION */
  public IList<EasyWMI.Models.root.CIMV2.Win32_PerfFormattedData_UGatherer_SearchGathererProjects> SelectAll()
  {
   ManagementObjectCollection objCollection = null; IList <EasyWMI.Models.root.CIMV2.Win32_PerfFormattedData_UGatherer_SearchGathererProjects> Collection = new List<EasyWMI.Models.root.CIMV2.Win32_PerfFormattedData_UGatherer_SearchGathererProjects>();
   try
   { objCollection = GetObjectCollection("Win32_PerfFormattedData_UGatherer_SearchGathererProjects"); }
   catch (Exception ex){Debug.WriteLine(ex.Message);}
   // If the query threw, or GetObjectCollection returned null, the caller gets the empty list and
   // cannot tell which case occurred.
   if (objCollection == null) { return Collection; }
   int i = 0; ManagementObjectCollection.ManagementObjectEnumerator collEnum = objCollection.GetEnumerator(); 
   PropertyInfo prop;  PropertyData pd;   PropertyInfo myPath;
   for (int e = 0; e < objCollection.Count; e++)
   {
    EasyWMI.Models.root.CIMV2.Win32_PerfFormattedData_UGatherer_SearchGathererProjects clsInstance = new EasyWMI.Models.root.CIMV2.Win32_PerfFormattedData_UGatherer_SearchGathererProjects ();
    collEnum.MoveNext(); var obj = (ManagementObject)collEnum.Current;  PropertyDataCollection propCollection = obj.Properties;
    if (propCollection != null)
    { 
     PropertyDataCollection.PropertyDataEnumerator propEnum = propCollection.GetEnumerator();
     for (i = 0; i < propCollection.Count; i++)
     {
      // Both are cleared on each pass, so if MoveNext, Current or GetProperty throws, the check
      // below sees null and never reuses the previous property's match.
      prop = null; pd = null;
      try  { propEnum.MoveNext(); pd = propEnum.Current; prop = typeof(EasyWMI.Models.root.CIMV2.Win32_PerfFormattedData_UGatherer_SearchGathererProjects).GetProperty(pd.Name);}
      catch (Exception ex){Debug.WriteLine(ex.Message);}
      try
      { 
       if (prop != null && pd.Value != null)
       { prop.SetValue(clsInstance, pd.Value, null); 
         // MyPath is written after each successful copy, so it holds the text of obj.Path once any
         // value lands. An object whose values were all null or unmatched keeps MyPath at its
         // default.
         myPath= typeof(EasyWMI.Models.root.CIMV2.Win32_PerfFormattedData_UGatherer_SearchGathererProjects).GetProperty("MyPath"); myPath.SetValue(clsInstance, obj.Path.ToString(), null);
       } 
      }
      catch (Exception ex) {Debug.WriteLine(ex.Message);}
     }
    }
    // The instance is added even when nothing was copied, so the list has one entry per enumerated
    // WMI object.
    Collection.Add(clsInstance); 
   } 
   return Collection;
  } /* IList<EasyWMI.Models.root.CIMV2.Win32_PerfFormattedData_UGatherer_SearchGathererProjects> SelectAll() */ 
 }/* public class PerfFormattedData_UGatherer_SearchGathererProjects : WMIBase, EasyWMI.Interfaces.IWDObject<EasyWMI.Models.root.CIMV2.Win32_PerfFormattedData_UGatherer_SearchGathererProjects> */
}/* namespace EasyWMI.Controllers.root.CIMV2 */
