using System;
using System.IO;

namespace BravaNor.Framework.Storage
{
    /// <summary>
    /// Folders of the installed program.
    /// </summary>
    public static class BravaNorDirInfo
    {
        /// <summary>
        /// The folder the program's assemblies are loaded from.
        /// </summary>
        public static string BinDir
        {
            get { return AppDomain.CurrentDomain.BaseDirectory; }
        }

        public static string PathCombine(this string dir, string fileName)
        {
            return Path.Combine(dir, fileName);
        }
    }
}
