using System;
using System.IO;
using BravaNor.Framework.PropertySpecs;
using BravaNor.Framework.ReleaseManage;
using BravaNor.Framework.TestEngine;

namespace BravaNor.Tests
{
    /// <summary>
    /// Sets RuntimeInfo's edition option through the real check, as the GUI's start does, with a
    /// fresh track file: the tests run inside the evaluation period.
    /// </summary>
    internal static class TestEdition
    {
        public static void StartEvaluation()
        {
            string trackFilePath = Path.Combine(Path.GetTempPath(), "bravanor-track-" + Guid.NewGuid().ToString("N") + ".trk");
            RuntimeInfo.GetInstance().SoftwareEditionOption = new EditionFuncControlOption(
                new LicenseActivationProvider(), new LocalMachineDateService(), new EvaluationTrackBasedOnFile(trackFilePath));
        }
    }
}
