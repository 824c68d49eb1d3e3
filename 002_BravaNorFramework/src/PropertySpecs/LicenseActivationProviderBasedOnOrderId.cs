// The licence key scheme is not in this code, so this provider refuses every key: Authenticate()
// always returns false and no key can be made for it.
using BravaNor.Framework.ReleaseManage;

namespace BravaNor.Framework.PropertySpecs
{
	/// <summary>
	/// An ILicenseAuth that keys on an order id in place of a user name.
	/// </summary>
	internal class LicenseActivationProviderBasedOnOrderId : ILicenseAuth
	{
		private string orderId = string.Empty;
		private string licenseKey = string.Empty;

		public string OrderId
		{
			get { return orderId; }
			set { orderId = value; }
		}

		public string LicenseKey
		{
			get { return licenseKey; }
			set { licenseKey = value; }
		}

		/// <summary>
		/// The codes are the order id and the licence key.
		/// </summary>
		public string RegisterCode { get { return orderId; } set { orderId = value; } }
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
