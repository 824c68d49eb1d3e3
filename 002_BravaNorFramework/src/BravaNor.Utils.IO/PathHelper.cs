using System;

namespace BravaNor.Utils.IO
{
    public static class PathHelper
    {
        /// <summary>
        /// The running program's file name, without its folder.
        /// </summary>
        public static string GetAppFileNameWithoutPath()
        {
            throw new NotImplementedException("issue 6");
        }
    }
}
