using System.Diagnostics;
using System.IO;
using System.Reflection;

namespace BravaNor.Utils.IO
{
    public static class PathHelper
    {
        /// <summary>
        /// The running program's file name, without its folder. The entry assembly names it (under
        /// Mono the process is mono itself); the process names it when no entry assembly is known.
        /// </summary>
        public static string GetAppFileNameWithoutPath()
        {
            Assembly entryAssembly = Assembly.GetEntryAssembly();
            string appFilePath = (entryAssembly != null) ? entryAssembly.Location
                                                        : Process.GetCurrentProcess().MainModule.FileName;
            return Path.GetFileName(appFilePath);
        }
    }
}
