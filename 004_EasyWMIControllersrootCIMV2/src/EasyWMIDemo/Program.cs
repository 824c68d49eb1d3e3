/*
 * Console tool that gathers hardware and operating-system details from one Windows machine through
 * the EasyWMI controllers and prints them as titled sections. Main takes the target from the first
 * argument, builds one controller per WMI class and calls SelectAll on each. It keeps the
 * resulting lists in locals that stay null when a step throws. Each list then goes to a Display
 * method, which prints a header through SetupSection and formats fields with ConvertToMB,
 * ConvertPercent and GetCPUFamily. Every query and every display step catches its own exceptions,
 * so a failure in one section prints a message and the following sections still run.
 */
using EasyWMI.Controllers.root.CIMV2;
using EasyWMI.Models.root.CIMV2;
using System;
using System.Collections.Generic;

namespace EasyWMIDemo
{
    class Program
    {
        /// <summary>
        /// Rule line printed by SetupSection directly under every section title, so changing it
        /// changes the look of every header in the report.
        /// </summary>
        static string Divider = "------------------------------------------------------------------------------";

        /// <summary>
        /// Runs all seven queries before printing anything, so query error messages appear above
        /// the report. The print order (computer, OS, BIOS, logical disks, mapped disks, physical
        /// disks, processors) differs from the query order.
        /// </summary>
        static void Main(string[] args)
        {
            // The first command-line argument names the target machine, so running the program
            // with server01 queries server01. With no arguments the name localhost is used, and
            // any arguments after the first are ignored.
            string TargetComputer = null;
            if (args.Length > 0)
                TargetComputer = args[0];
            else
                TargetComputer = "localhost";
            // Each result list starts as null and is replaced only when its SelectAll call
            // returns. A list left null reaches its Display method, whose catch prints the error.
            IList<Win32_OperatingSystem> os = null;
            IList<Win32_ComputerSystem> comp = null;
            IList<Win32_BIOS> bios = null;
            IList<Win32_DiskDrive> drives = null;
            IList<Win32_LogicalDisk> ldisk = null;
            IList<Win32_Processor> cpus = null;
            IList<Win32_MappedLogicalDisk> mapdisks = null;

            // The name is written out in full because System.OperatingSystem, brought in by the
            // using System directive, would make the short name OperatingSystem ambiguous.
            EasyWMI.Controllers.root.CIMV2.OperatingSystem osController = null;
            ComputerSystem ComputerController = null;
            BIOS biosController = null;
            DiskDrive diskController = null;
            LogicalDisk ldiskController = null;
            Processor cpuController = null;
            MappedLogicalDisk MapController = null;

            // Each controller has its own try block. An exception from one constructor or query
            // leaves only that list null and lets the remaining queries run.
            try
            {
                osController = new EasyWMI.Controllers.root.CIMV2.OperatingSystem(TargetComputer);
                os = osController.SelectAll();
            }
            catch (Exception e)
            {
                Console.WriteLine("Error retrieving information.");
                Console.WriteLine("Message: " + e.Message);
            }
            try
            {
                ComputerController = new ComputerSystem(TargetComputer);
                comp = ComputerController.SelectAll();
            }
            catch (Exception e)
            {
                Console.WriteLine("Error retrieving information.");
                Console.WriteLine("Message: " + e.Message);
            }
            try
            {
                biosController = new BIOS(TargetComputer);
                bios = biosController.SelectAll();
            }
            catch (Exception e)
            {
                Console.WriteLine("Error retrieving information.");
                Console.WriteLine("Message: " + e.Message);
            }
            try
            {
                diskController = new DiskDrive(TargetComputer);
                drives = diskController.SelectAll();
            }
            catch (Exception e)
            {
                Console.WriteLine("Error retrieving information.");
                Console.WriteLine("Message: " + e.Message);
            }
            try
            {
                ldiskController = new LogicalDisk(TargetComputer);
                ldisk = ldiskController.SelectAll();
            }
            catch (Exception e)
            {
                Console.WriteLine("Error retrieving information.");
                Console.WriteLine("Message: " + e.Message);
            }
            try
            {
                cpuController = new Processor(TargetComputer);
                cpus = cpuController.SelectAll();
            }
            catch (Exception e)
            {
                Console.WriteLine("Error retrieving information.");
                Console.WriteLine("Message: " + e.Message);
            }
            try
            {
                MapController = new MappedLogicalDisk(TargetComputer);
                mapdisks = MapController.SelectAll();
            }
            catch (Exception e)
            {
                Console.WriteLine("Error retrieving information.");
                Console.WriteLine("Message: " + e.Message);
            }

            // Two blank lines separate any query error messages from the start of the report.
            Console.WriteLine();
            Console.WriteLine();
            DisplayComputerDetails(comp);
            Console.WriteLine();
            DisplayOSDetails(os);
            Console.WriteLine();
            DisplayBIOSDetails(bios);
            Console.WriteLine();
            DisplayLogicalDisks(ldisk);
            Console.WriteLine();
            DisplayMappedDisks(mapdisks);
            Console.WriteLine();
            DisplayPhysicalDisks(drives);
            Console.WriteLine();
            DisplayProcessorDetails(cpus);
            Console.WriteLine();

            // Blocks until Enter is pressed, so the report stays on screen before the process
            // exits.
            Console.ReadLine();
        }

        /// <summary>
        /// Only the first Win32_ComputerSystem entry is shown. A null or empty list is reported by
        /// the catch, and the section is then skipped.
        /// </summary>
        private static void DisplayComputerDetails(IList<Win32_ComputerSystem> CS)
        {
            Win32_ComputerSystem system = null;
            try
            {
                system = CS[0];
            }
            catch (Exception e)
            {
                Console.WriteLine("Error retrieving information.");
                Console.WriteLine("Message: " + e.Message);
                return;
            }
            // The header is printed only after the first entry has been read. A missing list
            // therefore produces just the error lines and no empty Computer Info section.
            SetupSection("Computer Info");
            Console.WriteLine("Computer Name:\t\t" + system.Name);
            Console.WriteLine("Logged In User:\t\t" + system.UserName);
            Console.WriteLine("Manufacturer:\t\t" + system.Manufacturer);
            Console.WriteLine("Model:\t\t\t" + system.Model);
            // ConvertToMB divides the byte count by 1024 twice, so 8,589,934,592 prints as 8192
            // MB.
            Console.WriteLine("RAM:\t\t\t" + ConvertToMB(system.TotalPhysicalMemory));
            Console.WriteLine();
        }

        /// <summary>
        /// Shows only the first Win32_OperatingSystem entry. A null or empty list is caught and
        /// reported, and then the whole section, header included, is left out.
        /// </summary>
        private static void DisplayOSDetails(IList<Win32_OperatingSystem> OS)
        {
            Win32_OperatingSystem os = null;
            try
            {
                os = OS[0];
            }
            catch (Exception e)
            {
                // Setting os to null in the catch lets the single null check below handle both a
                // failed lookup and a first entry that is itself null.
                os = null;
                Console.WriteLine("Error retrieving OS information.");
                Console.WriteLine("Message: " + e.Message);
            }
            if (os == null)
                return;
            SetupSection("Operating System");
            Console.WriteLine("Name:\t\t\t" + os.Caption);
            Console.WriteLine("Version:\t\t" + os.Version);
            Console.WriteLine();
        }

        /// <summary>
        /// Prints one block per BIOS entry. The header is written before the try, so a null list
        /// still shows the BIOS title followed by the error message. An exception on any entry,
        /// such as a null Caption reaching Trim, ends the loop and skips the entries after it.
        /// </summary>
        private static void DisplayBIOSDetails(IList<Win32_BIOS> BIOSDetails)
        {
            SetupSection("BIOS");
            try
            {
                foreach (Win32_BIOS BIOS in BIOSDetails)
                {
                    Console.WriteLine(BIOS.Caption.Trim());
                    Console.WriteLine("    Serial:\t\t" + BIOS.SerialNumber + " (Dell Service Tag on Dell Systems)");
                    Console.WriteLine("    Version:\t\t" + BIOS.Version);
                    Console.WriteLine("    Build:\t\t" + BIOS.BuildNumber);
                    Console.WriteLine();
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("Error retrieving information.");
                Console.WriteLine("Message: " + e.Message);
            }
        }

        /// <summary>
        /// Prints one block per physical drive in list order. DeviceID is trimmed, so a null
        /// DeviceID throws, and the catch stops the listing at that drive with the error message.
        /// </summary>
        private static void DisplayPhysicalDisks(IList<Win32_DiskDrive> Drives)
        {
            SetupSection("Physical Disks");
            try
            {
                foreach (Win32_DiskDrive drive in Drives)
                {
                    Console.WriteLine("Drive: " + drive.DeviceID.Trim());
                    Console.WriteLine("    Manufacturer:\t" + drive.Manufacturer);
                    // Size goes through ConvertToMB, so a drive of 500,107,862,016 bytes prints as
                    // 476940 MB.
                    Console.WriteLine("    Size:\t\t" + ConvertToMB(drive.Size));
                    Console.WriteLine("    Caption:\t\t" + drive.Caption);
                    Console.WriteLine("    Serial:\t\t" + drive.SerialNumber);
                    Console.WriteLine();
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("Error retrieving information.");
                Console.WriteLine("Message: " + e.Message);
            }
        }

        /// <summary>
        /// Each logical disk shows its size, its free space and the free share as a percentage of
        /// size. For a volume of 107,374,182,400 bytes with 26,843,545,600 free, the line reads
        /// 25600 MB (25%). A null list prints the header and then the error.
        /// </summary>
        private static void DisplayLogicalDisks(IList<Win32_LogicalDisk> Drives)
        {
            SetupSection("Logical Disks");
            try
            {
                foreach (Win32_LogicalDisk drive in Drives)
                {
                    Console.WriteLine("Drive " + drive.DeviceID);
                    Console.WriteLine("    Volume:\t\t" + drive.VolumeName);
                    Console.WriteLine("    Size:\t\t" + ConvertToMB(drive.Size));
                    // ConvertPercent receives FreeSpace first and Size second, so the percentage
                    // is free space over total size.
                    Console.WriteLine("    Free Space:\t\t" + ConvertToMB(drive.FreeSpace) + " (" + ConvertPercent(drive.FreeSpace, drive.Size) + ")");
                    Console.WriteLine("    File System:\t" + drive.FileSystem);
                    Console.WriteLine("    Caption:\t\t" + drive.Caption);
                    Console.WriteLine("    Serial:\t\t" + drive.VolumeSerialNumber);

                    Console.WriteLine();
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("Error retrieving information.");
                Console.WriteLine("Message: " + e.Message);
            }
            // This blank line is written even after the catch has run, so the next section stays
            // visually separated.
            Console.WriteLine();
        }

        /// <summary>
        /// Same layout and failure handling as DisplayLogicalDisks, fed with
        /// Win32_MappedLogicalDisk entries. Keep the two methods in step when changing the output
        /// format.
        /// </summary>
        private static void DisplayMappedDisks(IList<Win32_MappedLogicalDisk> Drives)
        {
            SetupSection("Mapped Logical Disks");
            try
            {
                foreach (Win32_MappedLogicalDisk drive in Drives)
                {
                    Console.WriteLine("Drive " + drive.DeviceID);
                    Console.WriteLine("    Volume:\t\t" + drive.VolumeName);
                    Console.WriteLine("    Size:\t\t" + ConvertToMB(drive.Size));
                    Console.WriteLine("    Free Space:\t\t" + ConvertToMB(drive.FreeSpace) + " (" + ConvertPercent(drive.FreeSpace, drive.Size) + ")");
                    Console.WriteLine("    File System:\t" + drive.FileSystem);
                    Console.WriteLine("    Caption:\t\t" + drive.Caption);
                    Console.WriteLine("    Serial:\t\t" + drive.VolumeSerialNumber);

                    Console.WriteLine();
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("Error retrieving information.");
                Console.WriteLine("Message: " + e.Message);
            }
            Console.WriteLine();
        }

        /// <summary>
        /// Prints one block per processor in list order. A null Name makes Trim throw, and the
        /// catch then prints the error and skips that processor and the ones after it.
        /// </summary>
        private static void DisplayProcessorDetails(IList<Win32_Processor> Processors)
        {
            SetupSection("Processors");
            try
            {
                foreach (Win32_Processor cpu in Processors)
                {
                    Console.WriteLine(cpu.Name.Trim());
                    Console.WriteLine("    Clock:\t\t" + cpu.CurrentClockSpeed.ToString());
                    Console.WriteLine("    Caption:\t\t" + cpu.Caption);
                    // Family is passed to GetCPUFamily, which maps Win32_Processor family codes to
                    // family names.
                    Console.WriteLine("    Family:\t\t" + GetCPUFamily(cpu.Family));
                    Console.WriteLine("    Manufacturer:\t" + cpu.Manufacturer);
                    Console.WriteLine("    Num Cores:\t\t" + cpu.NumberOfCores.ToString());
                    Console.WriteLine("    Status:\t\t" + cpu.Status);
                    Console.WriteLine();
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("Error retrieving information.");
                Console.WriteLine("Message: " + e.Message);
            }
            Console.WriteLine();
        }

        /// <summary>
        /// Writes the title and then the Divider rule beneath it. Every Display method calls this
        /// before its entries.
        /// </summary>
        static void SetupSection(string SectionName)
        {
            Console.WriteLine(SectionName);
            Console.WriteLine(Divider);
        }

        /// <summary>
        /// Returns Num1 as a percentage of Num2, rounded to two decimals and followed by a percent
        /// sign. Both values are converted to double first so the division keeps its fraction: 1 of
        /// 3 gives 33.33%.
        /// </summary>
        static string ConvertPercent(ulong Num1, ulong Num2)
        {
            string result;
            double temp1 = Convert.ToDouble(Num1);
            double temp2 = Convert.ToDouble(Num2);
            try
            {
                result = Convert.ToString(Math.Round(((temp1 / temp2) * 100), 2)) + "%";
            }
            catch (Exception)
            {
                result = "NAN";
            }

            return result;
        }

        /// <summary>
        /// Maps a Win32_Processor Family code to a label through a fixed switch. Code 1 returns
        /// Other, while any code without a case, such as 2 or 50, falls to default and returns
        /// Unknown. New codes go in as extra cases above default.
        /// </summary>
        static string GetCPUFamily(UInt16 CPU)
        {
            string Retval;
            switch (CPU)
            {
                case 1:
                    Retval = "Other";
                    break;
                case 3:
                    Retval = "8086";
                    break;
                case 4:
                    Retval = "80286";
                    break;
                case 5:
                    Retval = "Intel386 Processor";
                    break;
                case 6:
                    Retval = "Intel486 Processor";
                    break;
                case 7:
                    Retval = "8087";
                    break;
                case 8:
                    Retval = "80287";
                    break;
                case 9:
                    Retval = "80387";
                    break;
                case 10:
                    Retval = "80487";
                    break;
                case 11:
                    Retval = "Pentium Brand";
                    break;
                case 12:
                    Retval = "Pentium Pro";
                    break;
                case 13:
                    Retval = "Pentium II";
                    break;
                case 14:
                    Retval = "Pentium Process with MMX Technology";
                    break;
                case 15:
                    Retval = "Celeron";
                    break;
                case 16:
                    Retval = "Pentium II Xeon";
                    break;
                case 17:
                    Retval = "Pentium III";
                    break;
                case 18:
                    Retval = "M1 Family";
                    break;
                case 19:
                    Retval = "M2 Family";
                    break;
                case 24:
                    Retval = "AMD Duron Processor Family";
                    break;
                case 25:
                    Retval = "K5 Family";
                    break;
                case 26:
                    Retval = "K6 Family";
                    break;
                case 27:
                    Retval = "K6-2";
                    break;
                case 28:
                    Retval = "K6-3";
                    break;
                case 29:
                    Retval = "AMD Athlon Processor Family";
                    break;
                case 30:
                    Retval = "AMD2900 Family";
                    break;
                case 130:
                    Retval = "Itanium Processor";
                    break;
                case 131:
                    Retval = "AMD Athlon 64 Processor Family";
                    break;
                case 132:
                    Retval = "AMD Opteron Processor Family";
                    break;
                case 176:
                    Retval = "Pentium III Xeon Processor";
                    break;
                case 177:
                    Retval = "Pentium III Process with Intel SpeedStep Technology";
                    break;
                case 178:
                    Retval = "Pentium 4";
                    break;
                case 179:
                    Retval = "Intel Xeon";
                    break;
                case 180:
                    Retval = "AS400 Family";
                    break;
                case 181:
                    Retval = "Intel Xeon Processor MP";
                    break;
                case 182:
                    Retval = "AMD Athlon XP Family";
                    break;
                case 183:
                    Retval = "AMD Athlong MP Family";
                    break;
                case 184:
                    Retval = "Intel Itanium 2";
                    break;
                case 185:
                    Retval = "Intel Pentium M Processor";
                    break;
                default:
                    Retval = "Unknown";
                    break;
            }
            return Retval;
        }

        /// <summary>
        /// Divides by 1024 twice using integer division, so the result is truncated: 1,572,864
        /// bytes gives 1 MB, and anything under 1,048,576 gives 0 MB. Size is a ulong passed by
        /// value, so reassigning it leaves the caller's value unchanged.
        /// </summary>
        private static string ConvertToMB(ulong Size)
        {
            Size = ((Size / 1024) / 1024);
            string result = Size.ToString() + " MB";
            return result;
        }
    }
}
