// The request, response and data types of the MDT reference service (urn:com.obrefen.dcs.mdt3.request)
// that the generated Mdt33RefServerIF contract and its client pass, in the form the service
// reference generates them for XmlSerializer messages.
namespace Obrefen.Net.Mdt.MdtServiceProxy.MdtService {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:com.obrefen.dcs.mdt3.request")]
    public partial class ResponseStatus {

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int Code { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Detail { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string Reason { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:com.obrefen.dcs.mdt3.request")]
    public partial class BeginSessionResponse {

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool MultipartUploadSupported { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public ResponseStatus ResponseStatus { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string SessionId { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string SessionServer { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:com.obrefen.dcs.mdt3.request")]
    public partial class ContainerStatus {

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public long BytesReceived { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public CheckSumStatus CheckSumStatus { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string ContainerName { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:com.obrefen.dcs.mdt3.request")]
    public partial class GetSessionStatusResponse {

        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("ContainerStatus")]
        public ContainerStatus[] ContainerStatusList { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public long CurrentSessionDuration { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public ResponseStatus ResponseStatus { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:com.obrefen.dcs.mdt3.request")]
    public partial class PingResponse {

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string ServerTime { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:com.obrefen.dcs.mdt3.request")]
    public partial class ManifestEntry {

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Format { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string FormatVersion { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string Name { get; set; }

        [System.Xml.Serialization.XmlArrayAttribute(Order=3)]
        [System.Xml.Serialization.XmlArrayItemAttribute("ServiceKey")]
        public string[] ServiceKeyList { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string Type { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:com.obrefen.dcs.mdt3.request")]
    public partial class Manifest {

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string DeviceID { get; set; }

        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("ManifestEntry")]
        public ManifestEntry[] ManifestEntryCollection { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string OriginalSessionId { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:com.obrefen.dcs.mdt3.request")]
    public partial class TransactionInfo {

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public long ByteOffset { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public long CheckSum { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int ChunkSize { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string ContainerName { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string Encoding { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool LastChunk { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string SessionId { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:com.obrefen.dcs.mdt3.request")]
    public partial class UploadContainer {

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public TransactionInfo TransactionInfo { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public Manifest Manifest { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary", Order=2)]
        public byte[] Attachment { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="BeginSession", WrapperNamespace="urn:com.obrefen.dcs.mdt3.request", IsWrapped=true)]
    public partial class BeginSessionRequest {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:com.obrefen.dcs.mdt3.request", Order=0)]
        public string DeviceSerialNumber;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:com.obrefen.dcs.mdt3.request", Order=1)]
        public string PlatformCode;

        public BeginSessionRequest() {
        }

        public BeginSessionRequest(string DeviceSerialNumber, string PlatformCode) {
            this.DeviceSerialNumber = DeviceSerialNumber;
            this.PlatformCode = PlatformCode;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="BeginSessionResponse", WrapperNamespace="urn:com.obrefen.dcs.mdt3.request", IsWrapped=true)]
    public partial class BeginSessionResponse1 {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:com.obrefen.dcs.mdt3.request", Order=0)]
        public Obrefen.Net.Mdt.MdtServiceProxy.MdtService.BeginSessionResponse @return;

        public BeginSessionResponse1() {
        }

        public BeginSessionResponse1(Obrefen.Net.Mdt.MdtServiceProxy.MdtService.BeginSessionResponse @return) {
            this.@return = @return;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSessionStatus", WrapperNamespace="urn:com.obrefen.dcs.mdt3.request", IsWrapped=true)]
    public partial class GetSessionStatusRequest {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:com.obrefen.dcs.mdt3.request", Order=0)]
        public string SessionId;

        public GetSessionStatusRequest() {
        }

        public GetSessionStatusRequest(string SessionId) {
            this.SessionId = SessionId;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSessionStatusResponse", WrapperNamespace="urn:com.obrefen.dcs.mdt3.request", IsWrapped=true)]
    public partial class GetSessionStatusResponse1 {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:com.obrefen.dcs.mdt3.request", Order=0)]
        public Obrefen.Net.Mdt.MdtServiceProxy.MdtService.GetSessionStatusResponse result;

        public GetSessionStatusResponse1() {
        }

        public GetSessionStatusResponse1(Obrefen.Net.Mdt.MdtServiceProxy.MdtService.GetSessionStatusResponse result) {
            this.result = result;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="Ping", WrapperNamespace="urn:com.obrefen.dcs.mdt3.request", IsWrapped=true)]
    public partial class PingRequest {

        public PingRequest() {
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="PingResponse", WrapperNamespace="urn:com.obrefen.dcs.mdt3.request", IsWrapped=true)]
    public partial class PingResponse1 {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:com.obrefen.dcs.mdt3.request", Order=0)]
        public Obrefen.Net.Mdt.MdtServiceProxy.MdtService.PingResponse @return;

        public PingResponse1() {
        }

        public PingResponse1(Obrefen.Net.Mdt.MdtServiceProxy.MdtService.PingResponse @return) {
            this.@return = @return;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="Upload", WrapperNamespace="urn:com.obrefen.dcs.mdt3.request", IsWrapped=true)]
    public partial class UploadRequest {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:com.obrefen.dcs.mdt3.request", Order=0)]
        public Obrefen.Net.Mdt.MdtServiceProxy.MdtService.TransactionInfo TransactionInfo;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:com.obrefen.dcs.mdt3.request", Order=1)]
        public Obrefen.Net.Mdt.MdtServiceProxy.MdtService.Manifest Manifest;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:com.obrefen.dcs.mdt3.request", Order=2)]
        public byte[] Attachment;

        public UploadRequest() {
        }

        public UploadRequest(Obrefen.Net.Mdt.MdtServiceProxy.MdtService.TransactionInfo TransactionInfo, Obrefen.Net.Mdt.MdtServiceProxy.MdtService.Manifest Manifest, byte[] Attachment) {
            this.TransactionInfo = TransactionInfo;
            this.Manifest = Manifest;
            this.Attachment = Attachment;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UploadResponse", WrapperNamespace="urn:com.obrefen.dcs.mdt3.request", IsWrapped=true)]
    public partial class UploadResponse {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:com.obrefen.dcs.mdt3.request", Order=0)]
        public Obrefen.Net.Mdt.MdtServiceProxy.MdtService.ResponseStatus UploadResult;

        public UploadResponse() {
        }

        public UploadResponse(Obrefen.Net.Mdt.MdtServiceProxy.MdtService.ResponseStatus UploadResult) {
            this.UploadResult = UploadResult;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UploadList", WrapperNamespace="urn:com.obrefen.dcs.mdt3.request", IsWrapped=true)]
    public partial class UploadListRequest {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:com.obrefen.dcs.mdt3.request", Order=0)]
        public Obrefen.Net.Mdt.MdtServiceProxy.MdtService.UploadContainer[] UploadContainer;

        public UploadListRequest() {
        }

        public UploadListRequest(Obrefen.Net.Mdt.MdtServiceProxy.MdtService.UploadContainer[] UploadContainer) {
            this.UploadContainer = UploadContainer;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UploadListResponse", WrapperNamespace="urn:com.obrefen.dcs.mdt3.request", IsWrapped=true)]
    public partial class UploadListResponse {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:com.obrefen.dcs.mdt3.request", Order=0)]
        public Obrefen.Net.Mdt.MdtServiceProxy.MdtService.ResponseStatus UploadListResult;

        public UploadListResponse() {
        }

        public UploadListResponse(Obrefen.Net.Mdt.MdtServiceProxy.MdtService.ResponseStatus UploadListResult) {
            this.UploadListResult = UploadListResult;
        }
    }

}
