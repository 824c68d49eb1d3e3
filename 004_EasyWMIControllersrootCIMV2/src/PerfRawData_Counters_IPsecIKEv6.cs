/*
 * Reads all instances of the WMI class Win32_PerfRawData_Counters_IPsecIKEv6 into a list of
 * matching model objects. The constructor overloads differ only in which connection details they
 * pass to WMIBase. SelectAll uses that connection through GetObjectCollection and copies each WMI
 * property onto the model property with the same name using reflection. Property values that are
 * null, unmatched or mistyped are dropped one at a time without stopping the loop.
 */
using System;
using System.Collections.Generic;

using System.Diagnostics;
using System.Net;
using System.Reflection;
using System.Security;

using System.Management;

namespace EasyWMI.Controllers.root.CIMV2{
 /* IMPLEMENTED CLASS Win32_PerfRawData_Counters_IPsecIKEv6 */
 public class PerfRawData_Counters_IPsecIKEv6 : WMIBase, EasyWMI.Interfaces.IWDObject<EasyWMI.Models.root.CIMV2.Win32_PerfRawData_Counters_IPsecIKEv6>
 {

  public PerfRawData_Counters_IPsecIKEv6()
  {
  }

  /// <summary>
  /// Each overload forwards its arguments unchanged to the matching WMIBase constructor.
  /// </summary>
  public PerfRawData_Counters_IPsecIKEv6(string ComputerName)
    : base(ComputerName)
  {      
  } /* PerfRawData_Counters_IPsecIKEv6(string ComputerName) */

  public PerfRawData_Counters_IPsecIKEv6(IPAddress IPAddress)
    : base(IPAddress)
  {
  } /* PerfRawData_Counters_IPsecIKEv6(IPAddress IP) */

  public PerfRawData_Counters_IPsecIKEv6(string Username, string Password, string ComputerName)
    : base(Username, Password, ComputerName)
   {
   } /* PerfRawData_Counters_IPsecIKEv6(string Username, string Password, string ComputerName) */

  public PerfRawData_Counters_IPsecIKEv6(string Username, string Password, IPAddress IPAddress)
    : base (Username, Password, IPAddress)
    {
    } /* PerfRawData_Counters_IPsecIKEv6(string Username, string Password, IPAddress IPAddress) */
 /* SELECT Win32_PerfRawData_Counters_IPsecIKEv6 COLLECTION */
  public IList<EasyWMI.Models.root.CIMV2.Win32_PerfRawData_Counters_IPsecIKEv6> SelectAll()
  {
   ManagementObjectCollection objCollection = null; IList <EasyWMI.Models.root.CIMV2.Win32_PerfRawData_Counters_IPsecIKEv6> Collection = new List<EasyWMI.Models.root.CIMV2.Win32_PerfRawData_Counters_IPsecIKEv6>();
   // An exception from the query is caught and only written to debug output, leaving objCollection
   // null.
   try
   { objCollection = GetObjectCollection("Win32_PerfRawData_Counters_IPsecIKEv6"); }
   catch (Exception ex){Debug.WriteLine(ex.Message);}
   if (objCollection == null) { return Collection; }
   int i = 0; ManagementObjectCollection.ManagementObjectEnumerator collEnum = objCollection.GetEnumerator(); 
   PropertyInfo prop;  PropertyData pd;   PropertyInfo myPath;
   for (int e = 0; e < objCollection.Count; e++)
   {
    EasyWMI.Models.root.CIMV2.Win32_PerfRawData_Counters_IPsecIKEv6 clsInstance = new EasyWMI.Models.root.CIMV2.Win32_PerfRawData_Counters_IPsecIKEv6 ();
    collEnum.MoveNext(); var obj = (ManagementObject)collEnum.Current;  PropertyDataCollection propCollection = obj.Properties;
    if (propCollection != null)
    { 
     PropertyDataCollection.PropertyDataEnumerator propEnum = propCollection.GetEnumerator();
     for (i = 0; i < propCollection.Count; i++)
     {
      prop = null; pd = null;
      try  { propEnum.MoveNext(); pd = propEnum.Current; prop = typeof(EasyWMI.Models.root.CIMV2.Win32_PerfRawData_Counters_IPsecIKEv6).GetProperty(pd.Name);}
      catch (Exception ex){Debug.WriteLine(ex.Message);}
      try
      { 
       // SetValue throws when the WMI value's type does not fit the model property. The catch
       // below logs it, that property stays at its default, and the MyPath write in the same pass
       // is skipped.
       if (prop != null && pd.Value != null)
       { prop.SetValue(clsInstance, pd.Value, null); 
         myPath= typeof(EasyWMI.Models.root.CIMV2.Win32_PerfRawData_Counters_IPsecIKEv6).GetProperty("MyPath"); myPath.SetValue(clsInstance, obj.Path.ToString(), null);
       } 
      }
      catch (Exception ex) {Debug.WriteLine(ex.Message);}
     }
    }
    // Instances come back in the order the enumerator produced them, including ones with no values
    // set.
    Collection.Add(clsInstance); 
   } 
   return Collection;
  } /* IList<EasyWMI.Models.root.CIMV2.Win32_PerfRawData_Counters_IPsecIKEv6> SelectAll() */ 
 }/* public class PerfRawData_Counters_IPsecIKEv6 : WMIBase, EasyWMI.Interfaces.IWDObject<EasyWMI.Models.root.CIMV2.Win32_PerfRawData_Counters_IPsecIKEv6> */
}/* namespace EasyWMI.Controllers.root.CIMV2 */
