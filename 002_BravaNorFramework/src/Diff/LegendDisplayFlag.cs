/*
 * Names the legend entries of a diff output: common, surplus and absent.
 */
using System.Reflection;

namespace BravaNor.Framework.Diff
{
    [Obfuscation]
    public enum LegendDisplayFlag
    {
        Common,
        Surplus,
        Absence
    }
}
