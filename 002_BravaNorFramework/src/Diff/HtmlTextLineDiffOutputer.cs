using System;

namespace BravaNor.Framework.Diff
{
    public class HtmlTextLineDiffOutputer : ITextLineDiffOutputer
    {
        public void WriteRevisionsDiff(string outputFileName, string title, string rev1, string rev2)
        {
            throw new NotImplementedException("issue 6");
        }
    }
}
