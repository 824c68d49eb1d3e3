/*
 * Holds register and activation codes, authenticates them and retrieves license data.
 */
namespace BravaNor.Framework.ReleaseManage
{
    public interface ILicenseAuth
    {
        string RegisterCode { get; set; }

        string ActivationCode { get; set; }

        bool Authenticate();

        void RetrieveLicenseData();
    }
}
