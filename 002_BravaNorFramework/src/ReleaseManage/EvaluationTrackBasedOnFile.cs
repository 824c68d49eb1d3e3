/*
 * Keeps the evaluation track (expired flag, first evaluation time, extension count) in one file,
 * as XML encrypted by a SymmetricCryptoService built from a fixed pass phrase and salt. Reading
 * gives a not-yet-started track when the file is missing and an expired track when the file cannot
 * be decrypted or parsed. Writing creates the folder and returns false on I/O or access errors
 * instead of throwing. The XML template, the date format and _cryptoService are inherited members;
 * reads and writes use the same template and format.
 */
using System;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Xml;
using System.Xml.Linq;
using BravaNor.SupportLib.Crypto;

namespace BravaNor.Framework.ReleaseManage
{
    /// <summary>
    /// Evaluation tracking based on a file; tracking starts switched on.
    /// The file holds TrackInfoXmlTemplate encrypted with the SymmetricCryptoService.
    /// </summary>
    public class EvaluationTrackBasedOnFile : LocalEvaluationTrackBase
    {
        /// <summary>
        /// The key material of the track file's format.
        /// </summary>
        private const string TrackFilePassPhrase = "BravaNor.EvaluationTrack";
        /// <summary>
        /// Changing the pass phrase or this salt makes every existing track file fail to decrypt or
        /// parse, and GetEvaluationTrackInfo then reports it as expired.
        /// </summary>
        private static readonly byte[] TrackFileSalt = { 0x42, 0x4E, 0x45, 0x76, 0x61, 0x6C, 0x54, 0x72 };

        private readonly string trackFilePath;
        private bool detectCommonUserEvaluation;
        private bool trackEnabled = true;

        /// <summary>
        /// The track file of the current user, in the user's application-data folder.
        /// </summary>
        public static string DefaultTrackFilePath
        {
            get
            {
                // Each user account gets its own file, under a product subfolder of that account's
                // ApplicationData folder.
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                    Path.Combine("BravaNor", "evaluation.trk"));
            }
        }

        /// <summary>
        /// Takes any path, such as DefaultTrackFilePath; the file need not exist yet.
        /// </summary>
        public EvaluationTrackBasedOnFile(string trackFilePath)
        {
            this.trackFilePath = trackFilePath;
            // Every instance uses the same key material, so a file written by one instance can be
            // read by another.
            _cryptoService = new SymmetricCryptoService(TrackFilePassPhrase, TrackFileSalt);
        }

        public bool DetectCommonUserEvaluation
        {
            get { return detectCommonUserEvaluation; }
            set { detectCommonUserEvaluation = value; }
        }

        /// <summary>
        /// Without a track file the evaluation has not begun (FirstEvaluationTime stays
        /// DateTime.MinValue). A track file that cannot be read gives the expired state.
        /// </summary>
        public override EvaluationTrackInfo GetEvaluationTrackInfo()
        {
            EvaluationTrackInfo trackInfo = new EvaluationTrackInfo();
            // No file means no evaluation has started: Expired is false and the count is zero.
            // EditionFuncControlOption then records the first start.
            if (!File.Exists(trackFilePath))
            {
                return trackInfo;
            }
            try
            {
                // Decrypt yields the XML text, whose elements fg, dt and extendCount hold the
                // expired flag, the first time and the extension count.
                XElement root = XElement.Parse(_cryptoService.Decrypt(File.ReadAllBytes(trackFilePath)));
                // A missing element casts to null, and bool.Parse then throws
                // ArgumentNullException, which the catch below handles.
                trackInfo.Expired = bool.Parse((string)root.Element("fg"));
                // The text must match TrackDateTimeFormat exactly; this is the same format
                // TryToSetEvaluationTrackInfo writes.
                trackInfo.FirstEvaluationTime = DateTime.ParseExact((string)root.Element("dt"),
                    TrackDateTimeFormat, CultureInfo.InvariantCulture);
                trackInfo.TrialExtendCount = int.Parse((string)root.Element("extendCount"), CultureInfo.InvariantCulture);
            }
            catch (Exception ex)
            {
                // Only decryption, XML, format, missing-element and file-access errors become the
                // expired state; any other exception propagates.
                if (!(ex is CryptographicException || ex is XmlException || ex is FormatException
                    || ex is ArgumentNullException || ex is IOException || ex is UnauthorizedAccessException))
                {
                    throw;
                }
                // A fresh object ensures no half-read values survive: the time is back at its
                // default and the count at zero.
                trackInfo = new EvaluationTrackInfo();
                trackInfo.Expired = true;
            }
            return trackInfo;
        }

        public override bool TryToSetEvaluationTrackInfo(EvaluationTrackInfo newTrackInfo)
        {
            // A bool formats as "True" or "False", which bool.Parse reads back. The invariant
            // culture keeps the count in plain digits.
            string trackXml = string.Format(CultureInfo.InvariantCulture, TrackInfoXmlTemplate,
                newTrackInfo.Expired,
                newTrackInfo.FirstEvaluationTime.ToString(TrackDateTimeFormat, CultureInfo.InvariantCulture),
                newTrackInfo.TrialExtendCount);
            try
            {
                string trackDir = Path.GetDirectoryName(trackFilePath);
                // A bare file name has no directory part, so no folder is created.
                if (!string.IsNullOrEmpty(trackDir))
                {
                    Directory.CreateDirectory(trackDir);
                }
                // The whole file is overwritten on each write.
                File.WriteAllBytes(trackFilePath, _cryptoService.Encrypt(trackXml));
                return true;
            }
            catch (IOException)
            {
                // EditionFuncControlOption counts a first start that could not be written as
                // expired. Other exceptions, such as a failed encryption, propagate.
                return false;
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
        }
    }
}
