#pragma warning disable 1591

// The message contracts of the software update and level reporting services (the operations of
// ICWWSoftwareUpdateService and ICWWSoftwareLevelReportingService), their two reply data contracts
// and the faults they declare, which the generated files lack: each message carries one body part.
namespace Obrefen.CWW.Android.Services.Entities {

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetUpdateStatusRequest {

        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetUpdateStatusRequest", Namespace="http://www.obrefen.com/webservices/office/2015/06/26/CWWSoftwareUpdateService", Order=0)]
        public Obrefen.CWW.Android.Services.Entities.GetUpdateStatusRequestType GetUpdateStatusRequest1;

        public GetUpdateStatusRequest() {
        }

        public GetUpdateStatusRequest(Obrefen.CWW.Android.Services.Entities.GetUpdateStatusRequestType GetUpdateStatusRequest1) {
            this.GetUpdateStatusRequest1 = GetUpdateStatusRequest1;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetUpdateStatusResponse {

        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetUpdateStatusResponse", Namespace="http://www.obrefen.com/webservices/office/2015/06/26/CWWSoftwareUpdateService", Order=0)]
        public Obrefen.CWW.Android.Services.Entities.GetUpdateStatusResponseType GetUpdateStatusResponse1;

        public GetUpdateStatusResponse() {
        }

        public GetUpdateStatusResponse(Obrefen.CWW.Android.Services.Entities.GetUpdateStatusResponseType GetUpdateStatusResponse1) {
            this.GetUpdateStatusResponse1 = GetUpdateStatusResponse1;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetInitialUpdateStatusRequest {

        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetInitialUpdateStatusRequest", Namespace="http://www.obrefen.com/webservices/office/2015/06/26/CWWSoftwareUpdateService", Order=0)]
        public Obrefen.CWW.Android.Services.Entities.GetInitialUpdateStatusRequestType GetInitialUpdateStatusRequest1;

        public GetInitialUpdateStatusRequest() {
        }

        public GetInitialUpdateStatusRequest(Obrefen.CWW.Android.Services.Entities.GetInitialUpdateStatusRequestType GetInitialUpdateStatusRequest1) {
            this.GetInitialUpdateStatusRequest1 = GetInitialUpdateStatusRequest1;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetInitialUpdateStatusResponse {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obrefen.com/webservices/office/2015/06/26/CWWSoftwareUpdateService", Order=0)]
        public Obrefen.CWW.Android.Services.Entities.GetUpdateStatusResponseType GetUpdateStatusResponse;

        public GetInitialUpdateStatusResponse() {
        }

        public GetInitialUpdateStatusResponse(Obrefen.CWW.Android.Services.Entities.GetUpdateStatusResponseType GetUpdateStatusResponse) {
            this.GetUpdateStatusResponse = GetUpdateStatusResponse;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetSoftwarePackageRequest {

        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetSoftwarePackageRequest", Namespace="http://www.obrefen.com/webservices/office/2015/06/26/CWWSoftwareUpdateService", Order=0)]
        public Obrefen.CWW.Android.Services.Entities.GetSoftwarePackageRequestType GetSoftwarePackageRequest1;

        public GetSoftwarePackageRequest() {
        }

        public GetSoftwarePackageRequest(Obrefen.CWW.Android.Services.Entities.GetSoftwarePackageRequestType GetSoftwarePackageRequest1) {
            this.GetSoftwarePackageRequest1 = GetSoftwarePackageRequest1;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetSoftwarePackageResponse {

        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetSoftwarePackageResponse", Namespace="http://www.obrefen.com/webservices/office/2015/06/26/CWWSoftwareUpdateService", Order=0)]
        public Obrefen.CWW.Android.Services.Entities.GetSoftwarePackageResponseType GetSoftwarePackageResponse1;

        public GetSoftwarePackageResponse() {
        }

        public GetSoftwarePackageResponse(Obrefen.CWW.Android.Services.Entities.GetSoftwarePackageResponseType GetSoftwarePackageResponse1) {
            this.GetSoftwarePackageResponse1 = GetSoftwarePackageResponse1;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetSoftwarePackageChunkCountRequest {

        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetSoftwarePackageChunkCountRequest", Namespace="http://www.obrefen.com/webservices/office/2015/06/26/CWWSoftwareUpdateService", Order=0)]
        public Obrefen.CWW.Android.Services.Entities.GetSoftwarePackageChunkCountRequestType GetSoftwarePackageChunkCountRequest1;

        public GetSoftwarePackageChunkCountRequest() {
        }

        public GetSoftwarePackageChunkCountRequest(Obrefen.CWW.Android.Services.Entities.GetSoftwarePackageChunkCountRequestType GetSoftwarePackageChunkCountRequest1) {
            this.GetSoftwarePackageChunkCountRequest1 = GetSoftwarePackageChunkCountRequest1;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class ReportSoftwareUpdateStatusRequest {

        [System.ServiceModel.MessageBodyMemberAttribute(Name="ReportSoftwareUpdateStatusRequest", Namespace="http://www.obrefen.com/webservices/office/2015/06/26/CWWSoftwareUpdateService", Order=0)]
        public Obrefen.CWW.Android.Services.Entities.ReportSoftwareUpdateStatusRequestType ReportSoftwareUpdateStatusRequest1;

        public ReportSoftwareUpdateStatusRequest() {
        }

        public ReportSoftwareUpdateStatusRequest(Obrefen.CWW.Android.Services.Entities.ReportSoftwareUpdateStatusRequestType ReportSoftwareUpdateStatusRequest1) {
            this.ReportSoftwareUpdateStatusRequest1 = ReportSoftwareUpdateStatusRequest1;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class ReportInitialSoftwareUpdateStatusRequest {

        [System.ServiceModel.MessageBodyMemberAttribute(Name="ReportInitialSoftwareUpdateStatusRequest", Namespace="http://www.obrefen.com/webservices/office/2015/06/26/CWWSoftwareUpdateService", Order=0)]
        public Obrefen.CWW.Android.Services.Entities.ReportInitialSoftwareUpdateStatusRequestType ReportInitialSoftwareUpdateStatusRequest1;

        public ReportInitialSoftwareUpdateStatusRequest() {
        }

        public ReportInitialSoftwareUpdateStatusRequest(Obrefen.CWW.Android.Services.Entities.ReportInitialSoftwareUpdateStatusRequestType ReportInitialSoftwareUpdateStatusRequest1) {
            this.ReportInitialSoftwareUpdateStatusRequest1 = ReportInitialSoftwareUpdateStatusRequest1;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class ReportSoftwareLevelRequest {

        [System.ServiceModel.MessageBodyMemberAttribute(Name="ReportSoftwareLevelRequest", Namespace="http://www.obrefen.com/webservices/office/2015/06/26/CWWSoftwareUpdateService", Order=0)]
        public Obrefen.CWW.Android.Services.Entities.ReportSoftwareLevelRequestType ReportSoftwareLevelRequest1;

        public ReportSoftwareLevelRequest() {
        }

        public ReportSoftwareLevelRequest(Obrefen.CWW.Android.Services.Entities.ReportSoftwareLevelRequestType ReportSoftwareLevelRequest1) {
            this.ReportSoftwareLevelRequest1 = ReportSoftwareLevelRequest1;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class ReportSoftwareLevelResponse {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obrefen.com/webservices/office/2015/06/26/CWWSoftwareUpdateService", Order=0)]
        public Obrefen.CWW.Android.Services.Entities.VoidResponseType VoidResponse;

        public ReportSoftwareLevelResponse() {
        }

        public ReportSoftwareLevelResponse(Obrefen.CWW.Android.Services.Entities.VoidResponseType VoidResponse) {
            this.VoidResponse = VoidResponse;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetUpdateStatusResponseType", Namespace="http://www.obrefen.com/webservices/office/2015/06/26/CWWSoftwareUpdateService")]
    public class GetUpdateStatusResponseType {

        private SoftwareAvailabilityStatusDetailsType SoftwareAvailabilityStatusDetailsField;

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false)]
        public SoftwareAvailabilityStatusDetailsType SoftwareAvailabilityStatusDetails {
            get {
                return this.SoftwareAvailabilityStatusDetailsField;
            }
            set {
                this.SoftwareAvailabilityStatusDetailsField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetSoftwarePackageResponseType", Namespace="http://www.obrefen.com/webservices/office/2015/06/26/CWWSoftwareUpdateService")]
    public class GetSoftwarePackageResponseType {

        private SoftwarePackageFileType SoftwarePackageFileField;

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false)]
        public SoftwarePackageFileType SoftwarePackageFile {
            get {
                return this.SoftwarePackageFileField;
            }
            set {
                this.SoftwarePackageFileField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="InternalServerError", Namespace="http://www.obrefen.com/webservices/office/2015/06/26/CWWSoftwareUpdateService")]
    public class InternalServerError {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="InvalidUpgradeDeviceType", Namespace="http://www.obrefen.com/webservices/office/2015/06/26/CWWSoftwareUpdateService")]
    public class InvalidUpgradeDeviceType {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="NoSuchSoftwarePackage", Namespace="http://www.obrefen.com/webservices/office/2015/06/26/CWWSoftwareUpdateService")]
    public class NoSuchSoftwarePackage {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="InvalidDeviceUpgradeStatus", Namespace="http://www.obrefen.com/webservices/office/2015/06/26/CWWSoftwareUpdateService")]
    public class InvalidDeviceUpgradeStatus {
    }
}
#pragma warning restore 1591
