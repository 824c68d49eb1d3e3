/*
 * Wraps another assertion and reports the opposite of its Claim result, passing all six arguments
 * through unchanged.
 */
using BravaNor.Framework.Assertion.Xml;
using BravaNor.Framework.DbObject;
using BravaNor.Framework.Driver;
using System.Collections.Generic;
using DevartOracle = Devart.Data.Oracle;
using Wintellect.PowerCollections;

namespace BravaNor.Framework.Assertion
{
    internal class LogicNotAssertion : IAssertion
    {
        // 加强内聚性，保证各个Assert类语义正确。
        private IAssertion m_Assertion;

        public LogicNotAssertion(IAssertion assertion)
        {
            m_Assertion = assertion;
        }

        public bool Claim(object actual, object expected, List<FieldMetaData> actualMetaData, List<FieldMetaData> expectedMetaData, ITestDataSource actualPlugin, ITestDataSource expectedPlugin)
        {
            // Exceptions thrown by the wrapped assertion, such as its argument checks, propagate
            // instead of being turned into a pass, so a negated assertion still fails on invalid
            // input.
            if (m_Assertion.Claim(actual, expected, actualMetaData, expectedMetaData, actualPlugin, expectedPlugin))
            {
                return false;
            }

            return true;
        }
    }
}
