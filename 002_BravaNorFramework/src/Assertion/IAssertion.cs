using System.Collections.Generic;
using BravaNor.Framework.DbObject;
using BravaNor.Framework.Driver;

namespace BravaNor.Framework.Assertion
{
    internal interface IAssertion
    {
        /// <summary>
        /// Returns true when the actual result (the target statement's) meets the assertion against
        /// the expected result (the refer statement's). Each side passes its own field metadata and
        /// data source so its values are read the way its own engine needs.
        /// </summary>
        bool Claim(object actual, object expected,
            List<FieldMetaData> actualMetaData, List<FieldMetaData> expectedMetaData,
            ITestDataSource actualPlugin, ITestDataSource expectedPlugin);
    }
}
