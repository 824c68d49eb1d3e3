/*
 * Holds one side of a diff: item codes, their count and a changed flag per item.
 */
namespace BravaNor.Framework.Diff
{
    internal class DiffData
    {
        internal int Length;
        internal int[] Data;
        internal bool[] Modified;
    }
}
