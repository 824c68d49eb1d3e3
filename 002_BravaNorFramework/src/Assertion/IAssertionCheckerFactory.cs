/*
 * Declares a factory that maps an AssertionType to an IAssertionChecker.
 */
namespace BravaNor.Framework.Assertion
{
    internal interface IAssertionCheckerFactory
    {
        IAssertionChecker CreateChecker(AssertionType assertionType);
    }
}
