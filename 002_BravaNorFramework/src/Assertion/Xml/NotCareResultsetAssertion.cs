/*
 * Accepts any arguments without inspecting them, so the claim always passes; when wrapped by
 * LogicNotAssertion it always fails.
 */
using BravaNor.Framework.DbObject;
using BravaNor.Framework.Driver;
using System.Collections.Generic;

namespace BravaNor.Framework.Assertion.Xml
{
    internal class NotCareResultsetAssertion : IAssertion
    {
        public bool Claim(object actual, object expected, List<FieldMetaData> actualMetaData, List<FieldMetaData> expectedMetaData, ITestDataSource actualPlugin, ITestDataSource expectedPlugin)
        {
            return true;
        }
    }
}
