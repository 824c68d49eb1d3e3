using BravaNor.Framework.ReleaseManage;

namespace BravaNor.Framework.PropertySpecs
{
    internal class LicenseActivationProvider : ILicenseAuth
    {
        /// <summary>
        /// All of these fields start as empty strings rather than null.
        /// </summary>
        private string hardwareId = string.Empty;
        private string userName = string.Empty;
        private string licenseKey = string.Empty;

        public string UserName
        {
            get { return userName; }
            set { userName = value; }
        }

        public string LicenseKey
        {
            get { return licenseKey; }
            set { licenseKey = value; }
        }
    }
}
