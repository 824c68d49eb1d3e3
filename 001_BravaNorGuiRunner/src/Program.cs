using System;
using System.IO;
using System.Windows.Forms;
using BravaNor.Framework.PropertySpecs;
using BravaNor.Framework.ReleaseManage;
using BravaNor.Framework.TestEngine;
using BravaNor.GuiRunner.UI;

namespace BravaNor.GuiRunner
{
    /// <summary>
    /// Starts the GUI runner: BravaNor.GuiRunner.exe [caseFile] [/run:unit|perf|all]
    /// The case file is loaded at the start; with a run scope its cases are then run.
    /// </summary>
    static class Program
    {
        private const string RunScopeSwitch = "/run:";

        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // The licence and evaluation check runs before the main window opens; past the
            // evaluation period the start ends here.
            EditionFuncControlOption editionOption = new EditionFuncControlOption(new LicenseActivationProvider(),
                new LocalMachineDateService(), new EvaluationTrackBasedOnFile(EvaluationTrackBasedOnFile.DefaultTrackFilePath));
            if (editionOption.Expired)
            {
                MessageBox.Show(SensitiveMessage.SoftwareExpiredMsg1 + Environment.NewLine + SensitiveMessage.SoftwareExpiredMsg2,
                    SensitiveMessage.MsgboxInfoTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            RuntimeInfo.GetInstance().SoftwareEditionOption = editionOption;

            Application.Run(CreateMainForm(args));
        }

        /// <summary>
        /// The main window with the case file (made absolute) and the run scope of the command
        /// line; without a scope the file is only loaded.
        /// </summary>
        internal static FormTestConsole CreateMainForm(string[] args)
        {
            FormTestConsole mainForm = new FormTestConsole();
            mainForm.AutoRunScope = TestRunScope.None;
            foreach (string arg in args)
            {
                if (arg.StartsWith(RunScopeSwitch, StringComparison.OrdinalIgnoreCase))
                {
                    mainForm.AutoRunScope = ParseRunScope(arg.Substring(RunScopeSwitch.Length));
                }
                else
                {
                    mainForm.StartupTestcaseFile = Path.GetFullPath(arg);
                }
            }
            return mainForm;
        }

        private static TestRunScope ParseRunScope(string scopeName)
        {
            switch (scopeName.ToLowerInvariant())
            {
                case "unit":
                    return TestRunScope.UnitRunScope;
                case "perf":
                    return TestRunScope.PerfRunScope;
                case "all":
                    return TestRunScope.AllCases;
                default:
                    return TestRunScope.None;
            }
        }
    }
}
