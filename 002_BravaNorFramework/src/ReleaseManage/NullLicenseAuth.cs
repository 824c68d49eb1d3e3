namespace BravaNor.Framework.ReleaseManage
{
    /// <summary>
    /// Licence check that always passes. It stores codes but never validates them.
    /// </summary>
    class NullLicenseAuth:ILicenseAuth
    {

        #region ILicenseAuth Members

        public string RegisterCode
        {
            get;
            set;
        }

        public string ActivationCode
        {
            get;
            set;
        }

        /// <summary>
        /// Authenticate the user whether he has the right to run
        /// this application.
        /// </summary>
        /// <returns>true, the current user has the right to run this application; false, otherwise.</returns>
        public bool Authenticate()
        {
            return true;
        }

        /// <summary>
        /// Retrieve the licensing info (usually to be user/company name).
        /// </summary>
        public void RetrieveLicenseData()
        {
            // Clears both codes to empty strings instead of reading any stored licence data.
            RegisterCode = string.Empty;
            ActivationCode = string.Empty;
        }

        #endregion
    }
}
