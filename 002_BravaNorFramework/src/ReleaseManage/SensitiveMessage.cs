/*
 * Read-only static accessors for the texts that the licence and edition checks show. These include
 * titles, expiry and licence warnings, refusals for the sandbox, setup and set diff, and format
 * strings for count overflows and case-file errors. Each getter returns its field unchanged.
 */
namespace BravaNor.Framework.ReleaseManage
{
    public partial class SensitiveMessage
    {
        /// <summary>
        /// Unlike the other members, this one is a single byte rather than a string.
        /// </summary>
        public static byte EqualMarkInUtf8
        {
            get { return equalMarkInUtf8; }
        }

        public static string MsgboxInfoTitle
        {
            get { return msgboxInfoTitle; }
        }

        public static string SoftwareExpiredMsg1
        {
            get { return softwareExpiredMsg1; }
        }

        public static string SoftwareExpiredMsg2
        {
            get { return softwareExpiredMsg2; }
        }

        public static string SoftwareExpiredWarningMsg
        {
            get { return softwareExpiredWarningMsg; }
        }
        public static string InvalidLicenseMsg
        {
            get { return invalidLicenseMsg; }
        }
        public static string NotAllowRunOnVMMsg
        {
            get { return notAllowRunOnVMMsg; }
        }
        public static string BadConfigFileMsg
        {
            get { return badConfigFileMsg; }
        }
        /// <summary>
        /// TestRunnerBase.CheckEdition returns this as a case's refusal when sandbox runs are not
        /// allowed, using an empty string if it is null.
        /// </summary>
        public static string SandboxNotSupportedMsg
        {
            get { return sandboxNotSupportedMsg; }
        }
        /// <summary>
        /// CheckEdition returns this when a case has setup or teardown actions that the edition
        /// does not allow.
        /// </summary>
        public static string UnitTestSetupNotSupportedMsg
        {
            get { return unitTestSetupNotSupportedMsg; }
        }
        public static string DbConnectionCountOverflowMsgFmt
        {
            get { return dbConnectionCountOverflowMsgFmt; }
        }
        public static string SetDiffNotSupportedMsg
        {
            get { return setDiffNotSupportedMsg; }
        }
        public static string CaseXmlFileErrorMsgFmt
        {
            get { return caseXmlFileErrorMsgFmt; }
        }
        public static string CaseXmlLoadMsgFmt
        {
            get { return caseXmlLoadMsgFmt; }
        }
        /// <summary>
        /// A format string that CaseFileLoadedReport fills with the total unit case count as {0}
        /// and the loaded count as {1}.
        /// </summary>
        public static string UnitCaseCountOverflowMsgFmt
        {
            get { return unitCaseCountOverflowMsgFmt; }
        }
        /// <summary>
        /// A format string filled the same way for performance cases: the total as {0} and the
        /// loaded count as {1}.
        /// </summary>
        public static string PerfCaseCountOverflowMsgFmt
        {
            get { return perfCaseCountOverflowMsgFmt; }
        }
        public static string OfficialPurchaseWebpage
        {
            get { return officialPurchaseWebpage; }
        }
    }
}
