using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace BravaNor.Utils
{
    /// <summary>
    /// Starts an external program, or the program the system associates with a file or an
    /// address. A start that fails is reported in a message box, as the GUI reports its errors.
    /// </summary>
    public static class ProcessLauncher
    {
        /// <summary>
        /// Opens a file or an address with the program the system associates with it.
        /// </summary>
        public static void CallWindowsApp(string fileOrUrl, bool wait)
        {
            OpenFileByOS(fileOrUrl, wait);
        }

        /// <summary>
        /// Starts the given program with the given arguments.
        /// </summary>
        public static void OpenFileByApp(string app, string arguments, bool wait)
        {
            ProcessStartInfo startInfo = new ProcessStartInfo(app, arguments);
            startInfo.UseShellExecute = false;
            Launch(startInfo, wait);
        }

        /// <summary>
        /// Opens the file with its associated program. Linux has no shell association, so
        /// xdg-open is used there where it exists.
        /// </summary>
        public static void OpenFileByOS(string file, bool wait)
        {
            ProcessStartInfo startInfo;
            string xdgOpen = FindXdgOpen();
            if (xdgOpen != null)
            {
                startInfo = new ProcessStartInfo(xdgOpen, "\"" + file + "\"");
                startInfo.UseShellExecute = false;
            }
            else
            {
                startInfo = new ProcessStartInfo(file);
                startInfo.UseShellExecute = true;
            }
            Launch(startInfo, wait);
        }

        private static string FindXdgOpen()
        {
            if (Environment.OSVersion.Platform != PlatformID.Unix)
            {
                return null;
            }
            string path = Environment.GetEnvironmentVariable("PATH") ?? string.Empty;
            foreach (string dir in path.Split(Path.PathSeparator))
            {
                string candidate = Path.Combine(dir, "xdg-open");
                if (dir.Length > 0 && File.Exists(candidate))
                {
                    return candidate;
                }
            }
            return null;
        }

        private static void Launch(ProcessStartInfo startInfo, bool wait)
        {
            try
            {
                using (Process process = Process.Start(startInfo))
                {
                    if (wait && process != null)
                    {
                        process.WaitForExit();
                    }
                }
            }
            catch (Exception ex)
            {
                string errorMsg = ex.Message + Environment.NewLine + startInfo.FileName + " " + startInfo.Arguments;
                MessageBox.Show(errorMsg, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
