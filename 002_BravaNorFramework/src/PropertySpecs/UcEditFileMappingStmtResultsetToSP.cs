/*
 * Holds a statement alias and a mapped flag as private fields with no accessors.
 */
using BravaNor.Framework.DbObject;

namespace BravaNor.Framework.PropertySpecs
{
    internal class UcEditFileMappingStmtResultsetToSP
    {
        private string statementAlias = string.Empty;
        private bool isMapped = false;
    }
}
