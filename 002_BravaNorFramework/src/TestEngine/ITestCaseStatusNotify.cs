/*
 * Declares a disposable receiver of status updates for the test runner it holds.
 */
using System;

namespace BravaNor.Framework.TestEngine
{
    public interface ITestCaseStatusNotify : IDisposable
    {
        TestRunnerBase TestRunner { get; set; }

        void UpdateStatus(TestCaseStatusNotifyEventArgs arg);
    }
}
