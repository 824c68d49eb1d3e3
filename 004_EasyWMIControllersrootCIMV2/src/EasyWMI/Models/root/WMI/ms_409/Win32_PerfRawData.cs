// Model of Win32_PerfRawData in root\WMI\ms_409; see Models/root/CIMV2/PerfData.cs.
namespace EasyWMI.Models.root.WMI.ms_409
{
    public class Win32_PerfRawData
    {
        public string MyPath { get; set; }
        public string Name { get; set; }
        public ulong Timestamp_Sys100NS { get; set; }
    }
}
