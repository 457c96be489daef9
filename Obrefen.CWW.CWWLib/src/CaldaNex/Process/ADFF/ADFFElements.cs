using System;
using System.Xml.Serialization;
using CaldaNex.Process.DDFF;

namespace CaldaNex.Process.ADFF
{
    // The application data export format (ADFF) document CaldaNex.Process sends to MDT: the schema classes
    // its builders (PublicationDataADFF, ConfigurationADFF, HostSystemDataADFF, ApplicationDataExportADFF) fill,
    // serialized like the device data format (DDFF) classes of CaldaNex.Process.DDFF through EntityBase<T>.

    [Serializable]
    [XmlRoot("ApplicationData")]
    public class ApplicationData : EntityBase<ApplicationData>
    {
        public PublicationData PublicationData { get; set; }
        public BusinessApplicationData BusinessApplicationData { get; set; }
        public HostSystemData HostSystemData { get; set; }
    }

    [Serializable]
    public class PublicationData
    {
        public string DataSchemaVersion { get; set; }
        public uint BusinessApplicationType { get; set; }
        public string BusinessApplicationDisplayName { get; set; }
        public string BusinessApplicationSoftwareVersion { get; set; }
        public string BusinessApplicationID { get; set; }
        public string GRSModuleID { get; set; }
        public string GRSModuleSoftwareVersion { get; set; }
        public DateTime DataCollectedAtTimestamp { get; set; }
        public DateTime DataPublishedTimestamp { get; set; }
    }

    [Serializable]
    public class BusinessApplicationData
    {
        public Configuration Configuration { get; set; }
    }

    [Serializable]
    public class Configuration
    {
        public uint State { get; set; }
        [XmlIgnore]
        public bool StateSpecified { get; set; }
        public uint DeviceDataExportManufacturerPolicy { get; set; }
    }

    [Serializable]
    public class HostSystemData
    {
        public Identity Identity { get; set; }
        public NetworkConfiguration NetworkConfiguration { get; set; }
        public HardwareConfiguration HardwareConfiguration { get; set; }
        public SoftwareConfiguration SoftwareConfiguration { get; set; }
    }

    [Serializable]
    public class Identity
    {
        public string HostID { get; set; }
        public string Description { get; set; }
    }

    [Serializable]
    public class NetworkConfiguration
    {
        public string Hostname { get; set; }
        public string IPv4Address { get; set; }
    }

    [Serializable]
    public class HardwareConfiguration
    {
        [XmlArrayItem("DiskDrive", IsNullable = false)]
        public HardwareConfigurationDiskDrive[] DiskDriveCollection { get; set; }
        [XmlArrayItem("NetworkAdapter", IsNullable = false)]
        public HardwareConfigurationNetworkAdapter[] NetworkAdapterCollection { get; set; }
        public uint TotalPhysicalMemory { get; set; }
        [XmlIgnore]
        public bool TotalPhysicalMemorySpecified { get; set; }
        public uint TotalFreePhysicalMemory { get; set; }
        [XmlIgnore]
        public bool TotalFreePhysicalMemorySpecified { get; set; }
        public uint PhysicalMemoryUnits { get; set; }
        [XmlIgnore]
        public bool PhysicalMemoryUnitsSpecified { get; set; }
    }

    [Serializable]
    public class HardwareConfigurationDiskDrive
    {
        public uint Capacity { get; set; }
        public uint FreeSpace { get; set; }
        public uint Units { get; set; }
    }

    [Serializable]
    public class HardwareConfigurationNetworkAdapter
    {
        public string MACAddress { get; set; }
    }

    [Serializable]
    public class SoftwareConfiguration
    {
        public OperatingSystemType OperatingSystem { get; set; }
        [XmlArrayItem("Application", IsNullable = false)]
        public ApplicationType[] ApplicationCollection { get; set; }
    }

    [Serializable]
    public class OperatingSystemType
    {
        public string Name { get; set; }
    }

    [Serializable]
    public class ApplicationType
    {
        public string Name { get; set; }
    }
}
