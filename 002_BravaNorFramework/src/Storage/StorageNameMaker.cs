using System;

namespace BravaNor.Framework.Storage
{
    /// <summary>
    /// File names for the diff and export files the suite writes.
    /// </summary>
    public static class StorageNameMaker
    {
        public static void PrepareExcel2007DiffFileName(string modeText, out string fileName)
        {
            throw new NotImplementedException("issue 6");
        }

        public static void PrepareExcelDiffFileName(string modeText, out string fileName)
        {
            throw new NotImplementedException("issue 6");
        }

        public static void PrepareHtmlDiffFileName(string modeText, out string fileName)
        {
            throw new NotImplementedException("issue 6");
        }
    }
}
