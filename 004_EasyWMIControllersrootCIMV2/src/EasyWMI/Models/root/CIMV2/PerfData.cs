// Models of the performance counter classes: the instance Name (null on a class with one
// instance) and Timestamp_Sys100NS, which every instance carries.
// SelectAll() copies each WMI property into the model property of the same name and type,
// and sets MyPath once one is copied. Types follow WMI: uint16 ushort, uint32 uint, uint64 ulong;
// datetime values and object-path references are strings.
namespace EasyWMI.Models.root.CIMV2
{
    /// <summary>
    /// This class has the same shape as Win32_PerfRawData_Counters_IPsecAuthIPv4 below, so code
    /// that reads Name and Timestamp_Sys100NS handles either one. Neither model holds any counter
    /// values.
    /// </summary>
    public class Win32_PerfFormattedData_Counters_IPsecAuthIPv4
    {
        /// <summary>
        /// MyPath is set only after some property of the instance has been copied. For a
        /// one-instance class with a null Name, MyPath depends on Timestamp_Sys100NS being copied.
        /// </summary>
        public string MyPath { get; set; }
        /// <summary>
        /// Name stays null both when WMI reports a null Name and when the copy fails, so a null
        /// alone does not tell the two cases apart.
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Declared ulong to match a WMI uint64. SetValue needs the boxed value's type to match, so
        /// declaring long or uint here would make each copy throw, be logged, and leave 0.
        /// </summary>
        public ulong Timestamp_Sys100NS { get; set; }
    }

    public class Win32_PerfFormattedData_Counters_WFPv6
    {
        public string MyPath { get; set; }
        public string Name { get; set; }
        public ulong Timestamp_Sys100NS { get; set; }
    }

    public class Win32_PerfFormattedData_Lsa_SecurityPerProcessStatistics
    {
        public string MyPath { get; set; }
        public string Name { get; set; }
        public ulong Timestamp_Sys100NS { get; set; }
    }

    /// <summary>
    /// To read a counter, add a property with its WMI name, in exact case and with a matching type.
    /// The copy looks properties up with Type.GetProperty, which matches names case-sensitively.
    /// </summary>
    public class Win32_PerfFormattedData_MSDTC_DistributedTransactionCoordinator
    {
        public string MyPath { get; set; }
        public string Name { get; set; }
        public ulong Timestamp_Sys100NS { get; set; }
    }

    public class Win32_PerfFormattedData_NETFramework_NETCLRInterop
    {
        public string MyPath { get; set; }
        public string Name { get; set; }
        public ulong Timestamp_Sys100NS { get; set; }
    }

    public class Win32_PerfFormattedData_NETFramework_NETCLRJit
    {
        public string MyPath { get; set; }
        public string Name { get; set; }
        public ulong Timestamp_Sys100NS { get; set; }
    }

    public class Win32_PerfFormattedData_NETFramework_NETCLRLocksAndThreads
    {
        public string MyPath { get; set; }
        public string Name { get; set; }
        public ulong Timestamp_Sys100NS { get; set; }
    }

    public class Win32_PerfFormattedData_NETFramework_NETCLRMemory
    {
        public string MyPath { get; set; }
        public string Name { get; set; }
        public ulong Timestamp_Sys100NS { get; set; }
    }

    public class Win32_PerfFormattedData_NETFramework_NETCLRRemoting
    {
        public string MyPath { get; set; }
        public string Name { get; set; }
        public ulong Timestamp_Sys100NS { get; set; }
    }

    public class Win32_PerfFormattedData_PSched_PacerPipe
    {
        public string MyPath { get; set; }
        public string Name { get; set; }
        public ulong Timestamp_Sys100NS { get; set; }
    }

    /// <summary>
    /// This shares only MyPath with the Win32_LogicalDisk model, and that path differs per class.
    /// Matching a counter instance to a disk is left to the caller.
    /// </summary>
    public class Win32_PerfFormattedData_PerfDisk_LogicalDisk
    {
        public string MyPath { get; set; }
        public string Name { get; set; }
        public ulong Timestamp_Sys100NS { get; set; }
    }

    public class Win32_PerfFormattedData_PerfNet_Redirector
    {
        public string MyPath { get; set; }
        public string Name { get; set; }
        public ulong Timestamp_Sys100NS { get; set; }
    }

    public class Win32_PerfFormattedData_PerfNet_ServerWorkQueues
    {
        public string MyPath { get; set; }
        public string Name { get; set; }
        public ulong Timestamp_Sys100NS { get; set; }
    }

    public class Win32_PerfFormattedData_PerfOS_Objects
    {
        public string MyPath { get; set; }
        public string Name { get; set; }
        public ulong Timestamp_Sys100NS { get; set; }
    }

    public class Win32_PerfFormattedData_PerfOS_System
    {
        public string MyPath { get; set; }
        public string Name { get; set; }
        public ulong Timestamp_Sys100NS { get; set; }
    }

    public class Win32_PerfFormattedData_PerfProc_FullImage_Costly
    {
        public string MyPath { get; set; }
        public string Name { get; set; }
        public ulong Timestamp_Sys100NS { get; set; }
    }

    public class Win32_PerfFormattedData_PerfProc_JobObject
    {
        public string MyPath { get; set; }
        public string Name { get; set; }
        public ulong Timestamp_Sys100NS { get; set; }
    }

    public class Win32_PerfFormattedData_PerfProc_JobObjectDetails
    {
        public string MyPath { get; set; }
        public string Name { get; set; }
        public ulong Timestamp_Sys100NS { get; set; }
    }

    /// <summary>
    /// Unlike the Win32_Process model, this one carries no Handle. Apart from MyPath, instances
    /// with the same Name cannot be told apart by any modelled field.
    /// </summary>
    public class Win32_PerfFormattedData_PerfProc_Process
    {
        public string MyPath { get; set; }
        public string Name { get; set; }
        public ulong Timestamp_Sys100NS { get; set; }
    }

    public class Win32_PerfFormattedData_PerfProc_ProcessAddressSpace_Costly
    {
        public string MyPath { get; set; }
        public string Name { get; set; }
        public ulong Timestamp_Sys100NS { get; set; }
    }

    /// <summary>
    /// Each instance becomes its own model, so a snapshot of many threads yields that many entries,
    /// and nothing here merges or filters them.
    /// </summary>
    public class Win32_PerfFormattedData_PerfProc_Thread
    {
        public string MyPath { get; set; }
        public string Name { get; set; }
        public ulong Timestamp_Sys100NS { get; set; }
    }

    public class Win32_PerfFormattedData_SMSvcHost3000_SMSvcHost3000
    {
        public string MyPath { get; set; }
        public string Name { get; set; }
        public ulong Timestamp_Sys100NS { get; set; }
    }

    public class Win32_PerfFormattedData_Spooler_PrintQueue
    {
        public string MyPath { get; set; }
        public string Name { get; set; }
        public ulong Timestamp_Sys100NS { get; set; }
    }

    public class Win32_PerfFormattedData_Tcpip_ICMPv6
    {
        public string MyPath { get; set; }
        public string Name { get; set; }
        public ulong Timestamp_Sys100NS { get; set; }
    }

    public class Win32_PerfFormattedData_Tcpip_IPv4
    {
        public string MyPath { get; set; }
        public string Name { get; set; }
        public ulong Timestamp_Sys100NS { get; set; }
    }

    public class Win32_PerfFormattedData_Tcpip_NBTConnection
    {
        public string MyPath { get; set; }
        public string Name { get; set; }
        public ulong Timestamp_Sys100NS { get; set; }
    }

    public class Win32_PerfFormattedData_Tcpip_NetworkInterface
    {
        public string MyPath { get; set; }
        public string Name { get; set; }
        public ulong Timestamp_Sys100NS { get; set; }
    }

    public class Win32_PerfFormattedData_Tcpip_TCPv4
    {
        public string MyPath { get; set; }
        public string Name { get; set; }
        public ulong Timestamp_Sys100NS { get; set; }
    }

    public class Win32_PerfFormattedData_Tcpip_UDPv4
    {
        public string MyPath { get; set; }
        public string Name { get; set; }
        public ulong Timestamp_Sys100NS { get; set; }
    }

    public class Win32_PerfFormattedData_TermService_TerminalServices
    {
        public string MyPath { get; set; }
        public string Name { get; set; }
        public ulong Timestamp_Sys100NS { get; set; }
    }

    public class Win32_PerfFormattedData_UGatherer_SearchGathererProjects
    {
        public string MyPath { get; set; }
        public string Name { get; set; }
        public ulong Timestamp_Sys100NS { get; set; }
    }

    public class Win32_PerfFormattedData_usbhub_USB
    {
        public string MyPath { get; set; }
        public string Name { get; set; }
        public ulong Timestamp_Sys100NS { get; set; }
    }

    /// <summary>
    /// This class has the same two properties as the named counter classes but no shared base type.
    /// A single routine over Name and Timestamp_Sys100NS therefore needs reflection, or a common
    /// interface added to these models.
    /// </summary>
    public class Win32_PerfRawData
    {
        public string MyPath { get; set; }
        public string Name { get; set; }
        public ulong Timestamp_Sys100NS { get; set; }
    }

    public class Win32_PerfRawData_BITS_BITSNetUtilization
    {
        public string MyPath { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// A timestamp that was not copied reads as 0, which cannot be told apart from a copied 0.
        /// </summary>
        public ulong Timestamp_Sys100NS { get; set; }
    }

    public class Win32_PerfRawData_Counters_IPsecAuthIPv4
    {
        public string MyPath { get; set; }
        public string Name { get; set; }
        public ulong Timestamp_Sys100NS { get; set; }
    }

    public class Win32_PerfRawData_Counters_IPsecIKEv4
    {
        public string MyPath { get; set; }
        public string Name { get; set; }
        public ulong Timestamp_Sys100NS { get; set; }
    }

    public class Win32_PerfRawData_Counters_IPsecIKEv6
    {
        public string MyPath { get; set; }
        public string Name { get; set; }
        public ulong Timestamp_Sys100NS { get; set; }
    }

    public class Win32_PerfRawData_Counters_WFP
    {
        public string MyPath { get; set; }
        public string Name { get; set; }
        public ulong Timestamp_Sys100NS { get; set; }
    }

    public class Win32_PerfRawData_Counters_WFPv6
    {
        public string MyPath { get; set; }
        public string Name { get; set; }
        public ulong Timestamp_Sys100NS { get; set; }
    }

    public class Win32_PerfRawData_ESENT_Database
    {
        public string MyPath { get; set; }
        public string Name { get; set; }
        public ulong Timestamp_Sys100NS { get; set; }
    }

    public class Win32_PerfRawData_ESENT_DatabaseInstances
    {
        public string MyPath { get; set; }
        public string Name { get; set; }
        public ulong Timestamp_Sys100NS { get; set; }
    }

    public class Win32_PerfRawData_ESENT_DatabaseTableClasses
    {
        public string MyPath { get; set; }
        public string Name { get; set; }
        public ulong Timestamp_Sys100NS { get; set; }
    }

    public class Win32_PerfRawData_Lsa_SecurityPerProcessStatistics
    {
        public string MyPath { get; set; }
        public string Name { get; set; }
        public ulong Timestamp_Sys100NS { get; set; }
    }

    public class Win32_PerfRawData_MSDTCBridge3000_MSDTCBridge3000
    {
        public string MyPath { get; set; }
        public string Name { get; set; }
        public ulong Timestamp_Sys100NS { get; set; }
    }

    public class Win32_PerfRawData_MSDTC_DistributedTransactionCoordinator
    {
        public string MyPath { get; set; }
        public string Name { get; set; }
        public ulong Timestamp_Sys100NS { get; set; }
    }

    public class Win32_PerfRawData_NETCLRNetworking_NETCLRNetworking
    {
        public string MyPath { get; set; }
        public string Name { get; set; }
        public ulong Timestamp_Sys100NS { get; set; }
    }

    public class Win32_PerfRawData_NETFramework_NETCLRExceptions
    {
        public string MyPath { get; set; }
        public string Name { get; set; }
        public ulong Timestamp_Sys100NS { get; set; }
    }

    public class Win32_PerfRawData_NETFramework_NETCLRInterop
    {
        public string MyPath { get; set; }
        public string Name { get; set; }
        public ulong Timestamp_Sys100NS { get; set; }
    }

    public class Win32_PerfRawData_NETFramework_NETCLRJit
    {
        public string MyPath { get; set; }
        public string Name { get; set; }
        public ulong Timestamp_Sys100NS { get; set; }
    }

    public class Win32_PerfRawData_NETFramework_NETCLRLoading
    {
        public string MyPath { get; set; }
        public string Name { get; set; }
        public ulong Timestamp_Sys100NS { get; set; }
    }

    public class Win32_PerfRawData_NETFramework_NETCLRLocksAndThreads
    {
        public string MyPath { get; set; }
        public string Name { get; set; }
        public ulong Timestamp_Sys100NS { get; set; }
    }

    public class Win32_PerfRawData_NETFramework_NETCLRMemory
    {
        public string MyPath { get; set; }
        public string Name { get; set; }
        public ulong Timestamp_Sys100NS { get; set; }
    }

    public class Win32_PerfRawData_NETFramework_NETCLRRemoting
    {
        public string MyPath { get; set; }
        public string Name { get; set; }
        public ulong Timestamp_Sys100NS { get; set; }
    }

    public class Win32_PerfRawData_NETFramework_NETCLRSecurity
    {
        public string MyPath { get; set; }
        public string Name { get; set; }
        public ulong Timestamp_Sys100NS { get; set; }
    }

    public class Win32_PerfRawData_PSched_PacerPipe
    {
        public string MyPath { get; set; }
        public string Name { get; set; }
        public ulong Timestamp_Sys100NS { get; set; }
    }

    /// <summary>
    /// This is the raw partner of Win32_PerfFormattedData_PerfDisk_LogicalDisk. The two differ only
    /// in class name and in the MyPath they receive.
    /// </summary>
    public class Win32_PerfRawData_PerfDisk_LogicalDisk
    {
        public string MyPath { get; set; }
        public string Name { get; set; }
        public ulong Timestamp_Sys100NS { get; set; }
    }

    /// <summary>
    /// This holds the same two properties as the logical-disk counters, so only the class and
    /// MyPath tell physical-disk entries from logical-disk ones.
    /// </summary>
    public class Win32_PerfRawData_PerfDisk_PhysicalDisk
    {
        public string MyPath { get; set; }
        public string Name { get; set; }
        public ulong Timestamp_Sys100NS { get; set; }
    }

    public class Win32_PerfRawData_PerfNet_Redirector
    {
        public string MyPath { get; set; }
        public string Name { get; set; }
        public ulong Timestamp_Sys100NS { get; set; }
    }

    public class Win32_PerfRawData_PerfNet_Server
    {
        public string MyPath { get; set; }
        public string Name { get; set; }
        public ulong Timestamp_Sys100NS { get; set; }
    }

    public class Win32_PerfRawData_PerfOS_Cache
    {
        public string MyPath { get; set; }
        public string Name { get; set; }
        public ulong Timestamp_Sys100NS { get; set; }
    }

    public class Win32_PerfRawData_PerfOS_Memory
    {
        public string MyPath { get; set; }
        public string Name { get; set; }
        public ulong Timestamp_Sys100NS { get; set; }
    }

    public class Win32_PerfRawData_PerfOS_Objects
    {
        public string MyPath { get; set; }
        public string Name { get; set; }
        public ulong Timestamp_Sys100NS { get; set; }
    }

    /// <summary>
    /// Name is the only modelled instance property, so picking one processor entry from the list
    /// means comparing Name strings.
    /// </summary>
    public class Win32_PerfRawData_PerfOS_Processor
    {
        public string MyPath { get; set; }
        public string Name { get; set; }
        public ulong Timestamp_Sys100NS { get; set; }
    }

    public class Win32_PerfRawData_PerfProc_FullImage_Costly
    {
        public string MyPath { get; set; }
        public string Name { get; set; }
        public ulong Timestamp_Sys100NS { get; set; }
    }

    public class Win32_PerfRawData_PerfProc_Image_Costly
    {
        public string MyPath { get; set; }
        public string Name { get; set; }
        public ulong Timestamp_Sys100NS { get; set; }
    }

    public class Win32_PerfRawData_PerfProc_JobObject
    {
        public string MyPath { get; set; }
        public string Name { get; set; }
        public ulong Timestamp_Sys100NS { get; set; }
    }

    public class Win32_PerfRawData_PerfProc_JobObjectDetails
    {
        public string MyPath { get; set; }
        public string Name { get; set; }
        public ulong Timestamp_Sys100NS { get; set; }
    }

    public class Win32_PerfRawData_PerfProc_Process
    {
        public string MyPath { get; set; }
        /// <summary>
        /// Entries from two separate SelectAll calls can be paired by Name.
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Subtracting two of these values is done in ulong arithmetic, which wraps in an unchecked
        /// context. For example, 5 minus 7 gives 18446744073709551614, so compare the values before
        /// subtracting.
        /// </summary>
        public ulong Timestamp_Sys100NS { get; set; }
    }

    public class Win32_PerfRawData_PerfProc_ProcessAddressSpace_Costly
    {
        public string MyPath { get; set; }
        public string Name { get; set; }
        public ulong Timestamp_Sys100NS { get; set; }
    }

    public class Win32_PerfRawData_PerfProc_Thread
    {
        public string MyPath { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Many thread instances can share one Name, so MyPath is the modelled field that keeps
        /// their entries apart.
        /// </summary>
        public ulong Timestamp_Sys100NS { get; set; }
    }

    public class Win32_PerfRawData_RemoteAccess_RASTotal
    {
        public string MyPath { get; set; }
        public string Name { get; set; }
        public ulong Timestamp_Sys100NS { get; set; }
    }

    public class Win32_PerfRawData_SMSvcHost3000_SMSvcHost3000
    {
        public string MyPath { get; set; }
        public string Name { get; set; }
        public ulong Timestamp_Sys100NS { get; set; }
    }

    public class Win32_PerfRawData_Spooler_PrintQueue
    {
        public string MyPath { get; set; }
        public string Name { get; set; }
        public ulong Timestamp_Sys100NS { get; set; }
    }

    public class Win32_PerfRawData_TapiSrv_Telephony
    {
        public string MyPath { get; set; }
        public string Name { get; set; }
        public ulong Timestamp_Sys100NS { get; set; }
    }

    public class Win32_PerfRawData_Tcpip_ICMP
    {
        public string MyPath { get; set; }
        public string Name { get; set; }
        public ulong Timestamp_Sys100NS { get; set; }
    }

    public class Win32_PerfRawData_Tcpip_ICMPv6
    {
        public string MyPath { get; set; }
        public string Name { get; set; }
        public ulong Timestamp_Sys100NS { get; set; }
    }

    public class Win32_PerfRawData_Tcpip_IPv4
    {
        public string MyPath { get; set; }
        public string Name { get; set; }
        public ulong Timestamp_Sys100NS { get; set; }
    }

    public class Win32_PerfRawData_Tcpip_IPv6
    {
        public string MyPath { get; set; }
        public string Name { get; set; }
        public ulong Timestamp_Sys100NS { get; set; }
    }

    public class Win32_PerfRawData_Tcpip_TCPv4
    {
        public string MyPath { get; set; }
        public string Name { get; set; }
        public ulong Timestamp_Sys100NS { get; set; }
    }

    public class Win32_PerfRawData_Tcpip_UDPv4
    {
        public string MyPath { get; set; }
        public string Name { get; set; }
        public ulong Timestamp_Sys100NS { get; set; }
    }

    public class Win32_PerfRawData_Tcpip_UDPv6
    {
        public string MyPath { get; set; }
        public string Name { get; set; }
        public ulong Timestamp_Sys100NS { get; set; }
    }

    public class Win32_PerfRawData_TermService_TerminalServices
    {
        public string MyPath { get; set; }
        public string Name { get; set; }
        public ulong Timestamp_Sys100NS { get; set; }
    }

    public class Win32_PerfRawData_TermService_TerminalServicesSession
    {
        public string MyPath { get; set; }
        public string Name { get; set; }
        public ulong Timestamp_Sys100NS { get; set; }
    }

    public class Win32_PerfRawData_UGTHRSVC_SearchGatherer
    {
        public string MyPath { get; set; }
        public string Name { get; set; }
        public ulong Timestamp_Sys100NS { get; set; }
    }

    public class Win32_PerfRawData_UGatherer_SearchGathererProjects
    {
        public string MyPath { get; set; }
        public string Name { get; set; }
        public ulong Timestamp_Sys100NS { get; set; }
    }

    public class Win32_PerfRawData_WSearchIdxPi_SearchIndexer
    {
        public string MyPath { get; set; }
        public string Name { get; set; }
        public ulong Timestamp_Sys100NS { get; set; }
    }

    /// <summary>
    /// This is the last model in the file. Every class here has the same three properties, so a
    /// change to the copy rules affects them all alike.
    /// </summary>
    public class Win32_PerfRawData_usbhub_USB
    {
        public string MyPath { get; set; }
        public string Name { get; set; }
        public ulong Timestamp_Sys100NS { get; set; }
    }
}
