/*
 * Declares writing the line diff of two revision texts to a titled file.
 */
namespace BravaNor.Framework.Diff
{
    public interface ITextLineDiffOutputer
    {
        void WriteRevisionsDiff(string outputFileName, string title, string rev1, string rev2);
    }
}
