using System;
using System.Collections.Generic;

namespace BravaNor.Framework.Diff
{
    /// <summary>
    /// Line diff of two texts: the O(ND) difference algorithm (E. W. Myers, 1986) that splits the
    /// problem at the middle snake of a shortest edit script and recurses on both halves.
    /// </summary>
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

        /// <summary>
        /// Compares the lines of A with the lines of B (equal when their text is, ordinal) and
        /// returns the changed regions in order.
        /// </summary>
        public static DiffItem[] DiffLines(string[] linesA, string[] linesB)
        {
            Dictionary<string, int> lineCodes = new Dictionary<string, int>(StringComparer.Ordinal);
            DiffData dataA = new DiffData(EncodeLines(linesA, lineCodes));
            DiffData dataB = new DiffData(EncodeLines(linesB, lineCodes));

            int max = dataA.Length + dataB.Length + 1;
            int[] downVector = new int[2 * max + 2];
            int[] upVector = new int[2 * max + 2];

            LongestCommonSubsequence(dataA, 0, dataA.Length, dataB, 0, dataB.Length, downVector, upVector);
            return CreateDiffs(dataA, dataB);
        }

        private static int[] EncodeLines(string[] lines, Dictionary<string, int> lineCodes)
        {
            int[] codes = new int[lines.Length];
            for (int i = 0; i < lines.Length; i++)
            {
                int code;
                if (!lineCodes.TryGetValue(lines[i], out code))
                {
                    code = lineCodes.Count;
                    lineCodes.Add(lines[i], code);
                }
                codes[i] = code;
            }
            return codes;
        }

        /// <summary>
        /// Marks in both sides the items that are not part of a longest common subsequence of
        /// A[lowerA, upperA) and B[lowerB, upperB).
        /// </summary>
        private static void LongestCommonSubsequence(DiffData dataA, int lowerA, int upperA,
            DiffData dataB, int lowerB, int upperB, int[] downVector, int[] upVector)
        {
            // Equal lines at the start and at the end are common.
            while ((lowerA < upperA) && (lowerB < upperB) && (dataA.data[lowerA] == dataB.data[lowerB]))
            {
                lowerA++;
                lowerB++;
            }
            while ((lowerA < upperA) && (lowerB < upperB) && (dataA.data[upperA - 1] == dataB.data[upperB - 1]))
            {
                upperA--;
                upperB--;
            }

            if (lowerA == upperA)
            {
                // Only insertions are left.
                while (lowerB < upperB)
                {
                    dataB.modified[lowerB++] = true;
                }
            }
            else if (lowerB == upperB)
            {
                // Only deletions are left.
                while (lowerA < upperA)
                {
                    dataA.modified[lowerA++] = true;
                }
            }
            else
            {
                MiddleSnake snake = FindMiddleSnake(dataA, lowerA, upperA, dataB, lowerB, upperB, downVector, upVector);
                LongestCommonSubsequence(dataA, lowerA, snake.X, dataB, lowerB, snake.Y, downVector, upVector);
                LongestCommonSubsequence(dataA, snake.X, upperA, dataB, snake.Y, upperB, downVector, upVector);
            }
        }

        /// <summary>
        /// Runs the forward search from the top left and the reverse search from the bottom right
        /// of the box, one edit step each in turn, until they meet; returns where they meet. Both
        /// sides of the box hold at least one item and their first and last items differ.
        /// </summary>
        private static MiddleSnake FindMiddleSnake(DiffData dataA, int lowerA, int upperA,
            DiffData dataB, int lowerB, int upperB, int[] downVector, int[] upVector)
        {
            int max = dataA.Length + dataB.Length + 1;

            int downK = lowerA - lowerB;
            int upK = upperA - upperB;
            int delta = (upperA - lowerA) - (upperB - lowerB);
            bool oddDelta = (delta & 1) != 0;

            // Vector slot of diagonal k (k = x - y) for each search.
            int downOffset = max - downK;
            int upOffset = max - upK;

            int maxD = ((upperA - lowerA + upperB - lowerB) / 2) + 1;

            downVector[downOffset + downK + 1] = lowerA;
            upVector[upOffset + upK - 1] = upperA;

            for (int d = 0; d <= maxD; d++)
            {
                // Forward search.
                for (int k = downK - d; k <= downK + d; k += 2)
                {
                    int x;
                    if (k == downK - d)
                    {
                        x = downVector[downOffset + k + 1];
                    }
                    else
                    {
                        x = downVector[downOffset + k - 1] + 1;
                        if ((k < downK + d) && (downVector[downOffset + k + 1] >= x))
                        {
                            x = downVector[downOffset + k + 1];
                        }
                    }
                    int y = x - k;

                    while ((x < upperA) && (y < upperB) && (dataA.data[x] == dataB.data[y]))
                    {
                        x++;
                        y++;
                    }
                    downVector[downOffset + k] = x;

                    if (oddDelta && (upK - d < k) && (k < upK + d))
                    {
                        if (upVector[upOffset + k] <= downVector[downOffset + k])
                        {
                            return new MiddleSnake { X = downVector[downOffset + k], Y = downVector[downOffset + k] - k };
                        }
                    }
                }

                // Reverse search.
                for (int k = upK - d; k <= upK + d; k += 2)
                {
                    int x;
                    if (k == upK + d)
                    {
                        x = upVector[upOffset + k - 1];
                    }
                    else
                    {
                        x = upVector[upOffset + k + 1] - 1;
                        if ((k > upK - d) && (upVector[upOffset + k - 1] < x))
                        {
                            x = upVector[upOffset + k - 1];
                        }
                    }
                    int y = x - k;

                    while ((x > lowerA) && (y > lowerB) && (dataA.data[x - 1] == dataB.data[y - 1]))
                    {
                        x--;
                        y--;
                    }
                    upVector[upOffset + k] = x;

                    if (!oddDelta && (downK - d <= k) && (k <= downK + d))
                    {
                        if (upVector[upOffset + k] <= downVector[downOffset + k])
                        {
                            return new MiddleSnake { X = downVector[downOffset + k], Y = downVector[downOffset + k] - k };
                        }
                    }
                }
            }

            throw new InvalidOperationException("The middle snake of the line diff was not found.");
        }

        /// <summary>
        /// Gathers runs of marked items into changed regions.
        /// </summary>
        private static DiffItem[] CreateDiffs(DiffData dataA, DiffData dataB)
        {
            List<DiffItem> items = new List<DiffItem>();
            int lineA = 0;
            int lineB = 0;

            while ((lineA < dataA.Length) || (lineB < dataB.Length))
            {
                if ((lineA < dataA.Length) && !dataA.modified[lineA]
                    && (lineB < dataB.Length) && !dataB.modified[lineB])
                {
                    // A common line.
                    lineA++;
                    lineB++;
                }
                else
                {
                    int startA = lineA;
                    int startB = lineB;

                    while ((lineA < dataA.Length) && ((lineB >= dataB.Length) || dataA.modified[lineA]))
                    {
                        lineA++;
                    }
                    while ((lineB < dataB.Length) && ((lineA >= dataA.Length) || dataB.modified[lineB]))
                    {
                        lineB++;
                    }

                    items.Add(new DiffItem
                    {
                        StartA = startA,
                        StartB = startB,
                        DeletedA = lineA - startA,
                        InsertedB = lineB - startB
                    });
                }
            }

            return items.ToArray();
        }
    }
}
