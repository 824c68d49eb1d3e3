using System;
using System.Management;
using EasyWMI.Interfaces;
using System.Collections.Generic;
using System.Net;
using System.Collections;
using EasyWMI.Models.root.CIMV2;
using System.Reflection;
using System.Diagnostics;


namespace EasyWMI.Controllers.root.CIMV2
{
    /// <summary>
    /// Reads every Win32_SystemDriver instance through the connection set up by the WMIBase
    /// constructor, copying each WMI property onto the model property with the same name.
    /// </summary>
    public class SystemDriver : WMIBase, IWDObject<Win32_SystemDriver>
    {
        #region Constructors

        /// <summary>
        /// Esta consruyendo la clase
        /// </summary>
        public SystemDriver() { }

        /// <summary>
        /// creando la clase capurando el nombre del equipo
        /// </summary>
        /// <param name="ComputerName"></param>
        public SystemDriver(string ComputerName) : base(ComputerName) { }

        /// <summary>
        /// creando la clase capurando la direccion IP del equipo
        /// </summary>
        /// <param name="IPAddress">Direccion Ip</param>
        public SystemDriver(IPAddress IPAddress) : base(IPAddress) { }

        /// <summary>
        /// Creando la clase asiganndo atraves del constructor las variables necesarias
        /// </summary>
        /// <param name="Username">Usuario</param>
        /// <param name="Password">Contraseña encriptada</param>
        /// <param name="ComputerName">nombre del equipo</param>
        public SystemDriver(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName) { }


        /// <summary>
        /// Creando la clase asiganndo atraves del contructor las variables necesarias
        /// </summary>
        /// <param name="Username">Usuario</param>
        /// <param name="Password">Contraseña Encriptada</param>
        /// <param name="IPAddress">Direccion Ip</param>
        public SystemDriver(string Username, string Password, IPAddress IPAddress) : base(Username, Password, IPAddress) { }

        #endregion

        #region Methods

        /// <summary>
        /// Metodo para sacar toda la información de la tabla Win_32_SytemDriver
        /// </summary>
        /// <returns>retorna una lista, de todos los resultados de la consulta</returns>
        public IList<Win32_SystemDriver> SelectAll(){
			ManagementObjectCollection Results=null;
			IList<Win32_SystemDriver> Win32_SystemDriverList = new List<Win32_SystemDriver>();

			try{
				// Any failure to connect or query is written to debug output and swallowed, so the
				// caller gets an empty list rather than an exception.
				Results = this.GetObjectCollection("Win32_SystemDriver");
			}catch(Exception e){
				Debug.WriteLine(e.Message);
			}

			if (Results == null){
				return Win32_SystemDriverList;
			}

			foreach (ManagementObject Result in Results){
				Win32_SystemDriver _Win32_SystemDriver = new Win32_SystemDriver();
					PropertyDataCollection Properties = Result.Properties;
					if (Properties != null){
						foreach (PropertyData Property in Properties){
							PropertyInfo _PropertyInfo = null;
							PropertyData _PropertyData = null;
							try{
								_PropertyData = Property;
								// Properties with no matching member on the model are skipped,
								// because GetProperty returns null for them.
								_PropertyInfo = typeof(Win32_SystemDriver).GetProperty(_PropertyData.Name);
							}catch(Exception e){
								Debug.WriteLine(e.Message);
							}

							try{
						// Null WMI values are skipped, so the model keeps its default for that
						// member; a type mismatch in SetValue is caught below and only that
						// property is lost.
						if (_PropertyInfo != null && _PropertyData.Value != null){
							_PropertyInfo.SetValue(_Win32_SystemDriver, _PropertyData.Value, null);

							// MyPath is set only once some property has been copied, so an
							// instance whose copied values were all null or unmatched keeps MyPath
							// unset.
							PropertyInfo _PropertyInfoPath = typeof(Win32_SystemDriver).GetProperty("MyPath");
							_PropertyInfoPath.SetValue(_Win32_SystemDriver, Result.Path.ToString(), null);
						}
							}catch(Exception e){
								Debug.WriteLine(e.Message);
							}
						}

					}
				// Every instance is added even when no property was copied, so the list count
				// always equals the number of WMI instances.
				Win32_SystemDriverList.Add(_Win32_SystemDriver);
			}
			return Win32_SystemDriverList;
        }
        #endregion
    }

}
