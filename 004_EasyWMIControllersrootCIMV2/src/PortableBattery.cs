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
    /// Reads every Win32_PortableBattery instance from the target machine into
    /// Win32_PortableBattery models, setting members by reflection from WMI properties of the same
    /// name.
    /// </summary>
    public class PortableBattery : WMIBase, IWDObject<Win32_PortableBattery>
    {
        #region Constructors

        /// <summary>
        /// Esta consruyendo la clase
        /// </summary>
        public PortableBattery() { }

        /// <summary>
        /// creando la clase capurando el nombre del equipo
        /// </summary>
        /// <param name="ComputerName"></param>
        public PortableBattery(string ComputerName) : base(ComputerName) { }

        /// <summary>
        /// creando la clase capurando la direccion IP del equipo
        /// </summary>
        /// <param name="IPAddress">Direccion Ip</param>
        public PortableBattery(IPAddress IPAddress) : base(IPAddress) { }

        /// <summary>
        /// Creando la clase asiganndo atraves del constructor las variables necesarias
        /// </summary>
        /// <param name="Username">Usuario</param>
        /// <param name="Password">Contraseña encriptada</param>
        /// <param name="ComputerName">nombre del equipo</param>
        public PortableBattery(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName) { }


        /// <summary>
        /// Creando la clase asiganndo atraves del contructor las variables necesarias
        /// </summary>
        /// <param name="Username">Usuario</param>
        /// <param name="Password">Contraseña Encriptada</param>
        /// <param name="IPAddress">Direccion Ip</param>
        public PortableBattery(string Username, string Password, IPAddress IPAddress) : base(Username, Password, IPAddress) { }

        #endregion

        #region Methods

        /// <summary>
        /// Metodo para sacar toda la información de la tabla Win_32_PortableBattery
        /// </summary>
        /// <returns>retorna una lista, de todos los resultados de la consulta</returns>
        public IList<Win32_PortableBattery> SelectAll(){
			ManagementObjectCollection Results=null;
			IList<Win32_PortableBattery> Win32_PortableBatteryList = new List<Win32_PortableBattery>();

			try{
				// Errors from connecting or querying are logged to debug output and hidden;
				// callers cannot tell a failure from a machine with no portable batteries.
				Results = this.GetObjectCollection("Win32_PortableBattery");
			}catch(Exception e){
				Debug.WriteLine(e.Message);
			}

			if (Results == null){
				return Win32_PortableBatteryList;
			}

			foreach (ManagementObject Result in Results){
				Win32_PortableBattery _Win32_PortableBattery = new Win32_PortableBattery();
					PropertyDataCollection Properties = Result.Properties;
					if (Properties != null){
						foreach (PropertyData Property in Properties){
							PropertyInfo _PropertyInfo = null;
							PropertyData _PropertyData = null;
							try{
								_PropertyData = Property;
								// A WMI property lacking a same-named public member on the model
								// yields null here and is skipped without error.
								_PropertyInfo = typeof(Win32_PortableBattery).GetProperty(_PropertyData.Name);
							}catch(Exception e){
								Debug.WriteLine(e.Message);
							}

							try{
						// Only non-null values are copied; a type mismatch makes SetValue throw,
						// and the catch below skips just that property.
						if (_PropertyInfo != null && _PropertyData.Value != null){
							_PropertyInfo.SetValue(_Win32_PortableBattery, _PropertyData.Value, null);

							// The path is assigned together with the first copied value, so if
							// every value is null or unmatched, MyPath remains unset.
							PropertyInfo _PropertyInfoPath = typeof(Win32_PortableBattery).GetProperty("MyPath");
							_PropertyInfoPath.SetValue(_Win32_PortableBattery, Result.Path.ToString(), null);
						}
							}catch(Exception e){
								Debug.WriteLine(e.Message);
							}
						}

					}
				// One model per WMI instance is always appended, whether or not any of its values
				// were copied.
				Win32_PortableBatteryList.Add(_Win32_PortableBattery);
			}
			return Win32_PortableBatteryList;
        }
        #endregion
    }

}
