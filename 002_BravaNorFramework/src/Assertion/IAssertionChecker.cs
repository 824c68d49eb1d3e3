/*
 * Declares one assertion check that takes expected and actual results, their field metadata and
 * their data sources, and returns a bool.
 */
using System.Collections.Generic;
using BravaNor.Framework.DbObject;
using BravaNor.Framework.Driver;

namespace BravaNor.Framework.Assertion
{
    internal interface IAssertionChecker
    {
        bool Check(object expectedResult, object actualResult,
            List<FieldMetaData> expectedFieldMetaData, List<FieldMetaData> actualFieldMetaData,
            ITestDataSource expectedDataSource, ITestDataSource actualDataSource);
    }
}
