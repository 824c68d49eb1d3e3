namespace BravaNor.Framework.ReleaseManage
{
    /// <summary>
    /// The backing fields of the messages. Their texts are kept hidden from readers of the code and
    /// are not in this repository, so every message is declared as an empty string here.
    /// </summary>
    public partial class SensitiveMessage
    {
        private static readonly byte equalMarkInUtf8 = (byte)'=';
        private static readonly string msgboxInfoTitle = string.Empty;
        private static readonly string softwareExpiredMsg1 = string.Empty;
        private static readonly string softwareExpiredMsg2 = string.Empty;
        private static readonly string softwareExpiredWarningMsg = string.Empty;
        private static readonly string invalidLicenseMsg = string.Empty;
        private static readonly string notAllowRunOnVMMsg = string.Empty;
        private static readonly string badConfigFileMsg = string.Empty;
        private static readonly string sandboxNotSupportedMsg = string.Empty;
        private static readonly string unitTestSetupNotSupportedMsg = string.Empty;
        private static readonly string dbConnectionCountOverflowMsgFmt = string.Empty;
        private static readonly string setDiffNotSupportedMsg = string.Empty;
        private static readonly string caseXmlFileErrorMsgFmt = string.Empty;
        private static readonly string caseXmlLoadMsgFmt = string.Empty;
        private static readonly string unitCaseCountOverflowMsgFmt = string.Empty;
        private static readonly string perfCaseCountOverflowMsgFmt = string.Empty;
        private static readonly string officialPurchaseWebpage = string.Empty;
    }
}
