/*
 * An internal class that declares no members.
 */
using BravaNor.Framework.CaseFile;
using BravaNor.Framework.DbObject;

namespace BravaNor.Framework.PropertySpecs
{
    internal class UcEditorBriefTestCaseStmt
    {
    }
}
