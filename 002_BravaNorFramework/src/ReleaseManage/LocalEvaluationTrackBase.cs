/*
 * Serves as a base for evaluation track services, giving subclasses a symmetric crypto service and
 * a minute-level date format. It also gives an XML template whose three slots take the fg, dt and
 * extendCount values.
 */
using BravaNor.SupportLib.Crypto;

namespace BravaNor.Framework.ReleaseManage
{
    public abstract class LocalEvaluationTrackBase : IEvaluationTrackService
    {
        protected const string TrackDateTimeFormat = "yyyy-MM-dd HH:mm";

        protected const string TrackInfoXmlTemplate = "<?xml version=\"1.0\" encoding=\"utf-8\" ?>             \r\n<t>\r\n<fg>{0}</fg>\r\n<dt>{1}</dt>\r\n<extendCount>{2}</extendCount>\r\n</t>\r\n";

        protected SymmetricCryptoService _cryptoService;

        public abstract EvaluationTrackInfo GetEvaluationTrackInfo();

        public abstract bool TryToSetEvaluationTrackInfo(EvaluationTrackInfo newTrackInfo);
    }
}
