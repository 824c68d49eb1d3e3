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
    /// Reads every Win32_PortConnector instance and fills one Win32_PortConnector model per
    /// instance, copying values by reflection on matching property names.
    /// </summary>
    public class PortConnector : WMIBase, IWDObject<Win32_PortConnector>
    {
        #region Constructors

        /// <summary>
        /// Esta consruyendo la clase
        /// </summary>
        public PortConnector() { }

        /// <summary>
        /// creando la clase capurando el nombre del equipo
        /// </summary>
        /// <param name="ComputerName"></param>
        public PortConnector(string ComputerName) : base(ComputerName) { }

        /// <summary>
        /// creando la clase capurando la direccion IP del equipo
        /// </summary>
        /// <param name="IPAddress">Direccion Ip</param>
        public PortConnector(IPAddress IPAddress) : base(IPAddress) { }

        /// <summary>
        /// Creando la clase asiganndo atraves del constructor las variables necesarias
        /// </summary>
        /// <param name="Username">Usuario</param>
        /// <param name="Password">Contraseña encriptada</param>
        /// <param name="ComputerName">nombre del equipo</param>
        public PortConnector(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName) { }


        /// <summary>
        /// Creando la clase asiganndo atraves del contructor las variables necesarias
        /// </summary>
        /// <param name="Username">Usuario</param>
        /// <param name="Password">Contraseña Encriptada</param>
        /// <param name="IPAddress">Direccion Ip</param>
        public PortConnector(string Username, string Password, IPAddress IPAddress) : base(Username, Password, IPAddress) { }

        #endregion

        #region Methods

        /// <summary>
        /// Metodo para sacar toda la información de la tabla Win_32_PortConnector
        /// </summary>
        /// <returns>retorna una lista, de todos los resultados de la consulta</returns>
        public IList<Win32_PortConnector> SelectAll(){
			ManagementObjectCollection Results=null;
			IList<Win32_PortConnector> Win32_PortConnectorList = new List<Win32_PortConnector>();

			try{
				// On any failure the exception message goes to debug output only and Results stays
				// null, which leads to the early empty return.
				Results = this.GetObjectCollection("Win32_PortConnector");
			}catch(Exception e){
				Debug.WriteLine(e.Message);
			}

			if (Results == null){
				return Win32_PortConnectorList;
			}

			foreach (ManagementObject Result in Results){
				Win32_PortConnector _Win32_PortConnector = new Win32_PortConnector();
					PropertyDataCollection Properties = Result.Properties;
					if (Properties != null){
						foreach (PropertyData Property in Properties){
							PropertyInfo _PropertyInfo = null;
							PropertyData _PropertyData = null;
							try{
								_PropertyData = Property;
								// Matching is by exact name through GetProperty, so a model member
								// must be named exactly like the WMI property to receive its
								// value.
								_PropertyInfo = typeof(Win32_PortConnector).GetProperty(_PropertyData.Name);
							}catch(Exception e){
								Debug.WriteLine(e.Message);
							}

							try{
						// Null values are not copied, and a failed SetValue for a wrong type is
						// caught so the rest of the properties are still read.
						if (_PropertyInfo != null && _PropertyData.Value != null){
							_PropertyInfo.SetValue(_Win32_PortConnector, _PropertyData.Value, null);

							// MyPath gets the instance path only after at least one value was
							// copied, so an item with no copied values has no path.
							PropertyInfo _PropertyInfoPath = typeof(Win32_PortConnector).GetProperty("MyPath");
							_PropertyInfoPath.SetValue(_Win32_PortConnector, Result.Path.ToString(), null);
						}
							}catch(Exception e){
								Debug.WriteLine(e.Message);
							}
						}

					}
				// Each instance yields exactly one model in the list, even a partly or wholly
				// unfilled one.
				Win32_PortConnectorList.Add(_Win32_PortConnector);
			}
			return Win32_PortConnectorList;
        }
        #endregion
    }

}
