namespace Obrefen.CWW.Android.Services.Entities
{
    using System.Runtime.Serialization;
    
    
    public enum DeviceUpgradeStatus
    {
        
        Undefined = -1,
        
        Pending = 0,
        
        Downloaded = 1,
        
        Installed = 2,
        
        Failed = 3,

        // The names the devices report (the service parses the status text): the stored
        // AndroidDeviceUpgradeStatusType numbering, Stopped being 4.
        ReadyToSchedule = Pending,

        InProgress = Downloaded,

        Completed = Installed,

        Cancelled = 4,
    }

    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MultiFunctionDeviceSignatureType", Namespace="http://www.obrefen.com/webservices/office/2015/06/26/CWWSoftwareUpdateService")]
    public class MultiFunctionDeviceSignatureType
    {
        
        private string MacAddressField;

        private string SerialNumberField;

        private string ModelNameField;

        private string IpAddressField;

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false)]
        public string MacAddress {
            get {
                return this.MacAddressField;
            }
            set {
                this.MacAddressField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false)]
        public string SerialNumber {
            get {
                return this.SerialNumberField;
            }
            set {
                this.SerialNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=2)]
        public string ModelName {
            get {
                return this.ModelNameField;
            }
            set {
                this.ModelNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string IpAddress {
            get {
                return this.IpAddressField;
            }
            set {
                this.IpAddressField = value;
            }
        }
    }

    public enum ExceptionTypes
    {
        
        InvalidUpgradeDeviceType = 0,
        
        InternalServerError = 1,
        
        NoSuchMFDExists = 2,
        
        NoSuchSoftwarePackage = 3,
        
        InvalidDeviceUpgradeStatus = 4,
        
        InvalidChunkOffset = 5,

        // The names the business layer throws and the services catch (as the exception message),
        // each the failure it stands for.
        InvalidTypeOfUpgrade = 6,

        MissingDataInCustomerDatabase = 7,

        InternalSeverException = InternalServerError,

        EX_00001 = InvalidUpgradeDeviceType,

        EX_00003 = NoSuchMFDExists,

        EX_00004 = NoSuchSoftwarePackage,

        EX_00005 = InvalidTypeOfUpgrade,

        InvalidMultifunctionDeviceSignature = NoSuchMFDExists,

        InvalidPackageFile = NoSuchSoftwarePackage,

        InvalidChunkID = InvalidChunkOffset,
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ReportedSoftwareLevelType", Namespace="http://www.obrefen.com/webservices/office/2015/06/26/CWWSoftwareUpdateService")]
    public class ReportedSoftwareLevelType
    {
        
        private string SoftwareLevelDeviceTypeField;

        private string SoftwareLevelField;

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false)]
        public string SoftwareLevelDeviceType {
            get {
                return this.SoftwareLevelDeviceTypeField;
            }
            set {
                this.SoftwareLevelDeviceTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=1)]
        public string SoftwareLevel {
            get {
                return this.SoftwareLevelField;
            }
            set {
                this.SoftwareLevelField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ReportSoftwareLevelRequestType", Namespace="http://www.obrefen.com/webservices/office/2015/06/26/CWWSoftwareUpdateService")]
    public class ReportSoftwareLevelRequestType
    {
        
        private ReportedSoftwareLevelType ReportedSoftwareLevelField;

        private MultiFunctionDeviceSignatureType MultiFunctionDeviceSignatureField;

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false)]
        public ReportedSoftwareLevelType ReportedSoftwareLevel {
            get {
                return this.ReportedSoftwareLevelField;
            }
            set {
                this.ReportedSoftwareLevelField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=1)]
        public MultiFunctionDeviceSignatureType MultiFunctionDeviceSignature {
            get {
                return this.MultiFunctionDeviceSignatureField;
            }
            set {
                this.MultiFunctionDeviceSignatureField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ReportSoftwareUpdateStatusRequestType", Namespace="http://www.obrefen.com/webservices/office/2015/06/26/CWWSoftwareUpdateService")]
    public class ReportSoftwareUpdateStatusRequestType
    {
        
        private string PackageFileNameField;

        private MultiFunctionDeviceSignatureType MultiFunctionDeviceSignatureField;

        private UpgradeStatusType UpgradeStatusField;

        private ReportedSoftwareLevelType ReportedSoftwareLevelField;

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false)]
        public string PackageFileName {
            get {
                return this.PackageFileNameField;
            }
            set {
                this.PackageFileNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=1)]
        public MultiFunctionDeviceSignatureType MultiFunctionDeviceSignature {
            get {
                return this.MultiFunctionDeviceSignatureField;
            }
            set {
                this.MultiFunctionDeviceSignatureField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=2)]
        public UpgradeStatusType UpgradeStatus {
            get {
                return this.UpgradeStatusField;
            }
            set {
                this.UpgradeStatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public ReportedSoftwareLevelType ReportedSoftwareLevel {
            get {
                return this.ReportedSoftwareLevelField;
            }
            set {
                this.ReportedSoftwareLevelField = value;
            }
        }
    }

    public enum SoftwareAvailabilityStatusType
    {
        
        Available = 0,
        
        Unavailable = 1,
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SoftwareAvailabilityStatusDetailsType", Namespace="http://www.obrefen.com/webservices/office/2015/06/26/CWWSoftwareUpdateService")]
    public class SoftwareAvailabilityStatusDetailsType
    {
        
        private string SWPackageNameField;

        private string AvailablityStatusField;

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false)]
        public string SWPackageName {
            get {
                return this.SWPackageNameField;
            }
            set {
                this.SWPackageNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=1)]
        public string AvailablityStatus {
            get {
                return this.AvailablityStatusField;
            }
            set {
                this.AvailablityStatusField = value;
            }
        }
    }

    public enum TypeOfUpgradeType
    {
        
        Initial = 0,
        
        Scheduled = 1,
        
        None = 2,

        // The values a request's TypeOfUpgrade text parses to: blank is mandatory (try the initial
        // package, then the device's scheduled one), "android" the initial Android package,
        // "device" the package scheduled for the device.
        Default = 3,

        mandatory = Default,

        android = Initial,

        device = Scheduled,
    }

    public enum UpgradeDeviceType
    {
        
        Android = 0,
        
        MFD = 1,

        // The kinds the devices send (the stored AndroidDeviceUpgradeType numbering).
        ANDROID = Android,

        PRINTER = MFD,
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SoftwarePackageFileType", Namespace="http://www.obrefen.com/webservices/office/2015/06/26/CWWSoftwareUpdateService")]
    public class SoftwarePackageFileType
    {
        
        private string FilenameField;

        private string ChecksumField;

        private byte[] BytesField;

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false)]
        public string Filename {
            get {
                return this.FilenameField;
            }
            set {
                this.FilenameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false)]
        public string Checksum {
            get {
                return this.ChecksumField;
            }
            set {
                this.ChecksumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=1)]
        public byte[] Bytes {
            get {
                return this.BytesField;
            }
            set {
                this.BytesField = value;
            }
        }
    }
    
    
}
