using Microsoft.Web.Services3;
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.ServiceModel;
using System.Xml;
using System.Xml.Serialization;

namespace DiagDDK.Proxy
{
    [GeneratedCode("svcutil", "4.6.1055.0"), Serializable, DebuggerStepThrough, DesignerCategory("code"), XmlType(Namespace = "http://xml.namespaces.obrefen.com/im/xip/dsp/services/managedevice-v2.0/message", TypeName = "queryDeviceCommunicationHistoryResponseMessage")]
    public class QueryDeviceCommunicationHistoryResponseMessage
    {
        [XmlElement(Namespace = "http://xml.namespaces.obrefen.com/im/xip/dsp/cdm/messaging/executioncontext/2011/05", Order = 0)]
        public ExecutionContext ExecutionContext { get; set; }

        [XmlElement(Order = 1)]
        public QueryDeviceCommunicationHistoryResponse QueryDeviceCommunicationHistoryResponse { get; set; }
    }

    [GeneratedCode("svcutil", "4.6.1055.0"), Serializable, DebuggerStepThrough, DesignerCategory("code"), XmlInclude(typeof(Device)), XmlInclude(typeof(RelatedDevice)), XmlInclude(typeof(DevicePublisher)), XmlType(Namespace = "http://xml.namespaces.obrefen.com/im/xip/dsp/cdm/asset/2011/05")]
    public class Asset
    {

        [XmlElement(Order = 0)]
        public string AssetBrand { get; set; }

        [XmlElement(Order = 1)]
        public string AssetID { get; set; }

        [XmlElement(Order = 2)]
        public string AssetType { get; set; }

        [XmlElement(Order = 3)]
        public string AssetTag { get; set; }

        [XmlElement(Order = 4)]
        public Asset ParentAsset { get; set; }
    }

    [GeneratedCode("svcutil", "4.6.1055.0"), Serializable, DebuggerStepThrough, DesignerCategory("code"), XmlInclude(typeof(ProxyNetworkConfiguration)), XmlInclude(typeof(ProxyHardwareConfiguration)), XmlInclude(typeof(ProxySoftwareConfiguration)), XmlInclude(typeof(ProxyIdentity)), XmlType(Namespace = "http://xml.namespaces.obrefen.com/im/xip/dsp/cdm/device/2012/01")]
    public abstract class HostSystem
    {

        [XmlElement(Order = 0)]
        public string ReadInstanceID { get; set; }

        [XmlElement(Order = 1)]
        public DateTime StoredTimeStamp { get; set; }

        [XmlIgnore]
        public bool StoredTimeStampSpecified { get; set; }

        [XmlElement(Order = 2)]
        public DateTime ServerReceivedTimeStamp { get; set; }

        [XmlIgnore]
        public bool ServerReceivedTimeStampSpecified { get; set; }
    }

    [GeneratedCode("svcutil", "4.6.1055.0"), Serializable, DebuggerStepThrough, DesignerCategory("code"), XmlType(Namespace = "http://xml.namespaces.obrefen.com/im/xip/dsp/cdm/device/2012/01")]
    public class HostSystemList
    {
        [XmlArray(Order = 0), XmlArrayItem(IsNullable = false)]
        public ProxyIdentity[] ProxyIdentityList { get; set; }

        [XmlArray(Order = 1), XmlArrayItem(IsNullable = false)]
        public ProxySoftwareConfiguration[] ProxySoftwareConfigurationList { get; set; }

        [XmlArray(Order = 2), XmlArrayItem(IsNullable = false)]
        public ProxyHardwareConfiguration[] ProxyHardwareConfigurationList { get; set; }

        [XmlArray(Order = 3), XmlArrayItem(IsNullable = false)]
        public ProxyNetworkConfiguration[] ProxyNetworkConfigurationList { get; set; }
    }

    [GeneratedCode("svcutil", "4.6.1055.0"), Serializable, DebuggerStepThrough, DesignerCategory("code"), XmlType(Namespace = "http://xml.namespaces.obrefen.com/im/xip/dsp/cdm/device/2012/01")]
    public class ProxyIdentity : HostSystem
    {

        [XmlElement(Order = 0)]
        public string HostID { get; set; }

        [XmlElement(Order = 1)]
        public string HostDescription { get; set; }

        [XmlElement(Order = 2)]
        public string ObrefenAssetTag { get; set; }

        [XmlElement(Order = 3)]
        public string CustomerAssetTag { get; set; }

        [XmlElement(Order = 4)]
        public string SerialNumber { get; set; }

        [XmlElement(Order = 5)]
        public string Contact { get; set; }

        [XmlElement(Order = 6)]
        public string Location { get; set; }

        [XmlElement(Order = 7)]
        public string Owner { get; set; }
    }

    [GeneratedCode("svcutil", "4.6.1055.0"), Serializable, DebuggerStepThrough, DesignerCategory("code"), XmlType(Namespace = "http://xml.namespaces.obrefen.com/im/xip/dsp/cdm/device/2012/01")]
    public class ProxyNetworkConfiguration : HostSystem
    {

        [XmlElement(Order = 0)]
        public string HostName { get; set; }

        [XmlElement(Order = 1)]
        public string IPv4Address { get; set; }

        [XmlElement(Order = 2)]
        public string IPv4SubnetMask { get; set; }

        [XmlElement(Order = 3)]
        public string IPv4AddressSource { get; set; }

        [XmlElement(Order = 4)]
        public string IPv6Address { get; set; }

        [XmlElement(Order = 5)]
        public string IPv6NetworkPrefixLength { get; set; }

        [XmlElement(Order = 6)]
        public string IPv6SubnetPrefixLength { get; set; }
    }

    [GeneratedCode("svcutil", "4.6.1055.0"), Serializable, DebuggerStepThrough, DesignerCategory("code"), XmlType(Namespace = "http://xml.namespaces.obrefen.com/im/xip/dsp/cdm/device/2012/01")]
    public class ProxyHardwareConfiguration : HostSystem
    {

        [XmlElement(Order = 0)]
        public string Model { get; set; }

        [XmlElement(Order = 1)]
        public string Manufacturer { get; set; }

        [XmlElement(Order = 2)]
        public string Architecture { get; set; }

        [XmlElement(Order = 3)]
        public string BIOSVersion { get; set; }

        [XmlElement(Order = 4)]
        public string Processor { get; set; }

        [XmlElement(Order = 5)]
        public string TotalPhysicalMemory { get; set; }

        [XmlElement(Order = 6)]
        public string TotalFreePhysicalMemory { get; set; }

        [XmlElement(Order = 7)]
        public string PhysicalMemoryUnitOfMeasure { get; set; }

        [XmlElement(Order = 8)]
        public string TotalVirtualMemory { get; set; }

        [XmlElement(Order = 9)]
        public string TotalFreeVirtualMemory { get; set; }

        [XmlElement(Order = 10)]
        public string VirtualMemoryUnitOfMeasure { get; set; }

        [XmlArray(Order = 11), XmlArrayItem(IsNullable = false)]
        public HostDiskDrive[] HostDiskDriveList { get; set; }

        [XmlArray(Order = 12), XmlArrayItem(IsNullable = false)]
        public HostNetworkAdapter[] HostNetworkAdapterList { get; set; }
    }

    [GeneratedCode("svcutil", "4.6.1055.0"), Serializable, DebuggerStepThrough, DesignerCategory("code"), XmlType(Namespace = "http://xml.namespaces.obrefen.com/im/xip/dsp/cdm/device/2012/01")]
    public class HostDiskDrive
    {

        [XmlElement(Order = 0)]
        public string VolumeSerialNumber { get; set; }

        [XmlElement(Order = 1)]
        public string Model { get; set; }

        [XmlElement(Order = 2)]
        public string Manufacturer { get; set; }

        [XmlElement(Order = 3)]
        public string Capacity { get; set; }

        [XmlElement(Order = 4)]
        public string FreeSpace { get; set; }

        [XmlElement(Order = 5)]
        public string UnitOfMeasure { get; set; }

        [XmlElement(Order = 6)]
        public DateTime ServerTimeStamp { get; set; }

        [XmlIgnore]
        public bool ServerTimeStampSpecified { get; set; }
    }

    [GeneratedCode("svcutil", "4.6.1055.0"), Serializable, DebuggerStepThrough, DesignerCategory("code"), XmlType(Namespace = "http://xml.namespaces.obrefen.com/im/xip/dsp/cdm/device/2012/01")]
    public class HostNetworkAdapter
    {
        [XmlElement(Order = 0)]
        public string NetworkAdapterName { get; set; }

        [XmlElement(Order = 1)]
        public string MACAddress { get; set; }

        [XmlElement(Order = 2)]
        public string MaxConnectionSpeed { get; set; }

        [XmlElement(Order = 3)]
        public DateTime ServerTimeStamp { get; set; }

        [XmlIgnore]
        public bool ServerTimeStampSpecified { get; set; }
    }

    [GeneratedCode("svcutil", "4.6.1055.0"), Serializable, DebuggerStepThrough, DesignerCategory("code"), XmlType(Namespace = "http://xml.namespaces.obrefen.com/im/xip/dsp/cdm/device/2012/01")]
    public class ProxySoftwareConfiguration : HostSystem
    {

        [XmlElement(Order = 0)]
        public DateTime InstalledDateTime { get; set; }

        [XmlIgnore]
        public bool InstalledDateTimeSpecified { get; set; }

        [XmlElement(Order = 1)]
        public string Language { get; set; }

        [XmlElement(Order = 2)]
        public string Manufacturer { get; set; }

        [XmlElement(Order = 3)]
        public string Name { get; set; }

        [XmlElement(Order = 4)]
        public string TimeZone { get; set; }

        [XmlElement(Order = 5)]
        public string Version { get; set; }

        [XmlArray(Order = 6), XmlArrayItem(IsNullable = false)]
        public HostApplication[] HostApplicationList { get; set; }
    }

    [GeneratedCode("svcutil", "4.6.1055.0"), Serializable, DebuggerStepThrough, DesignerCategory("code"), XmlType(Namespace = "http://xml.namespaces.obrefen.com/im/xip/dsp/cdm/device/2012/01")]
    public class HostApplication
    {
        [XmlElement(Order = 0)]
        public string HostApplicationName { get; set; }

        [XmlElement(Order = 1)]
        public DateTime InstalledDateTime { get; set; }

        [XmlIgnore]
        public bool InstalledDateTimeSpecified { get; set; }

        [XmlElement(Order = 2)]
        public string Manufacturer { get; set; }

        [XmlElement(Order = 3)]
        public string Version { get; set; }

        [XmlElement(Order = 4)]
        public DateTime ServerTimeStamp { get; set; }

        [XmlIgnore]
        public bool ServerTimeStampSpecified { get; set; }
    }

    [GeneratedCode("svcutil", "4.6.1055.0"), Serializable, DebuggerStepThrough, DesignerCategory("code"), XmlType(Namespace = "http://xml.namespaces.obrefen.com/im/xip/dsp/cdm/device/2012/01")]
    public class CommunicationService
    {

        [XmlElement(Order = 0)]
        public string CommunicationServiceName { get; set; }

        [XmlElement(Order = 1)]
        public string CommunicationServiceMethod { get; set; }

        [XmlElement(Order = 2)]
        public string CommunicationServiceType { get; set; }

        [XmlElement(Order = 3)]
        public string CommunicationServiceSourceEntryPoint { get; set; }
    }

    [GeneratedCode("svcutil", "4.6.1055.0"), Serializable, DebuggerStepThrough, DesignerCategory("code"), XmlType(Namespace = "http://xml.namespaces.obrefen.com/im/xip/dsp/cdm/device/2012/01")]
    public class DeviceInstance
    {

        [XmlElement(Order = 0)]
        public string ReadInstanceID { get; set; }

        [XmlElement(Order = 1)]
        public string SessionID { get; set; }

        [XmlElement(Order = 2)]
        public string SchemaVersion { get; set; }

        [XmlElement(Order = 3)]
        public string PublisherID { get; set; }

        [XmlElement(Order = 4)]
        public string PublisherType { get; set; }

        [XmlElement(Order = 5)]
        public string PublisherName { get; set; }

        [XmlElement(Order = 6)]
        public string PublisherVersion { get; set; }

        [XmlElement(Order = 7)]
        public string InstanceSource { get; set; }

        [XmlElement(Order = 8)]
        public DateTime PublishedTimeStamp { get; set; }

        [XmlIgnore]
        public bool PublishedTimeStampSpecified { get; set; }

        [XmlElement(Order = 9)]
        public DateTime DeviceTimeStamp { get; set; }

        [XmlIgnore]
        public bool DeviceTimeStampSpecified { get; set; }

        [XmlElement(Order = 10)]
        public DateTime ServerTimeStamp { get; set; }

        [XmlIgnore]
        public bool ServerTimeStampSpecified { get; set; }

        [XmlElement(Order = 11)]
        public string DeviceTimezoneOffset { get; set; }

        [XmlElement(Order = 12)]
        public string PublisherDataEntryRole { get; set; }

        [XmlElement(Order = 13)]
        public string PublisherDataEntryUsername { get; set; }

        [XmlArray(Order = 14), XmlArrayItem("ServiceKey", IsNullable = false)]
        public string[] ServiceKeyList { get; set; }

        [XmlArray(Order = 15), XmlArrayItem("ClassName", IsNullable = false)]
        public string[] ClassNameList { get; set; }

        [XmlElement(Order = 16)]
        public Device Device { get; set; }
    }

    [GeneratedCode("svcutil", "4.6.1055.0"), Serializable, DebuggerStepThrough, DesignerCategory("code"), XmlType(Namespace = "http://xml.namespaces.obrefen.com/im/xip/dsp/cdm/device/2012/01")]
    public class RelatedDevice : Device
    {
        [XmlElement(Order = 0)]
        public string DeviceRelationship { get; set; }
    }
}
