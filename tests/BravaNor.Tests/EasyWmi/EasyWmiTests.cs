/*
 * Checks the WMI controllers and the console demo against a repository XML file built inside each
 * test. Small helpers assemble property, instance and namespace elements as text. WithRepository
 * writes them to a temporary file and points WMI_REPOSITORY at that file for the length of one
 * callback. The assertions then read the filled models or the captured console text. The
 * repository is read afresh on each query, so every controller or demo call made inside the
 * callback sees exactly that file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using EasyWMI.Controllers.root.CIMV2;
using EasyWMI.Models.root.CIMV2;
using Xunit;

namespace BravaNor.Tests.EasyWmi
{
    // The repository file is named by a process-wide environment variable, and the demo writes to
    // the console, so these tests do not run beside others.
    [CollectionDefinition("EasyWmi", DisableParallelization = true)]
    public class EasyWmiCollection
    {
    }

    /// <summary>
    /// Joins the collection defined above, so these tests run one after another and never beside
    /// the other collections.
    /// </summary>
    [Collection("EasyWmi")]
    public class EasyWmiTests
    {
        /// <summary>
        /// Values are spliced into the markup unescaped, so a value must already be valid XML text.
        /// The key flag puts the property into the instance's object path.
        /// </summary>
        private static string P(string name, string type, string value, bool key = false)
        {
            return "<property name=\"" + name + "\" type=\"" + type + "\"" + (key ? " key=\"true\"" : "") + ">" + value + "</property>";
        }

        private static string Instance(string className, params string[] properties)
        {
            return "<instance class=\"" + className + "\">" + string.Join("", properties) + "</instance>";
        }

        /// <summary>
        /// Builds a disk instance keyed by DeviceID. The derived names drop the colon, so "C:"
        /// gives VolumeName "VolC" and serial "SNC".
        /// </summary>
        private static string Disk(string className, string id, string size, string free)
        {
            return Instance(className, P("DeviceID", "string", id, true), P("VolumeName", "string", "Vol" + id.TrimEnd(':')),
                P("Size", "uint64", size), P("FreeSpace", "uint64", free), P("FileSystem", "string", "NTFS"),
                P("Caption", "string", id), P("VolumeSerialNumber", "string", "SN" + id.TrimEnd(':')));
        }

        private static string Cpu(string id, string family)
        {
            // The name has spaces on both sides. The demo test expects "Test CPU CPU1" right
            // before a line end, so trailing space must not reach the output.
            return Instance("Win32_Processor", P("DeviceID", "string", id, true), P("Name", "string", " Test CPU " + id + " "),
                P("CurrentClockSpeed", "uint32", "2600"), P("Caption", "string", "x64 Family 15"), P("ProcessorType", "uint16", "3"),
                P("Family", "uint16", family), P("Manufacturer", "string", "AuthenticAMD"), P("NumberOfCores", "uint32", "2"),
                P("Status", "string", "OK"));
        }

        private static T WithRepository<T>(string namespaces, Func<T> run)
        {
            string file = Path.GetTempFileName();
            // Saved so the variable, set or unset, is put back afterwards; setting it back to null
            // removes it.
            string before = Environment.GetEnvironmentVariable("WMI_REPOSITORY");
            try
            {
                File.WriteAllText(file, "<repository>" + namespaces + "</repository>");
                Environment.SetEnvironmentVariable("WMI_REPOSITORY", file);
                return run();
            }
            finally
            {
                // Restoring in finally keeps a failed run from leaving later tests pointed at a
                // deleted file.
                Environment.SetEnvironmentVariable("WMI_REPOSITORY", before);
                File.Delete(file);
            }
        }

        private static string Cimv2(params string[] instances)
        {
            return "<namespace path=\"root\\CIMV2\">" + string.Join("", instances) + "</namespace>";
        }

        [Fact]
        public void DemoPrintsTheInventoryOfTheRepository()
        {
            // The byte counts are chosen to give whole megabytes. 8589934592 / 1048576 = 8192 MB
            // of RAM. Disk C: has 1073741824000 bytes = 1024000 MB, with 268435456000 = 256000 MB
            // free, which is 25%. The physical drive's 1073742336000 bytes are 1024000 MB plus
            // less than half a megabyte, and are still expected as 1024000 MB.
            string output = RunDemo(Cimv2(
                Instance("Win32_ComputerSystem", P("Name", "string", "TESTBOX", true), P("UserName", "string", "tester"),
                    P("Manufacturer", "string", "Acme"), P("Model", "string", "M1"), P("TotalPhysicalMemory", "uint64", "8589934592")),
                Instance("Win32_OperatingSystem", P("Caption", "string", "Test OS"), P("Version", "string", "6.1.7601")),
                Instance("Win32_BIOS", P("Caption", "string", " BIOS 1.0 "), P("SerialNumber", "string", "ABC123"),
                    P("Version", "string", "ACME - 1"), P("BuildNumber", "string", "42")),
                Disk("Win32_LogicalDisk", "C:", "1073741824000", "268435456000"),
                Disk("Win32_LogicalDisk", "D:", "2147483648", "1073741824"),
                Disk("Win32_MappedLogicalDisk", "Z:", "10737418240", "1073741824"),
                Instance("Win32_DiskDrive", P("DeviceID", "string", "\\\\.\\PHYSICALDRIVE0 ", true), P("Manufacturer", "string", "Disks Inc"),
                    P("Size", "uint64", "1073742336000"), P("Caption", "string", "Disk 0"), P("SerialNumber", "string", "D0")),
                Cpu("CPU0", "131"), Cpu("CPU1", "131")));

            // Each line is matched together with its line end, so any padding left after the text
            // would fail the match.
            foreach (string line in new[]
            {
                "Computer Name:\t\tTESTBOX", "RAM:\t\t\t8192 MB", "Name:\t\t\tTest OS", "BIOS 1.0", "    Build:\t\t42",
                "Drive C:", "    Size:\t\t1024000 MB", "    Free Space:\t\t256000 MB (25%)",
                "Drive D:", "    Free Space:\t\t1024 MB (50%)", "Drive Z:", "    Free Space:\t\t1024 MB (10%)",
                "Drive: \\\\.\\PHYSICALDRIVE0", "    Size:\t\t1024000 MB", "Test CPU CPU1",
                "    Family:\t\tAMD Athlon 64 Processor Family", "    Num Cores:\t\t2",
            })
                Assert.Contains(line + Environment.NewLine, output);
            // No section may have fallen back to its error message.
            Assert.DoesNotContain("Error", output);
        }

        // A computer query that gives no entry is reported, and the demo goes on with the other sections.
        [Fact]
        public void DemoGoesOnWithoutAComputerEntry()
        {
            string output = RunDemo(Cimv2(Instance("Win32_OperatingSystem", P("Caption", "string", "Test OS"), P("Version", "string", "6.1.7601"))));

            Assert.Contains("Error retrieving information." + Environment.NewLine, output);
            Assert.Contains("Name:\t\t\tTest OS" + Environment.NewLine, output);
            // The processor heading is still expected although the repository holds no processor.
            Assert.Contains("Processors" + Environment.NewLine, output);
        }

        private static string RunDemo(string namespaces)
        {
            return WithRepository(namespaces, () =>
            {
                TextWriter stdout = Console.Out;
                TextReader stdin = Console.In;
                StringWriter writer = new StringWriter();
                try
                {
                    Console.SetOut(writer);
                    // One empty line on standard input lets a line read by the demo return at once
                    // instead of waiting.
                    Console.SetIn(new StringReader(Environment.NewLine));
                    // Main is found by reflection as a static non-public method and called with an
                    // empty argument array. An exception it throws arrives wrapped in a
                    // TargetInvocationException.
                    Assembly.Load("EasyWMIDemo").GetType("EasyWMIDemo.Program")
                        .GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic)
                        .Invoke(null, new object[] { new string[0] });
                }
                finally
                {
                    // The console is restored before the captured text is read, whether or not the
                    // demo threw.
                    Console.SetOut(stdout);
                    Console.SetIn(stdin);
                }
                return writer.ToString();
            });
        }

        [Fact]
        public void ControllerReturnsFilledModelsFromItsOwnNamespace()
        {
            // Both namespaces hold a Win32_PerfRawData instance, each with a different Name. Each
            // controller's single result therefore shows that it queried only its own namespace.
            string ms409 = "<namespace path=\"root\\WMI\\ms_409\">" + Instance("Win32_PerfRawData", P("Name", "string", "localized")) + "</namespace>";
            IList<Win32_LogicalDisk> disks = null;
            IList<Win32_PerfRawData> raw = null;
            IList<EasyWMI.Models.root.WMI.ms_409.Win32_PerfRawData> localized = null;
            WithRepository(Cimv2(Disk("Win32_LogicalDisk", "C:", "500", "100"), Disk("Win32_LogicalDisk", "D:", "700", "300"),
                Instance("Win32_PerfRawData", P("Name", "string", "cimv2"), P("Timestamp_Sys100NS", "uint64", "7"))) + ms409, () =>
            {
                // "localhost" is turned into the local machine name when the object path is built.
                disks = new LogicalDisk("localhost").SelectAll();
                raw = new PerfRawData().SelectAll();
                localized = new EasyWMI.Controllers.root.WMI.ms_409.PerfRawData().SelectAll();
                return 0;
            });

            // Instances come back in the order of the file.
            Assert.Equal(new[] { "C:", "D:" }, new[] { disks[0].DeviceID, disks[1].DeviceID });
            // A uint64 value arrives as ulong and fits the model's property directly.
            Assert.Equal(700UL, disks[1].Size);
            Assert.Equal(300UL, disks[1].FreeSpace);
            Assert.NotNull(disks[1].MyPath);
            Assert.Equal("cimv2", Assert.Single(raw).Name);
            Assert.Equal(7UL, raw[0].Timestamp_Sys100NS);
            Assert.Equal("localized", Assert.Single(localized).Name);
        }

        // A query that fails (here: no root\CIMV2 in the repository) gives an empty list.
        [Fact]
        public void FailedQueryGivesAnEmptyList()
        {
            Assert.Empty(WithRepository("", () => new Share().SelectAll()));
        }

        [Fact]
        public void CopyLeavesMismatchedTypesAtTheirDefaultAndSetsThePathOnceAPropertyIsCopied()
        {
            IList<Win32_Processor> cpus = WithRepository(Cimv2(
                // CurrentClockSpeed is uint32 in WMI: a uint64 value does not fit the model's uint.
                Instance("Win32_Processor", P("DeviceID", "string", "CPU0", true), P("Name", "string", "Copied"),
                    P("CurrentClockSpeed", "uint64", "2600"), P("NumberOfCores", "uint32", "4")),
                Instance("Win32_Processor", P("DeviceID", "string", "CPU1", true),
                    "<property name=\"Name\" type=\"string\" null=\"true\" />")),
                () => new Processor().SelectAll());

            // Both instances are listed, even though the second has nothing copied into it.
            Assert.Equal(2, cpus.Count);
            Assert.Equal("Copied", cpus[0].Name);
            // Setting a ulong into the uint property throws. The copy catches the error, so this
            // field keeps its default 0 while the other properties are still copied.
            Assert.Equal(0U, cpus[0].CurrentClockSpeed);
            Assert.Equal(4U, cpus[0].NumberOfCores);
            // The path is built from the key property: the class name, a dot, then DeviceID with
            // its string value in quotes.
            Assert.EndsWith(":Win32_Processor.DeviceID=\"CPU0\"", cpus[0].MyPath);
            // A property marked null is skipped by the copy. The test expects no path either,
            // since the path is written only together with a property that was set.
            Assert.Null(cpus[1].Name);
            Assert.Null(cpus[1].MyPath);
        }
    }
}
