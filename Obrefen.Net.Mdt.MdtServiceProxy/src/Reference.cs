namespace Obrefen.Net.Mdt.MdtServiceProxy.MdtService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class Mdt33RefServerIFClient : System.ServiceModel.ClientBase<Obrefen.Net.Mdt.MdtServiceProxy.MdtService.Mdt33RefServerIF>, Obrefen.Net.Mdt.MdtServiceProxy.MdtService.Mdt33RefServerIF {
        
        public Mdt33RefServerIFClient() {
        }
        
        public Mdt33RefServerIFClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public Mdt33RefServerIFClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public Mdt33RefServerIFClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public Mdt33RefServerIFClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Obrefen.Net.Mdt.MdtServiceProxy.MdtService.BeginSessionResponse1 Obrefen.Net.Mdt.MdtServiceProxy.MdtService.Mdt33RefServerIF.BeginSession(Obrefen.Net.Mdt.MdtServiceProxy.MdtService.BeginSessionRequest request) {
            return base.Channel.BeginSession(request);
        }
        
        public Obrefen.Net.Mdt.MdtServiceProxy.MdtService.BeginSessionResponse BeginSession(string DeviceSerialNumber, string PlatformCode) {
            Obrefen.Net.Mdt.MdtServiceProxy.MdtService.BeginSessionRequest inValue = new Obrefen.Net.Mdt.MdtServiceProxy.MdtService.BeginSessionRequest();
            inValue.DeviceSerialNumber = DeviceSerialNumber;
            inValue.PlatformCode = PlatformCode;
            Obrefen.Net.Mdt.MdtServiceProxy.MdtService.BeginSessionResponse1 retVal = ((Obrefen.Net.Mdt.MdtServiceProxy.MdtService.Mdt33RefServerIF)(this)).BeginSession(inValue);
            return retVal.@return;
        }
        
        public Obrefen.Net.Mdt.MdtServiceProxy.MdtService.ResponseStatus CloseSession(string SessionId) {
            return base.Channel.CloseSession(SessionId);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Obrefen.Net.Mdt.MdtServiceProxy.MdtService.GetSessionStatusResponse1 Obrefen.Net.Mdt.MdtServiceProxy.MdtService.Mdt33RefServerIF.GetSessionStatus(Obrefen.Net.Mdt.MdtServiceProxy.MdtService.GetSessionStatusRequest request) {
            return base.Channel.GetSessionStatus(request);
        }
        
        public Obrefen.Net.Mdt.MdtServiceProxy.MdtService.GetSessionStatusResponse GetSessionStatus(string SessionId) {
            Obrefen.Net.Mdt.MdtServiceProxy.MdtService.GetSessionStatusRequest inValue = new Obrefen.Net.Mdt.MdtServiceProxy.MdtService.GetSessionStatusRequest();
            inValue.SessionId = SessionId;
            Obrefen.Net.Mdt.MdtServiceProxy.MdtService.GetSessionStatusResponse1 retVal = ((Obrefen.Net.Mdt.MdtServiceProxy.MdtService.Mdt33RefServerIF)(this)).GetSessionStatus(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Obrefen.Net.Mdt.MdtServiceProxy.MdtService.PingResponse1 Obrefen.Net.Mdt.MdtServiceProxy.MdtService.Mdt33RefServerIF.Ping(Obrefen.Net.Mdt.MdtServiceProxy.MdtService.PingRequest request) {
            return base.Channel.Ping(request);
        }
        
        public Obrefen.Net.Mdt.MdtServiceProxy.MdtService.PingResponse Ping() {
            Obrefen.Net.Mdt.MdtServiceProxy.MdtService.PingRequest inValue = new Obrefen.Net.Mdt.MdtServiceProxy.MdtService.PingRequest();
            Obrefen.Net.Mdt.MdtServiceProxy.MdtService.PingResponse1 retVal = ((Obrefen.Net.Mdt.MdtServiceProxy.MdtService.Mdt33RefServerIF)(this)).Ping(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Obrefen.Net.Mdt.MdtServiceProxy.MdtService.UploadResponse Obrefen.Net.Mdt.MdtServiceProxy.MdtService.Mdt33RefServerIF.Upload(Obrefen.Net.Mdt.MdtServiceProxy.MdtService.UploadRequest request) {
            return base.Channel.Upload(request);
        }
        
        public Obrefen.Net.Mdt.MdtServiceProxy.MdtService.ResponseStatus Upload(Obrefen.Net.Mdt.MdtServiceProxy.MdtService.TransactionInfo TransactionInfo, Obrefen.Net.Mdt.MdtServiceProxy.MdtService.Manifest Manifest, byte[] Attachment) {
            Obrefen.Net.Mdt.MdtServiceProxy.MdtService.UploadRequest inValue = new Obrefen.Net.Mdt.MdtServiceProxy.MdtService.UploadRequest();
            inValue.TransactionInfo = TransactionInfo;
            inValue.Manifest = Manifest;
            inValue.Attachment = Attachment;
            Obrefen.Net.Mdt.MdtServiceProxy.MdtService.UploadResponse retVal = ((Obrefen.Net.Mdt.MdtServiceProxy.MdtService.Mdt33RefServerIF)(this)).Upload(inValue);
            return retVal.UploadResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Obrefen.Net.Mdt.MdtServiceProxy.MdtService.UploadListResponse Obrefen.Net.Mdt.MdtServiceProxy.MdtService.Mdt33RefServerIF.UploadList(Obrefen.Net.Mdt.MdtServiceProxy.MdtService.UploadListRequest request) {
            return base.Channel.UploadList(request);
        }
        
        public Obrefen.Net.Mdt.MdtServiceProxy.MdtService.ResponseStatus UploadList(Obrefen.Net.Mdt.MdtServiceProxy.MdtService.UploadContainer[] UploadContainer) {
            Obrefen.Net.Mdt.MdtServiceProxy.MdtService.UploadListRequest inValue = new Obrefen.Net.Mdt.MdtServiceProxy.MdtService.UploadListRequest();
            inValue.UploadContainer = UploadContainer;
            Obrefen.Net.Mdt.MdtServiceProxy.MdtService.UploadListResponse retVal = ((Obrefen.Net.Mdt.MdtServiceProxy.MdtService.Mdt33RefServerIF)(this)).UploadList(inValue);
            return retVal.UploadListResult;
        }
    }
}

namespace Obrefen.Net.Mdt.MdtServiceProxy.MdtService {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:com.obrefen.dcs.mdt3.request")]
    public enum CheckSumStatus {
        
        ok,
        
        failed,
        
        notDone,
    }
}

namespace Obrefen.Net.Mdt.MdtServiceProxy.MdtService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="urn:com.obrefen.dcs.mdt3.request", ConfigurationName="MdtService.Mdt33RefServerIF")]
    public interface Mdt33RefServerIF {
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:com.obrefen.dcs.mdt3.request/Mdt33RefServerIF/BeginSession", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Obrefen.Net.Mdt.MdtServiceProxy.MdtService.BeginSessionResponse1 BeginSession(Obrefen.Net.Mdt.MdtServiceProxy.MdtService.BeginSessionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:com.obrefen.dcs.mdt3.request/Mdt33RefServerIF/CloseSession", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Obrefen.Net.Mdt.MdtServiceProxy.MdtService.ResponseStatus CloseSession(string SessionId);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:com.obrefen.dcs.mdt3.request/Mdt33RefServerIF/GetSessionStatus", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Obrefen.Net.Mdt.MdtServiceProxy.MdtService.GetSessionStatusResponse1 GetSessionStatus(Obrefen.Net.Mdt.MdtServiceProxy.MdtService.GetSessionStatusRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:com.obrefen.dcs.mdt3.request/Mdt33RefServerIF/Ping", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Obrefen.Net.Mdt.MdtServiceProxy.MdtService.PingResponse1 Ping(Obrefen.Net.Mdt.MdtServiceProxy.MdtService.PingRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:com.obrefen.dcs.mdt3.request/Mdt33RefServerIF/Upload", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Obrefen.Net.Mdt.MdtServiceProxy.MdtService.UploadResponse Upload(Obrefen.Net.Mdt.MdtServiceProxy.MdtService.UploadRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:com.obrefen.dcs.mdt3.request/Mdt33RefServerIF/UploadList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Obrefen.Net.Mdt.MdtServiceProxy.MdtService.UploadListResponse UploadList(Obrefen.Net.Mdt.MdtServiceProxy.MdtService.UploadListRequest request);
    }
}
