// Models of the classes the demo prints, with the properties it reads.
// SelectAll() copies each WMI property into the model property of the same name and type,
// and sets MyPath once one is copied. Types follow WMI: uint16 ushort, uint32 uint, uint64 ulong;
// datetime values and object-path references are strings.
namespace EasyWMI.Models.root.CIMV2
{
    public class Win32_BIOS
    {
        public string MyPath { get; set; }
        public string Caption { get; set; }
        public string SerialNumber { get; set; }
        public string Version { get; set; }
        public string BuildNumber { get; set; }
    }

    public class Win32_ComputerSystem
    {
        public string MyPath { get; set; }
        public string Name { get; set; }
        public string UserName { get; set; }
        public string Manufacturer { get; set; }
        public string Model { get; set; }
        public ulong TotalPhysicalMemory { get; set; }
    }

    public class Win32_DiskDrive
    {
        public string MyPath { get; set; }
        public string DeviceID { get; set; }
        public string Manufacturer { get; set; }
        public ulong Size { get; set; }
        public string Caption { get; set; }
        public string SerialNumber { get; set; }
    }

    public class Win32_LogicalDisk
    {
        public string MyPath { get; set; }
        public string DeviceID { get; set; }
        public string VolumeName { get; set; }
        public ulong Size { get; set; }
        public ulong FreeSpace { get; set; }
        public string FileSystem { get; set; }
        public string Caption { get; set; }
        public string VolumeSerialNumber { get; set; }
    }

    public class Win32_MappedLogicalDisk
    {
        public string MyPath { get; set; }
        public string DeviceID { get; set; }
        public string VolumeName { get; set; }
        public ulong Size { get; set; }
        public ulong FreeSpace { get; set; }
        public string FileSystem { get; set; }
        public string Caption { get; set; }
        public string VolumeSerialNumber { get; set; }
    }

    public class Win32_OperatingSystem
    {
        public string MyPath { get; set; }
        public string Caption { get; set; }
        public string Version { get; set; }
    }

    public class Win32_Processor
    {
        public string MyPath { get; set; }
        public string Name { get; set; }
        public uint CurrentClockSpeed { get; set; }
        public string Caption { get; set; }
        public ushort Family { get; set; }
        public string Manufacturer { get; set; }
        public uint NumberOfCores { get; set; }
        public string Status { get; set; }
    }
}
