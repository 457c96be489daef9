using System;
using System.Collections.Generic;
using System.Runtime.Serialization;


namespace Obrefen.Cloud.CommonVPClient.Capi
{
    /// <summary>
    /// Install metadata passed by the client to fetch the latest driver versions.
    /// </summary>
    [DataContract(Name = "DeviceInstallMetaData", Namespace = "http://cloudprint.cloudapp.net/contract")]
    public class DeviceInstallMetaData
    {
        /// <summary>
        /// Token sent in the body alongside the install parameters.
        /// </summary>
        [DataMember(Name ="AuthenticationToken", Order = 1)]
        public string AuthenticationToken { get; set; }

        /// <summary>
        /// One entry per device whose drivers should be checked.
        /// </summary>
        [DataMember(Name = "DeviceInstallParameters", Order = 1)]
        public ICollection<DeviceInstallParameter> DeviceInstallParameters { get; set; }

        [DataMember(Name = "PortMonitorFileName", Order = 1)]
        public string PortMonitorFileName { get; set; }

        [DataMember(Name = "DeviceInstallInstanceId", Order = 1)]
        public Guid DeviceInstallInstanceId { get; set; }

        [DataMember(Name = "PortMonitorType", Order = 1)]
        public string PortMonitorType { get; set; }

        /// <summary>
        /// Integer operating system code; its meaning is set by the service.
        /// </summary>
        [DataMember(Name = "OperatingSystem" , Order = 1)]
        public int OperatingSystem { get; set; }

        /// <summary>
        /// The wire name DriverLanguage differs from the property name Language. Keep the Name when
        /// renaming.
        /// </summary>
        [DataMember(Name = "DriverLanguage", Order = 1)]
        public int Language { get; set; }

    }
    /// <summary>
    /// Describes one device to install, with its current driver and optional definition and IPP
    /// driver lists.
    /// </summary>
    [DataContract(Name = "DeviceInstallParameter", Namespace = "http://cloudprint.cloudapp.net/contract")]
    public class DeviceInstallParameter
    {
        [DataMember(Name ="DeviceId", Order =1)]
        public Guid DeviceId { get; set; }

        [DataMember(Name ="DeviceName", Order = 1)]
        public String DeviceName { get; set; }

        [DataMember(Name = "IpAddressV4", Order = 1)]
        public string IpAddressV4 { get; set; }

        [DataMember(Name = "DeviceDriver", Order = 1)]
        public DeviceDriver DeviceDriver { get; set; }

        [DataMember(Name = "SysObjectId", Order = 1)]
        public string SysObjectId { get; set; }

        [DataMember(Name = "FinisherKey", Order = 1)]
        public string FinisherKey { get; set; }
    
        [DataMember(Name = "FinisherKeySupported", Order = 1)]
        public Boolean FinisherKeySupported { get; set;}

        /// <summary>
        /// Order 2 lists serialize after all Order 1 members of this contract.
        /// </summary>
        [DataMember(Name = "Definitions", Order = 2)]
        public List<Obrefen.Cloud.CommonVPClient.ServiceClient.AutoInstallDefinitionFileMetadata> Definitions { get; set; }
    
        [DataMember(Name = "IPPDrivers", Order = 2)]
        public List<Obrefen.Cloud.CommonVPClient.ServiceClient.AutoInstallIPPDeviceMetadata> IPPDrivers { get; set; }
    }

    /// <summary>
    /// Driver description for a device. IsGpd and ObrefenGlobalPrintDriver are sent alongside the
    /// model-specific fields.
    /// </summary>
    [DataContract(Name = "DeviceDriver", Namespace = "http://cloudprint.cloudapp.net/contract")]
    public class DeviceDriver
    {
        [DataMember(Name="DeviceDriverId", Order = 1)]
        public Guid DeviceDriverId { get; set; }
        [DataMember(Name ="Manufacturer", Order = 1)]
        public String Manufacturer { get; set; }

        [DataMember(Name ="Model", Order = 1)]
        public string Model { get; set; }

        [DataMember(Name = "InfFile", Order = 1)]
        public string InfFile { get; set; }

        [DataMember(Name = "FileName", Order = 1)]
        public string FileName { get; set; }

        [DataMember(Name = "PrinterLanguage", Order = 1)]
        public string PrinterLanguage { get; set; }

        [DataMember(Name = "CatFile", Order = 1)]
        public string CatFile { get; set; }

        [DataMember(Name = "IsGpd", Order = 1)]
        public Boolean IsGpd { get; set; }

        [DataMember(Name = "ObrefenGlobalPrintDriver", Order = 1)]
        public string ObrefenGlobalPrintDriver { get; set; }

        /// <summary>
        /// Gives a model name per OS language, so one driver entry can carry localized model names.
        /// </summary>
        [DataMember(Name = "DriverModelByOSLanguage", Order = 1)]
        public List<DriverModelByOSLanguage> DriverModelByOSLanguage { get; set; }
    }

    [DataContract(Name = "DriverModelByOSLanguage", Namespace = "http://cloudprint.cloudapp.net/contract")]
    public class DriverModelByOSLanguage
    {
        [DataMember(Name = "ModelName", Order = 1)]
        public String ModelName { get; set; }
        [DataMember(Name = "OSLanguage", Order = 1)]
        public String OSLanguage { get; set; }
    }
}
