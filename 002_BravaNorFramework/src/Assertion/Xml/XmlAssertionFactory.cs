/*
 * Maps an AssertionType's primitive type to the matching XML assertion object. When the type
 * carries the negation flag, the result is wrapped in LogicNotAssertion. A new instance is created
 * on each call, so nothing is shared between assertions. Types with no case here fall back to
 * NotCareResultsetAssertion.
 */
namespace BravaNor.Framework.Assertion.Xml
{
    internal class XmlAssertionFactory : IAssertionFactory
    {
        public IAssertion CreateAssertion(AssertionType assertionType)
        {
            IAssertion assertion;

            // Each primitive type here has its own case. A new AssertPrimitiveType needs a case
            // added here, otherwise it reaches the default below.
            switch (assertionType.PrimitiveType)
            {
                case AssertPrimitiveType.NotCareResultset:
                    assertion = new NotCareResultsetAssertion();
                    break;
                case AssertPrimitiveType.SetEqual:
                    assertion = new SetEqualAssertion();
                    break;
                case AssertPrimitiveType.IsSupersetOf:
                    assertion = new IsSupersetOfAssertion();
                    break;
                case AssertPrimitiveType.IsProperSupersetOf:
                    assertion = new IsProperSupersetOfAssertion();
                    break;
                case AssertPrimitiveType.IsSubsetOf:
                    assertion = new IsSubsetOfAssertion();
                    break;
                case AssertPrimitiveType.IsProperSubsetOf:
                    assertion = new IsProperSubsetOfAssertion();
                    break;
                case AssertPrimitiveType.Overlaps:
                    assertion = new OverlapsAssertion();
                    break;
                case AssertPrimitiveType.DecimalElementIsInNumAxis:
                    assertion = new DecimalElementIsInNumAxisAssertion();
                    break;
                case AssertPrimitiveType.DecimalElementIsEqual:
                    assertion = new DecimalElementIsEqualAssertion();
                    break;
                case AssertPrimitiveType.DecimalElementIsGreater:
                    assertion = new DecimalElementIsGreaterAssertion();
                    break;
                case AssertPrimitiveType.DecimalElementIsGreaterOrEqual:
                    assertion = new DecimalElementIsGreaterOrEqualAssertion();
                    break;
                case AssertPrimitiveType.DecimalElementIsLess:
                    assertion = new DecimalElementIsLessAssertion();
                    break;
                case AssertPrimitiveType.DecimalElementIsLessOrEqual:
                    assertion = new DecimalElementIsLessOrEqualAssertion();
                    break;
                case AssertPrimitiveType.RecordCountIsInNumAxis:
                    assertion = new RecordCountIsInNumAxisAssertion();
                    break;
                case AssertPrimitiveType.RecordCountIsEqual:
                    assertion = new RecordCountIsEqualAssertion();
                    break;
                case AssertPrimitiveType.RecordCountIsGreater:
                    assertion = new RecordCountIsGreaterAssertion();
                    break;
                case AssertPrimitiveType.RecordCountIsGreaterOrEqual:
                    assertion = new RecordCountIsGreaterOrEqualAssertion();
                    break;
                case AssertPrimitiveType.RecordCountIsLess:
                    assertion = new RecordCountIsLessAssertion();
                    break;
                case AssertPrimitiveType.RecordCountIsLessOrEqual:
                    assertion = new RecordCountIsLessOrEqualAssertion();
                    break;
                // StrictEqual is listed last, but it is the type AssertionTypeHelper.Parse returns
                // for blank text.
                case AssertPrimitiveType.StrictEqual:
                    assertion = new StrictEqualAssertion();
                    break;
                // An unmatched type yields an assertion that always passes, or always fails if the
                // negation flag is set.
                default:
                    assertion = new NotCareResultsetAssertion();
                    break;
            }

            // 增强AssertionType的独立性。
            if (assertionType.WithLogicNotMark)
            {
                // Negation is applied after the concrete assertion is chosen, so any type can be
                // inverted here. The NotCareResultset restriction exists only in the text parser,
                // not in this factory.
                assertion = new LogicNotAssertion(assertion);
            }

            // The result is either the concrete assertion or a single LogicNotAssertion around it;
            // the wrapper is never nested.
            return assertion;
        }
    }
}
