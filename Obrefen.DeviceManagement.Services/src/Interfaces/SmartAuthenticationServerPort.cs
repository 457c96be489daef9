namespace Obrefen.DeviceManagement.Services.Interfaces {
    using System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.obrefen.com/webservices/office/smart_auth/1")]
    public enum AuthenticationType : int
    {

        xeNDS = 0,

        xeKERBEROS = 1,

        xeSMB = 2,

        xeLDAP = 3,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.obrefen.com/webservices/office/smart_auth/1")]
    public enum CloseSessionReasonType : int
    {

        xeFailedNetworkLogin = 0,

        xeUnusableInformation = 1,

        xeUserInitiated = 2,

        xePowerOn = 3,

        xeOther = 4,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.obrefen.com/webservices/office/smart_auth/1", ConfigurationName="Obrefen.DeviceManagement.Services.Interfaces.SmartAuthenticationServerPort")]
    [DispatchByBodyElementBehaviorAttribute()]
    public interface SmartAuthenticationServerPort {

        [System.ServiceModel.OperationContractAttribute(ReplyAction="*")]
        [DispatchBodyElement("http://www.obrefen.com/webservices/office/smart_auth/1:ValidateAndContinueRequ" +
            "est")]
        [System.ServiceModel.FaultContractAttribute(typeof(NoSuchSessionException), Action="http://www.w3.org/2005/08/addressing/soap/fault", Name="NoSuchSessionException")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnrecognizedFieldException), Action="http://www.w3.org/2005/08/addressing/soap/fault", Name="UnrecognizedFieldException")]
        [System.ServiceModel.FaultContractAttribute(typeof(AbortException), Action="http://www.w3.org/2005/08/addressing/soap/fault", Name="AbortException")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        ValidateAndContinueResponse1 ValidateAndContinue(ValidateAndContinueRequest1 request);

        [System.ServiceModel.OperationContractAttribute(ReplyAction="*")]
        [DispatchBodyElement("http://www.obrefen.com/webservices/office/smart_auth/1:CloseSessionRequest")]
        [System.ServiceModel.FaultContractAttribute(typeof(NoSuchSessionException), Action="http://www.w3.org/2005/08/addressing/soap/fault", Name="NoSuchSessionException")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        CloseSessionResponse CloseSession(CloseSessionRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(ReplyAction="*")]
        [DispatchBodyElement("http://www.obrefen.com/webservices/office/smart_auth/1:InitAuthenticationSessionRequest")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        InitAuthenticationSessionResponse InitAuthenticationSession(InitAuthenticationSessionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="*")]
        void UnrecognizedMessageHandler(System.ServiceModel.Channels.Message msg);
        
        [System.ServiceModel.OperationContractAttribute(ReplyAction="*")]
        string SayHello(string msg);
    }
}
