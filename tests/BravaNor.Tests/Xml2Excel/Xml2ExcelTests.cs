/*
 * Runs the Xml2Excel console tool's non-public static Main with chosen arguments and captures what
 * it writes to the console. Console.Out is swapped for a StringWriter and restored in finally,
 * even if Main throws. The theory passes one argument in one case and a missing input file in the
 * other, and expects the usage text but no completion message.
 */
using System;
using System.IO;
using System.Reflection;
using BravaNor.Tools.Xml2Excel;
using Xunit;

namespace BravaNor.Tests.Xml2Excel
{
    public class Xml2ExcelTests
    {
        private static string RunMain(params string[] args)
        {
            TextWriter console = Console.Out;
            var output = new StringWriter();
            Console.SetOut(output);
            try
            {
                // The argument array is wrapped in an object array, so it reaches Main as its
                // single string[] parameter.
                typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { args });
            }
            finally
            {
                Console.SetOut(console);
            }
            return output.ToString();
        }

        [Theory]
        [InlineData("only-one.xml")]
        [InlineData("no-such-file.xml out.xls")]
        public void WrongArgumentsOrMissingFilePrintUsage(string commandLine)
        {
            // Splitting on spaces turns "only-one.xml" into one argument, and the second case into
            // two arguments whose input file does not exist.
            string output = RunMain(commandLine.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));

            Assert.Contains("Usage:", output);
            Assert.Contains(" XmlFileName ExcelFileName", output);
            Assert.DoesNotContain("conversion completed", output);
        }
    }
}
