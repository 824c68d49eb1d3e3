/*
 * Declares three enums: five set-style diff modes, one line-sequence diff mode, and three output
 * formats (Excel, Excel2007, Html).
 */
using System.Reflection;

namespace BravaNor.GuiRunner.View
{
    [Obfuscation]
    enum SetStyleDiffMode
    {
        Set_Changed,
        Set_Surplus,
        Set_Absence,
        Set_Common,
        Set_Union
    }

    [Obfuscation]
    enum TextLineDiffMode
    {
        Sequence_Diff,
    }

    [Obfuscation]
    enum SetStyleDiffFileFormat
    {
        Excel,
        Excel2007,
        Html,
    }
}
