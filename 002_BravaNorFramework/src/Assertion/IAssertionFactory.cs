namespace BravaNor.Framework.Assertion
{
    internal interface IAssertionFactory
    {
        /// <summary>
        /// Returns the assertion that implements the given assertion type.
        /// </summary>
        IAssertion CreateAssertion(AssertionType assertionType);
    }
}
