/*
 * Names a case's result: not run, successful, failed or uncertain.
 */
using System.Reflection;

namespace BravaNor.Framework.TestEngine
{
    [Obfuscation]
    public enum CaseTestState
    {
        NotRunYet,
        Successful,
        Failed,
        Uncertain
    }
}
