namespace Obrefen.Cloud.CommonVPClient.ServiceClient
{
    using System;
    using System.Runtime.Serialization;

    // Client-side data contracts of the IClientExec service: the service's own types
    // (Obrefen.Cloud.CommonVPClient.ClientService) as seen through the ServiceClient proxy.

    [DataContract(Name = "InstallResult", Namespace = "http://schemas.datacontract.org/2004/07/Obrefen.Cloud.CommonVPClient.ClientService")]
    public partial class InstallResult : IExtensibleDataObject
    {
        public ExtensionDataObject ExtensionData { get; set; }

        [DataMember]
        public bool Success { get; set; }

        [DataMember]
        public string InternalMessage { get; set; }
    }

    [DataContract(Name = "InstallRequiredResult", Namespace = "http://schemas.datacontract.org/2004/07/Obrefen.Cloud.CommonVPClient.ClientService")]
    public partial class InstallRequiredResult : IExtensibleDataObject
    {
        public ExtensionDataObject ExtensionData { get; set; }

        [DataMember]
        public bool IsInstallRequired { get; set; }

        [DataMember]
        public bool IsDriverDownloadRequired { get; set; }

        [DataMember]
        public string DriverInfFilePath { get; set; }
    }

    [DataContract(Name = "DriverConfigUpdateEligibilityResult", Namespace = "http://schemas.datacontract.org/2004/07/Obrefen.Cloud.CommonVPClient.ClientService")]
    public partial class DriverConfigUpdateEligibilityResult : IExtensibleDataObject
    {
        public ExtensionDataObject ExtensionData { get; set; }

        [DataMember]
        public bool IsEligible { get; set; }
    }

    [DataContract(Name = "StoreDriverConfigurationResult", Namespace = "http://schemas.datacontract.org/2004/07/Obrefen.Cloud.CommonVPClient.ClientService")]
    public partial class StoreDriverConfigurationResult : IExtensibleDataObject
    {
        public ExtensionDataObject ExtensionData { get; set; }

        [DataMember]
        public bool IsSuccess { get; set; }

        [DataMember]
        public string Message { get; set; }
    }

    [DataContract(Name = "DeviceData", Namespace = "http://schemas.datacontract.org/2004/07/Obrefen.Cloud.CommonVPClient.ClientService")]
    public partial class DeviceData : IExtensibleDataObject
    {
        public ExtensionDataObject ExtensionData { get; set; }

        [DataMember]
        public Guid[] DeviceIds { get; set; }

        [DataMember]
        public bool Is64BitOs { get; set; }

        [DataMember]
        public string OperatingSysetmVersion { get; set; }
    }

    [DataContract(Name = "HomeworkerParameters", Namespace = "http://schemas.datacontract.org/2004/07/Obrefen.Cloud.CommonVPClient.ClientService")]
    public partial class HomeworkerParameters : IExtensibleDataObject
    {
        public ExtensionDataObject ExtensionData { get; set; }

        [DataMember]
        public string HealthStateFilepath { get; set; }
    }
}
