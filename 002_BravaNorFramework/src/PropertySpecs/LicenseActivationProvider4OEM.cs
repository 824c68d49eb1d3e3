// The licence key scheme is not in this code, so this provider refuses every key: Authenticate()
// always returns false and no key can be made for it.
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

		/// <summary>
		/// The codes are the user name and the licence key.
		/// </summary>
		public string RegisterCode { get { return userName; } set { userName = value; } }
		public string ActivationCode { get { return licenseKey; } set { licenseKey = value; } }

		/// <summary>
		/// The key scheme is not in the code, so no key is accepted.
		/// </summary>
		public bool Authenticate()
		{
			return false;
		}

		/// <summary>
		/// No licence data is stored anywhere, so there is nothing to read in.
		/// </summary>
		public void RetrieveLicenseData()
		{
		}
    }
}
