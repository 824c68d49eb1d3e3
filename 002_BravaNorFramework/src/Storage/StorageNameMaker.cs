using System;
using System.IO;

namespace BravaNor.Framework.Storage
{
    /// <summary>
    /// File names for the diff and export files the suite writes: a fresh name in the user's temp
    /// folder, under BravaNor\Export and BravaNor\Diff.
    /// </summary>
    public static class StorageNameMaker
    {
        public static string ExportDirectory
        {
            get { return Path.Combine(Path.Combine(Path.GetTempPath(), "BravaNor"), "Export"); }
        }

        public static string DiffDirectory
        {
            get { return Path.Combine(Path.Combine(Path.GetTempPath(), "BravaNor"), "Diff"); }
        }

        /// <summary>
        /// e.g. "OrdersOfAlice_Target_20261214-113012-345.xml"; resultsetRole is "Target" or "Refer".
        /// </summary>
        public static void PrepareXmlExportFileName(string caseName, string resultsetRole, out string fileName)
        {
            fileName = PrepareFileName(ExportDirectory, caseName + "_" + resultsetRole, ".xml");
        }

        public static void PrepareExcel2007DiffFileName(string modeText, out string fileName)
        {
            fileName = PrepareFileName(DiffDirectory, "Diff_" + modeText, ".xlsx");
        }

        public static void PrepareExcelDiffFileName(string modeText, out string fileName)
        {
            fileName = PrepareFileName(DiffDirectory, "Diff_" + modeText, ".xls");
        }

        public static void PrepareHtmlDiffFileName(string modeText, out string fileName)
        {
            fileName = PrepareFileName(DiffDirectory, "Diff_" + modeText, ".html");
        }

        /// <summary>
        /// The folder is created; the name gets a time stamp, and a counter when that name is taken.
        /// </summary>
        private static string PrepareFileName(string directory, string baseName, string extension)
        {
            Directory.CreateDirectory(directory);
            foreach (char c in Path.GetInvalidFileNameChars())
                baseName = baseName.Replace(c, '_');
            string stem = Path.Combine(directory, baseName + "_" + DateTime.Now.ToString("yyyyMMdd-HHmmss-fff"));
            string fileName = stem + extension;
            for (int i = 2; File.Exists(fileName); i++)
                fileName = stem + "_" + i + extension;
            return fileName;
        }
    }
}
