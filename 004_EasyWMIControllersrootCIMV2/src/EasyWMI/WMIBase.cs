using System;
using System.Management;
using System.Net;

namespace EasyWMI
{
    /// <summary>
    /// Base of every controller: holds the target machine and credentials, and runs the query for
    /// all instances of one class in the WMI namespace that the controller's own namespace names.
    /// </summary>
    public abstract class WMIBase
    {
        private readonly string computerName;
        private readonly string username;
        private readonly string password;

        /// <summary>
        /// The local machine, with the identity of the running process.
        /// </summary>
        protected WMIBase() : this(null, null, ".") { }

        protected WMIBase(string ComputerName) : this(null, null, ComputerName) { }

        protected WMIBase(IPAddress IPAddress) : this(null, null, IPAddress.ToString()) { }

        /// <summary>
        /// Null credentials mean the identity of the running process.
        /// </summary>
        protected WMIBase(string Username, string Password, string ComputerName)
        {
            computerName = ComputerName;
            username = Username;
            password = Password;
        }

        protected WMIBase(string Username, string Password, IPAddress IPAddress) : this(Username, Password, IPAddress.ToString()) { }

        /// <summary>
        /// All instances of className. EasyWMI.Controllers.root.CIMV2 queries root\CIMV2, and
        /// EasyWMI.Controllers.root.WMI.ms_409 queries root\WMI\ms_409.
        /// </summary>
        protected ManagementObjectCollection GetObjectCollection(string className)
        {
            string wmiNamespace = GetType().Namespace.Substring("EasyWMI.Controllers.".Length).Replace('.', '\\');
            ConnectionOptions options = new ConnectionOptions();
            // WMI refuses credentials on a local connection, so they go only to a remote host.
            if (!IsLocal())
            {
                options.Username = username;
                options.Password = password;
            }
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\" + wmiNamespace, options);
            ObjectQuery query = new ObjectQuery("SELECT * FROM " + className);
            return new ManagementObjectSearcher(scope, query).Get();
        }

        private bool IsLocal()
        {
            return computerName == "." || string.Equals(computerName, "localhost", StringComparison.OrdinalIgnoreCase)
                || string.Equals(computerName, Environment.MachineName, StringComparison.OrdinalIgnoreCase);
        }
    }
}
