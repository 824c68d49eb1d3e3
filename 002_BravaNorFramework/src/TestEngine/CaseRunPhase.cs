/*
 * Names the phases of a case run, from setup through assertion, teardown and export.
 */
using System.Reflection;

namespace BravaNor.Framework.TestEngine
{
    [Obfuscation]
    public enum CaseRunPhase
    {
        NotYet,
        Setup,
        Execution,
        FetchData,
        Assertion,
        Teardown,
        Export,
        AfterTestOver
    }
}
