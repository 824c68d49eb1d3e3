namespace BravaNor.Framework.Diff
{
    internal class TextDiff
    {
        public struct DiffItem
        {
            /// <summary>
            /// One changed region: its start in A and in B, the count deleted from A, and the count
            /// inserted into B.
            /// </summary>
            public int StartA;
            public int StartB;
            public int DeletedA;
            public int InsertedB;
        }

        private struct MiddleSnake
        {
            internal int X;
            internal int Y;
        }
    }
}
