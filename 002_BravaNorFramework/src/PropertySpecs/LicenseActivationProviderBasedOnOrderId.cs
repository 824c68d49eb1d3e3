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
	}
}
