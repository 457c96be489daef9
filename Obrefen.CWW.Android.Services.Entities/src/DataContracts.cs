#pragma warning disable 1591

namespace Obrefen.CWW.Android.Services.Entities {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetInitialUpdateStatusRequestType", Namespace="http://www.obrefen.com/webservices/office/2015/06/26/CWWSoftwareUpdateService")]
    public class GetInitialUpdateStatusRequestType {
        
        private string UpgradeDeviceTypeField;
        
        private MultiFunctionDeviceSignatureType MultiFunctionDeviceSignatureField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false)]
        public string UpgradeDeviceType {
            get {
                return this.UpgradeDeviceTypeField;
            }
            set {
                this.UpgradeDeviceTypeField = value;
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
    [System.Runtime.Serialization.DataContractAttribute(Name="GetSoftwarePackageChunkCountRequestType", Namespace="http://www.obrefen.com/webservices/office/2015/06/26/CWWSoftwareUpdateService")]
    public class GetSoftwarePackageChunkCountRequestType {
        
        private string PackageFileNameField;
        
        private MultiFunctionDeviceSignatureType MultiFunctionDeviceSignatureField;
        
        private string TypeOfUpgradeField;
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=false, EmitDefaultValue=true, Order=2)]
        public string TypeOfUpgrade {
            get {
                return this.TypeOfUpgradeField;
            }
            set {
                this.TypeOfUpgradeField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetSoftwarePackageChunkCountResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetSoftwarePackageChunkCountResponse", Namespace="http://www.obrefen.com/webservices/office/2015/06/26/CWWSoftwareUpdateService", Order=0)]
        public Obrefen.CWW.Android.Services.Entities.GetSoftwarePackageChunkCountResponseType GetSoftwarePackageChunkCountResponse1;
        
        public GetSoftwarePackageChunkCountResponse() {
        }
        
        public GetSoftwarePackageChunkCountResponse(Obrefen.CWW.Android.Services.Entities.GetSoftwarePackageChunkCountResponseType GetSoftwarePackageChunkCountResponse1) {
            this.GetSoftwarePackageChunkCountResponse1 = GetSoftwarePackageChunkCountResponse1;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetSoftwarePackageChunkCountResponseType", Namespace="http://www.obrefen.com/webservices/office/2015/06/26/CWWSoftwareUpdateService")]
    public class GetSoftwarePackageChunkCountResponseType {
        
        private int ChunkCountField;
        
        private int ChunkSizeInBytesField;
        
        private int TotalPkgSizeInBytesField;

        private int ServerConfiguredRetryCountField;
        
        private string ChecksumField;

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int ChunkCount {
            get {
                return this.ChunkCountField;
            }
            set {
                this.ChunkCountField = value;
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
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int ChunkSizeInBytes {
            get {
                return this.ChunkSizeInBytesField;
            }
            set {
                this.ChunkSizeInBytesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int TotalPkgSizeInBytes {
            get {
                return this.TotalPkgSizeInBytesField;
            }
            set {
                this.TotalPkgSizeInBytesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired = true, Order = 3)]
        public int ServerConfiguredRetryCount
        {
            get
            {
                return this.ServerConfiguredRetryCountField;
            }
            set
            {
                this.ServerConfiguredRetryCountField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetSoftwarePackageChunkRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetSoftwarePackageChunkRequest", Namespace="http://www.obrefen.com/webservices/office/2015/06/26/CWWSoftwareUpdateService", Order=0)]
        public Obrefen.CWW.Android.Services.Entities.GetSoftwarePackageChunkRequestType GetSoftwarePackageChunkRequest1;
        
        public GetSoftwarePackageChunkRequest() {
        }
        
        public GetSoftwarePackageChunkRequest(Obrefen.CWW.Android.Services.Entities.GetSoftwarePackageChunkRequestType GetSoftwarePackageChunkRequest1) {
            this.GetSoftwarePackageChunkRequest1 = GetSoftwarePackageChunkRequest1;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetSoftwarePackageChunkRequestType", Namespace="http://www.obrefen.com/webservices/office/2015/06/26/CWWSoftwareUpdateService")]
    public class GetSoftwarePackageChunkRequestType {
        
        private string PackageFileNameField;
        
        private int OffsetField;
        
        private MultiFunctionDeviceSignatureType MultiFunctionDeviceSignatureField;
        
        private string TypeOfUpgradeField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false)]
        public string PackageFileName {
            get {
                return this.PackageFileNameField;
            }
            set {
                this.PackageFileNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=1)]
        public int Offset {
            get {
                return this.OffsetField;
            }
            set {
                this.OffsetField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=2)]
        public MultiFunctionDeviceSignatureType MultiFunctionDeviceSignature {
            get {
                return this.MultiFunctionDeviceSignatureField;
            }
            set {
                this.MultiFunctionDeviceSignatureField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=false, EmitDefaultValue=true, Order=3)]
        public string TypeOfUpgrade {
            get {
                return this.TypeOfUpgradeField;
            }
            set {
                this.TypeOfUpgradeField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetSoftwarePackageChunkResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetSoftwarePackageChunkResponse", Namespace="http://www.obrefen.com/webservices/office/2015/06/26/CWWSoftwareUpdateService", Order=0)]
        public Obrefen.CWW.Android.Services.Entities.GetSoftwarePackageChunkResponseType GetSoftwarePackageChunkResponse1;
        
        public GetSoftwarePackageChunkResponse() {
        }
        
        public GetSoftwarePackageChunkResponse(Obrefen.CWW.Android.Services.Entities.GetSoftwarePackageChunkResponseType GetSoftwarePackageChunkResponse1) {
            this.GetSoftwarePackageChunkResponse1 = GetSoftwarePackageChunkResponse1;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ReportInitialSoftwareUpdateStatusRequestType", Namespace="http://www.obrefen.com/webservices/office/2015/06/26/CWWSoftwareUpdateService")]
    public class ReportInitialSoftwareUpdateStatusRequestType {
        
        private string PackageFileNameField;
        
        private MultiFunctionDeviceSignatureType MultiFunctionDeviceSignatureField;
        
        private UpgradeStatusType UpgradeStatusField;
        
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
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class ReportSoftwareUpdateStatusResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obrefen.com/webservices/office/2015/06/26/CWWSoftwareUpdateService", Order=0)]
        public Obrefen.CWW.Android.Services.Entities.VoidResponseType VoidResponse;
        
        public ReportSoftwareUpdateStatusResponse() {
        }
        
        public ReportSoftwareUpdateStatusResponse(Obrefen.CWW.Android.Services.Entities.VoidResponseType VoidResponse) {
            this.VoidResponse = VoidResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SoftwarePackageChunkType", Namespace="http://www.obrefen.com/webservices/office/2015/06/26/CWWSoftwareUpdateService")]
    public class SoftwarePackageChunkType {
        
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="UpgradeStatusType", Namespace="http://www.obrefen.com/webservices/office/2015/06/26/CWWSoftwareUpdateService")]
    public class UpgradeStatusType {
        
        private string mDeviceUpgradeStatus;
        
        private string mDeviceUpgradeFailureReason;
        
        private System.DateTime mStatusDateTimeInGMT = System.DateTime.MinValue;

        private string mUpgradeDeviceType;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false)]
        public string DeviceUpgradeStatus {
            get {
                return this.mDeviceUpgradeStatus;
            }
            set {
                this.mDeviceUpgradeStatus = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string DeviceUpgradeFailureReason {
            get {
                return this.mDeviceUpgradeFailureReason;
            }
            set {
                this.mDeviceUpgradeFailureReason = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=2)]
        public System.DateTime StatusDateTimeInGMT {
            get {
                return this.mStatusDateTimeInGMT;
            }
            set {
                this.mStatusDateTimeInGMT = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=3)]
        public string UpgradeDeviceType {
            get {
                return this.mUpgradeDeviceType;
            }
            set {
                this.mUpgradeDeviceType = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetSoftwarePackageRequestType", Namespace="http://www.obrefen.com/webservices/office/2015/06/26/CWWSoftwareUpdateService")]
    public class GetSoftwarePackageRequestType {
        
        private string PackageFileNameField;
        
        private MultiFunctionDeviceSignatureType MultiFunctionDeviceSignatureField;
        
        private string TypeOfUpgradeField;
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=false, EmitDefaultValue=true, Order=2)]
        public string TypeOfUpgrade {
            get {
                return this.TypeOfUpgradeField;
            }
            set {
                this.TypeOfUpgradeField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetUpdateStatusRequestType", Namespace="http://www.obrefen.com/webservices/office/2015/06/26/CWWSoftwareUpdateService")]
    public class GetUpdateStatusRequestType {
        
        private string UpgradeDeviceTypeField;
        
        private MultiFunctionDeviceSignatureType MultiFunctionDeviceSignatureField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false)]
        public string UpgradeDeviceType {
            get {
                return this.UpgradeDeviceTypeField;
            }
            set {
                this.UpgradeDeviceTypeField = value;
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
}
#pragma warning restore 1591
