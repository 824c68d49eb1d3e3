// Models of the other classes: each with the key or name that tells its instances apart;
// associations with their two references.
// SelectAll() copies each WMI property into the model property of the same name and type,
// and sets MyPath once one is copied. Types follow WMI: uint16 ushort, uint32 uint, uint64 ulong;
// datetime values and object-path references are strings.
namespace EasyWMI.Models.root.CIMV2
{
    /// <summary>
    /// DeviceID is the only modelled property besides MyPath. If DeviceID comes back null nothing
    /// is copied, so MyPath stays null too, yet the empty model is still added to the list.
    /// </summary>
    public class Win32_CacheMemory
    {
        public string MyPath { get; set; }
        public string DeviceID { get; set; }
    }

    /// <summary>
    /// Element and Setting hold object-path text naming the two linked instances, not the instances
    /// themselves. A caller reaches those instances with a further query or a ManagementObject
    /// built from the path.
    /// </summary>
    public class Win32_ClassicCOMClassSettings
    {
        public string MyPath { get; set; }
        public string Element { get; set; }
        public string Setting { get; set; }
    }

    public class Win32_DeviceSettings
    {
        public string MyPath { get; set; }
        public string Element { get; set; }
        public string Setting { get; set; }
    }

    public class Win32_IRQResource
    {
        public string MyPath { get; set; }
        /// <summary>
        /// A uint32 lands here as uint. The default 0 is left when the value is null or fails to
        /// copy, so 0 cannot be told apart from a missing number.
        /// </summary>
        public uint IRQNumber { get; set; }
    }

    /// <summary>
    /// This association uses Category and Component instead of Element and Setting, so code that
    /// handles associations cannot rely on one fixed pair of names.
    /// </summary>
    public class Win32_ImplementedCategory
    {
        public string MyPath { get; set; }
        public string Category { get; set; }
        public string Component { get; set; }
    }

    public class Win32_Keyboard
    {
        public string MyPath { get; set; }
        public string DeviceID { get; set; }
    }

    /// <summary>
    /// Antecedent and Dependent is the most common pair in this file. Other classes use
    /// Element/Setting, GroupComponent/PartComponent or a pair of their own, so generic code must
    /// look the names up per class.
    /// </summary>
    public class Win32_LoadOrderGroupServiceDependencies
    {
        public string MyPath { get; set; }
        public string Antecedent { get; set; }
        public string Dependent { get; set; }
    }

    public class Win32_LoggedOnUser
    {
        public string MyPath { get; set; }
        public string Antecedent { get; set; }
        public string Dependent { get; set; }
    }

    /// <summary>
    /// Both ends are kept as paths, so to read a disk or partition property a caller must resolve
    /// the matching path.
    /// </summary>
    public class Win32_LogicalDiskToPartition
    {
        public string MyPath { get; set; }
        public string Antecedent { get; set; }
        public string Dependent { get; set; }
    }

    public class Win32_LogicalShareSecuritySetting
    {
        public string MyPath { get; set; }
        public string Name { get; set; }
    }

    public class Win32_MemoryArrayLocation
    {
        public string MyPath { get; set; }
        public string Antecedent { get; set; }
        public string Dependent { get; set; }
    }

    /// <summary>
    /// GroupComponent is the containing end and PartComponent the contained one, both as path text.
    /// </summary>
    public class Win32_MemoryDeviceArray
    {
        public string MyPath { get; set; }
        public string GroupComponent { get; set; }
        public string PartComponent { get; set; }
    }

    public class Win32_MotherboardDevice
    {
        public string MyPath { get; set; }
        public string DeviceID { get; set; }
    }

    /// <summary>
    /// Despite names that read like plain values, Directory and Volume are object paths, not a
    /// folder name or a drive letter.
    /// </summary>
    public class Win32_MountPoint
    {
        public string MyPath { get; set; }
        public string Directory { get; set; }
        public string Volume { get; set; }
    }

    public class Win32_NTEventlogFile
    {
        public string MyPath { get; set; }
        public string Name { get; set; }
    }

    /// <summary>
    /// Both key properties are modelled, so an event is identified by Logfile and RecordNumber
    /// together. A RecordNumber that failed to copy reads as 0.
    /// </summary>
    public class Win32_NTLogEvent
    {
        public string MyPath { get; set; }
        public string Logfile { get; set; }
        public uint RecordNumber { get; set; }
    }

    public class Win32_NamedJobObject
    {
        public string MyPath { get; set; }
        public string CollectionID { get; set; }
    }

    /// <summary>
    /// The two ends here are named Collection and Stats, another pair that generic association code
    /// must handle.
    /// </summary>
    public class Win32_NamedJobObjectStatistics
    {
        public string MyPath { get; set; }
        public string Collection { get; set; }
        public string Stats { get; set; }
    }

    public class Win32_NetworkClient
    {
        public string MyPath { get; set; }
        public string Name { get; set; }
    }

    public class Win32_NetworkConnection
    {
        public string MyPath { get; set; }
        public string Name { get; set; }
    }

    public class Win32_NetworkLoginProfile
    {
        public string MyPath { get; set; }
        public string Name { get; set; }
    }

    public class Win32_OnBoardDevice
    {
        public string MyPath { get; set; }
        public string Tag { get; set; }
    }

    public class Win32_OperatingSystemAutochkSetting
    {
        public string MyPath { get; set; }
        public string Element { get; set; }
        public string Setting { get; set; }
    }

    public class Win32_PNPAllocatedResource
    {
        public string MyPath { get; set; }
        public string Antecedent { get; set; }
        public string Dependent { get; set; }
    }

    public class Win32_POTSModemToSerialPort
    {
        public string MyPath { get; set; }
        public string Antecedent { get; set; }
        public string Dependent { get; set; }
    }

    public class Win32_PhysicalMedia
    {
        public string MyPath { get; set; }
        public string Tag { get; set; }
    }

    public class Win32_PhysicalMemoryArray
    {
        public string MyPath { get; set; }
        public string Tag { get; set; }
    }

    /// <summary>
    /// DeviceName is the only modelled property. If it is null, nothing is copied and MyPath stays
    /// null, so such drivers come back as empty models that cannot be told apart.
    /// </summary>
    public class Win32_PnPSignedDriver
    {
        public string MyPath { get; set; }
        public string DeviceName { get; set; }
    }

    public class Win32_PortConnector
    {
        public string MyPath { get; set; }
        public string Tag { get; set; }
    }

    public class Win32_PortResource
    {
        public string MyPath { get; set; }
        public string Name { get; set; }
    }

    public class Win32_PortableBattery
    {
        public string MyPath { get; set; }
        public string DeviceID { get; set; }
    }

    public class Win32_Printer
    {
        public string MyPath { get; set; }
        public string DeviceID { get; set; }
    }

    public class Win32_PrinterDriver
    {
        public string MyPath { get; set; }
        public string Name { get; set; }
    }

    public class Win32_PrinterDriverDll
    {
        public string MyPath { get; set; }
        public string Antecedent { get; set; }
        public string Dependent { get; set; }
    }

    /// <summary>
    /// With two properties, MyPath is set if either Handle or Name is copied. Handle is kept as the
    /// string WMI gives, so it must be parsed before it is used as a number.
    /// </summary>
    public class Win32_Process
    {
        public string MyPath { get; set; }
        public string Handle { get; set; }
        public string Name { get; set; }
    }

    public class Win32_ProductSoftwareFeatures
    {
        public string MyPath { get; set; }
        public string Product { get; set; }
        public string Component { get; set; }
    }

    public class Win32_ProgramGroupContents
    {
        public string MyPath { get; set; }
        public string GroupComponent { get; set; }
        public string PartComponent { get; set; }
    }

    public class Win32_ProgramGroupOrItem
    {
        public string MyPath { get; set; }
        public string Name { get; set; }
    }

    public class Win32_ProtocolBinding
    {
        public string MyPath { get; set; }
        public string Antecedent { get; set; }
        public string Dependent { get; set; }
    }

    public class Win32_QuotaSetting
    {
        public string MyPath { get; set; }
        public string VolumePath { get; set; }
    }

    public class Win32_Registry
    {
        public string MyPath { get; set; }
        public string Name { get; set; }
    }

    public class Win32_SCSIController
    {
        public string MyPath { get; set; }
        public string DeviceID { get; set; }
    }

    public class Win32_SMBIOSMemory
    {
        public string MyPath { get; set; }
        public string DeviceID { get; set; }
    }

    public class Win32_SecuritySetting
    {
        public string MyPath { get; set; }
        public string Caption { get; set; }
    }

    /// <summary>
    /// AccessMask arrives as a uint32 and keeps its bits, so a caller tests flags with a bitwise
    /// AND. For example, mask &amp; 1 checks the lowest bit.
    /// </summary>
    public class Win32_SecuritySettingAccess
    {
        public string MyPath { get; set; }
        public uint AccessMask { get; set; }
    }

    public class Win32_SerialPort
    {
        public string MyPath { get; set; }
        public string DeviceID { get; set; }
    }

    public class Win32_Service
    {
        public string MyPath { get; set; }
        public string Name { get; set; }
    }

    public class Win32_Session
    {
        public string MyPath { get; set; }
        /// <summary>
        /// A WMI datetime kept as text; ManagementDateTimeConverter.ToDateTime turns it into a
        /// DateTime.
        /// </summary>
        public string StartTime { get; set; }
    }

    public class Win32_SessionResource
    {
        public string MyPath { get; set; }
        public string Antecedent { get; set; }
        public string Dependent { get; set; }
    }

    public class Win32_ShadowDiffVolumeSupport
    {
        public string MyPath { get; set; }
        public string Antecedent { get; set; }
        public string Dependent { get; set; }
    }

    public class Win32_Share
    {
        public string MyPath { get; set; }
        public string Name { get; set; }
    }

    /// <summary>
    /// Share and SharedElement are the two ends, kept as path text like the other associations.
    /// </summary>
    public class Win32_ShareToDirectory
    {
        public string MyPath { get; set; }
        public string Share { get; set; }
        public string SharedElement { get; set; }
    }

    public class Win32_StartupCommand
    {
        public string MyPath { get; set; }
        /// <summary>
        /// Command is not a key and can repeat across entries. When it is copied, MyPath is what
        /// tells two entries with equal commands apart.
        /// </summary>
        public string Command { get; set; }
    }

    public class Win32_SubDirectory
    {
        public string MyPath { get; set; }
        public string GroupComponent { get; set; }
        public string PartComponent { get; set; }
    }

    public class Win32_SystemAccount
    {
        public string MyPath { get; set; }
        public string Name { get; set; }
    }

    public class Win32_SystemDesktop
    {
        public string MyPath { get; set; }
        public string Element { get; set; }
        public string Setting { get; set; }
    }

    public class Win32_SystemDevices
    {
        public string MyPath { get; set; }
        public string GroupComponent { get; set; }
        public string PartComponent { get; set; }
    }

    public class Win32_SystemDriver
    {
        public string MyPath { get; set; }
        public string Name { get; set; }
    }

    public class Win32_SystemLoadOrderGroups
    {
        public string MyPath { get; set; }
        public string GroupComponent { get; set; }
        public string PartComponent { get; set; }
    }

    public class Win32_SystemMemoryResource
    {
        public string MyPath { get; set; }
        public string Name { get; set; }
    }

    public class Win32_SystemPartitions
    {
        public string MyPath { get; set; }
        public string GroupComponent { get; set; }
        public string PartComponent { get; set; }
    }

    public class Win32_SystemProgramGroups
    {
        public string MyPath { get; set; }
        public string Element { get; set; }
        public string Setting { get; set; }
    }

    public class Win32_SystemSetting
    {
        public string MyPath { get; set; }
        public string Element { get; set; }
        public string Setting { get; set; }
    }

    public class Win32_USBControllerDevice
    {
        public string MyPath { get; set; }
        public string Antecedent { get; set; }
        public string Dependent { get; set; }
    }

    public class Win32_UTCTime
    {
        public string MyPath { get; set; }
        /// <summary>
        /// Only Year is modelled, so the other clock fields are not read. A Year of 0 means the
        /// value was not copied.
        /// </summary>
        public uint Year { get; set; }
    }

    public class Win32_Volume
    {
        public string MyPath { get; set; }
        /// <summary>
        /// DeviceID is kept as WMI reports it, and nothing here parses or shortens it.
        /// </summary>
        public string DeviceID { get; set; }
    }

    public class Win32_VolumeQuota
    {
        public string MyPath { get; set; }
        public string Element { get; set; }
        public string Setting { get; set; }
    }

    /// <summary>
    /// This is the last of the Element/Setting associations in this file, and it has the same shape
    /// as the others.
    /// </summary>
    public class Win32_WMIElementSetting
    {
        public string MyPath { get; set; }
        public string Element { get; set; }
        public string Setting { get; set; }
    }
}
