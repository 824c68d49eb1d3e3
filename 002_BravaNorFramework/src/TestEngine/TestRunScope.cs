/*
 * Names which cases to run: none, performance, unit or all.
 */
using System.Reflection;

namespace BravaNor.Framework.TestEngine
{
    [Obfuscation]
    public enum TestRunScope
    {
        None,
        PerfRunScope,
        UnitRunScope,
        AllCases
    }
}
