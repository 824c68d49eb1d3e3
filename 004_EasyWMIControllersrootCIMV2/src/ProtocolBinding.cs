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
    /// Reads every Win32_ProtocolBinding instance from the target machine and maps each one by
    /// reflection onto a Win32_ProtocolBinding model, matching by property name.
    /// </summary>
    public class ProtocolBinding : WMIBase, IWDObject<Win32_ProtocolBinding>
    {
        #region Constructors

        /// <summary>
        /// Esta consruyendo la clase
        /// </summary>
        public ProtocolBinding() { }

        /// <summary>
        /// creando la clase capurando el nombre del equipo
        /// </summary>
        /// <param name="ComputerName"></param>
        public ProtocolBinding(string ComputerName) : base(ComputerName) { }

        /// <summary>
        /// creando la clase capurando la direccion IP del equipo
        /// </summary>
        /// <param name="IPAddress">Direccion Ip</param>
        public ProtocolBinding(IPAddress IPAddress) : base(IPAddress) { }

        /// <summary>
        /// Creando la clase asiganndo atraves del constructor las variables necesarias
        /// </summary>
        /// <param name="Username">Usuario</param>
        /// <param name="Password">Contraseña encriptada</param>
        /// <param name="ComputerName">nombre del equipo</param>
        public ProtocolBinding(string Username, string Password, string ComputerName) : base(Username, Password, ComputerName) { }


        /// <summary>
        /// Creando la clase asiganndo atraves del contructor las variables necesarias
        /// </summary>
        /// <param name="Username">Usuario</param>
        /// <param name="Password">Contraseña Encriptada</param>
        /// <param name="IPAddress">Direccion Ip</param>
        public ProtocolBinding(string Username, string Password, IPAddress IPAddress) : base(Username, Password, IPAddress) { }

        #endregion

        #region Methods

        /// <summary>
        /// Metodo para sacar toda la información de la tabla Win_32_ProtocolBinding
        /// </summary>
        /// <returns>retorna una lista, de todos los resultados de la consulta</returns>
        public IList<Win32_ProtocolBinding> SelectAll(){
			ManagementObjectCollection Results=null;
			IList<Win32_ProtocolBinding> Win32_ProtocolBindingList = new List<Win32_ProtocolBinding>();

			try{
				// Connection and query errors only reach debug output; a failed query looks
				// exactly like a machine with no bindings, since both return an empty list.
				Results = this.GetObjectCollection("Win32_ProtocolBinding");
			}catch(Exception e){
				Debug.WriteLine(e.Message);
			}

			if (Results == null){
				return Win32_ProtocolBindingList;
			}

			foreach (ManagementObject Result in Results){
				Win32_ProtocolBinding _Win32_ProtocolBinding = new Win32_ProtocolBinding();
					PropertyDataCollection Properties = Result.Properties;
					if (Properties != null){
						foreach (PropertyData Property in Properties){
							PropertyInfo _PropertyInfo = null;
							PropertyData _PropertyData = null;
							try{
								_PropertyData = Property;
								// A WMI property name with no public member of that name on the
								// model gives a null PropertyInfo, and that property is ignored.
								_PropertyInfo = typeof(Win32_ProtocolBinding).GetProperty(_PropertyData.Name);
							}catch(Exception e){
								Debug.WriteLine(e.Message);
							}

							try{
						// A null value leaves the model member at its default; a value whose type
						// does not fit the member makes SetValue throw, which drops only that
						// property.
						if (_PropertyInfo != null && _PropertyData.Value != null){
							_PropertyInfo.SetValue(_Win32_ProtocolBinding, _PropertyData.Value, null);

							// The object path is written again for every copied property, and
							// never written when nothing was copied, so MyPath can stay empty for
							// a returned item.
							PropertyInfo _PropertyInfoPath = typeof(Win32_ProtocolBinding).GetProperty("MyPath");
							_PropertyInfoPath.SetValue(_Win32_ProtocolBinding, Result.Path.ToString(), null);
						}
							}catch(Exception e){
								Debug.WriteLine(e.Message);
							}
						}

					}
				// Items are added whether or not mapping succeeded, one per WMI instance, in
				// enumeration order.
				Win32_ProtocolBindingList.Add(_Win32_ProtocolBinding);
			}
			return Win32_ProtocolBindingList;
        }
        #endregion
    }

}
