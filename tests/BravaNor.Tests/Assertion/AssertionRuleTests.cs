/*
 * Builds one case file in memory from the Cases table, runs every unit case in it against a
 * PostgreSQL connection through CaseRuns, and checks all the resulting states in one string. Each
 * row of the table supplies both a unitTest element and its expected state, so adding a row adds a
 * case and its expectation together. The rows cover multiset comparisons (where duplicates count),
 * record counts against a scalar or against another recordset's size, numeric ranges with open and
 * closed ends, negation with "!", and a row with two fields.
 */
using System.Linq;
using BravaNor.Framework.TestEngine;
using BravaNor.Tests.TestEngine;
using Xunit;

namespace BravaNor.Tests.Assertion
{
    /// <summary>
    /// Classes in the same xUnit collection never run in parallel, so this class shares the case
    /// runs with the others in "CaseRuns" one at a time.
    /// </summary>
    [Collection("CaseRuns")]
    public class AssertionRuleTests
    {
        // name, assertion, target values, refer: a value list ("set") or a scalar text ("text"),
        // expected state[, target statement when not "set"].
        private static readonly string[][] Cases =
        {
            new[] { "setEqual", "SetEqual", "1,2,2,3", "set", "3,2,1,2", "Successful" },
            new[] { "setEqualCountsCopies", "SetEqual", "1,2,2,3", "set", "1,2,3,3", "Failed" },
            new[] { "subset", "IsSubsetOf", "1,2", "set", "1,2,2,3", "Successful" },
            new[] { "properSubsetOfItself", "IsProperSubsetOf", "1,2", "set", "2,1", "Failed" },
            new[] { "superset", "IsSupersetOf", "1,2,2,3", "set", "2,2", "Successful" },
            new[] { "supersetCountsCopies", "IsSupersetOf", "1,2,3", "set", "2,2", "Failed" },
            new[] { "properSuperset", "IsProperSupersetOf", "1,2,2", "set", "2,2", "Successful" },
            new[] { "overlaps", "Overlaps", "1,2", "set", "2,5", "Successful" },
            new[] { "disjoint", "Overlaps", "1", "set", "5", "Failed" },
            new[] { "notSetEqual", "!SetEqual", "1", "set", "2", "Successful" },
            new[] { "countIsScalar", "RecordCountIsEqual", "1,2,2,3", "text", "4", "Successful" },
            new[] { "countOfRecordset", "RecordCountIsEqual", "1,2,2,3", "set", "7,8,9,9", "Successful" },
            new[] { "countNotGreater", "RecordCountIsGreater", "1,2", "text", "2", "Failed" },
            new[] { "countHalfOpen", "RecordCountIsInNumAxis", "1,2,2,3", "text", "[1,4)", "Failed" },
            new[] { "countClosed", "RecordCountIsInNumAxis", "1,2,2,3", "text", "[1,4]", "Successful" },
            new[] { "rangeOpenLow", "DecimalElementIsInNumAxis", "1,2,3", "text", "(1,3]", "Failed" },
            new[] { "rangeClosed", "DecimalElementIsInNumAxis", "1,2,3", "text", "[1,3]", "Successful" },
            new[] { "rangeToMax", "DecimalElementIsInNumAxis", "1,2,3", "text", "(0,max)", "Successful" },
            new[] { "notInRange", "!DecimalElementIsInNumAxis", "1,2,3", "text", "(3,5)", "Successful" },
            // Each field of a row is tested on its own: 5 and 1 both lie in [1,10].
            new[] { "rangeTwoFields", "DecimalElementIsInNumAxis", "5", "text", "[1,10]", "Successful", "pair" },
        };

        /// <summary>
        /// Each row becomes a unitTest element. The target calls statement "set", or the seventh
        /// field when a row has one. The refer side calls the statement named in field four and
        /// reads argument RS for a recordset or V for a scalar. Row values go into single-quoted
        /// attributes as they stand.
        /// </summary>
        private static string CaseFile()
        {
            string cases = string.Concat(Cases.Select(c =>
                "<unitTest name='" + c[0] + "' assertion='" + c[1] + "'>"
                + "<targetResultset statementAlias='" + (c.Length > 6 ? c[6] : "set") + "' outputArgument='RS'><inputArguments><argument name=':v' value='" + c[2] + "' /></inputArguments></targetResultset>"
                + "<referResultset statementAlias='" + c[3] + "' outputArgument='" + (c[3] == "set" ? "RS" : "V") + "'>"
                + "<inputArguments><argument name=':v' value='" + c[4] + "' /></inputArguments></referResultset></unitTest>"));
            // The "set" statement turns comma text into one int row per item, so "1,2,2,3" gives
            // four rows, 1, 2, 2 and 3. The "pair" statement gives one row (a = value, b = 1). The
            // "text" statement returns the value through the out argument V.
            return "<anyDatabaseTest><dbConnections>" + CaseRuns.PgConnection + "</dbConnections><sqlDeclarations>"
                + "<sqlDeclaration alias='set' connectionName='pg'><sql>select cast(unnest(string_to_array(:v, ',')) as int) as x</sql>"
                + "<arguments><argument name=':v' direction='in' type='varchar' /><argument name='RS' direction='anonymousOut' type='recordset' /></arguments></sqlDeclaration>"
                + "<sqlDeclaration alias='pair' connectionName='pg'><sql>select cast(:v as int) as a, 1 as b</sql>"
                + "<arguments><argument name=':v' direction='in' type='varchar' /><argument name='RS' direction='anonymousOut' type='recordset' /></arguments></sqlDeclaration>"
                + "<sqlDeclaration alias='text' connectionName='pg'><sql>select cast(:v as varchar)</sql>"
                + "<arguments><argument name=':v' direction='in' type='varchar' /><argument name='V' direction='out' type='varchar' /></arguments></sqlDeclaration>"
                + "</sqlDeclarations><unitTests>" + cases + "</unitTests></anyDatabaseTest>";
        }

        [Fact]
        public void MultisetCountAndRangeRulesWithNegation()
        {
            // The runners come back in case order, and States reports them in that order; the
            // joined expected string depends on this.
            var runners = CaseRuns.RunUnitCases(CaseRuns.Load(CaseFile()), CaseRunType.Normal);

            // This gives "setEqual=Successful setEqualCountsCopies=Failed ...". For example,
            // countHalfOpen fails because four rows are not in [1,4). rangeOpenLow fails because
            // element 1 lies outside (1,3].
            string expected = string.Join(" ", Cases.Select(c => c[0] + "=" + c[5]));
            Assert.Equal(expected, CaseRuns.States(runners));
        }
    }
}
