/*
 * Holds one integer sequence to compare and a per-position modified flag array for it.
 */
namespace BravaNor.Framework.Diff
{
    internal class DiffData
    {
        internal int Length;
        internal int[] data;
        internal bool[] modified;
        
        internal DiffData(int[] initData)
        {
            data = initData;
            Length = initData.Length;
            modified = new bool[Length + 2];
        }
    }
}
