using BravaNor.Framework.ReleaseManage;

namespace BravaNor.Framework.PropertySpecs
{
	/// <summary>
	/// An ILicenseAuth that keys on a user name and a license key.
	/// </summary>
	internal class LicenseActivationProvider4OEM : ILicenseAuth
	{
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
