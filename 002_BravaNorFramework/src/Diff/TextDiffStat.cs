/*
 * Holds the line counts of a diff between two text revisions: the lines in each revision, plus the
 * added, unchanged and deleted lines, all starting at zero. It also holds a flag and a
 * StringBuilder for a text log of the diff.
 */
using System.Text;

namespace BravaNor.Framework.Diff
{
    public class TextDiffStat
    {
        public TextDiffStat()
        {
        }

        public long Rev1Lines { get { return rev1Lines; } set { rev1Lines = value; } }
        private long rev1Lines = 0;

        public long Rev2Lines { get { return rev2Lines; } set { rev2Lines = value; } }
        private long rev2Lines = 0;

        public long AddedLines { get { return addedLines; } set { addedLines = value; } }
        private long addedLines = 0;

        public long UnchangedLines { get { return unchangedLines; } set { unchangedLines = value; } }
        private long unchangedLines = 0;

        public long DeletedLines { get { return deletedLines; } set { deletedLines = value; } }
        private long deletedLines = 0;

        public bool LogDiffResult { get { return logDiffResult; } set { logDiffResult = value; } }
        private bool logDiffResult = false;

        /// <summary>
        /// Starts null and nothing in this class creates it, so it stays null until a caller
        /// assigns a StringBuilder.
        /// </summary>
        public StringBuilder DiffResult = null;
    }
}
