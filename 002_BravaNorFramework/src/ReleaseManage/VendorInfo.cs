/*
 * Static vendor details: fixed web and mail strings, plus the path of the purchase-guide program.
 */
using BravaNor.Framework.Storage;

namespace BravaNor.Framework.ReleaseManage
{
    public class VendorInfo
    {
        public static string OfficialWebsite
        {
            get { return "http://www.bravanor.example"; }
        }

        public static string OfficialOnlineTutorialUrl
        {
            get { return "http://www.bravanor.example/doc/Quick-Start-Guide"; }
        }

        public static string OfficialPurchaseWebPage
        {
            get { return "http://www.bravanor.example/doc/Price"; }
        }

        public static string OfficialSalesMail
        {
            get { return "sales@bravanor.example"; }
        }

        public static string OfficialSupportMail
        {
            get { return "support@bravanor.example"; }
        }

        public static string PurchaseGuideAppFileName
        {
            // Computed on each read by appending the executable name to BravaNorDirInfo.BinDir
            // with PathCombine.
            get { return BravaNorDirInfo.BinDir.PathCombine("BravaNor_PurchaseGuide.exe"); }
        }
    }
}
