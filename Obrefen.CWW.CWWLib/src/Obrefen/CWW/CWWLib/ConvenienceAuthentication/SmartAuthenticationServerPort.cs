using System;
using System.ServiceModel;
using System.Xml.Serialization;

namespace Obrefen.CWW.CWWLib.ConvenienceAuthentication
{
    using System.Xml.Serialization;
    using System.Xml.Schema;
    
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/office/smart_auth/1")]
    public enum AuthenticationType {
        
        xeNDS,
        
        xeKERBEROS,
        
        xeSMB,
        
        xeLDAP,
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/office/smart_auth/1")]
    public enum CloseSessionReasonType {
        
        xeFailedNetworkLogin,
        
        xeUnusableInformation,
        
        xeUserInitiated,
        
        xePowerOn,
        
        xeOther,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.obrefen.com/webservices/office/smart_auth/1", ConfigurationName="Obrefen.CWW.CWWLib.ConvenienceAuthentication.SmartAuthenticationServerPort")]
    [DispatchByBodyElementBehaviorAttribute()]
    public interface SmartAuthenticationServerPort {
        
        [System.ServiceModel.OperationContractAttribute(ReplyAction="*")]
        [DispatchBodyElementAttribute("http://www.obrefen.com/webservices/office/smart_auth/1:ValidateAndContinueRequest")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.CWW.CWWLib.ConvenienceAuthentication.NoSuchSessionException), Action="http://www.w3.org/2005/08/addressing/soap/fault", Name="NoSuchSessionException")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.CWW.CWWLib.ConvenienceAuthentication.UnrecognizedFieldException), Action="http://www.w3.org/2005/08/addressing/soap/fault", Name="UnrecognizedFieldException")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.CWW.CWWLib.ConvenienceAuthentication.AbortException), Action="http://www.w3.org/2005/08/addressing/soap/fault", Name="AbortException")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Obrefen.CWW.CWWLib.ConvenienceAuthentication.ValidateAndContinueResponse1 ValidateAndContinue(Obrefen.CWW.CWWLib.ConvenienceAuthentication.ValidateAndContinueRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(ReplyAction="*")]
        [DispatchBodyElementAttribute("http://www.obrefen.com/webservices/office/smart_auth/1:CloseSessionRequest")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.CWW.CWWLib.ConvenienceAuthentication.NoSuchSessionException), Action="http://www.w3.org/2005/08/addressing/soap/fault", Name="NoSuchSessionException")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Obrefen.CWW.CWWLib.ConvenienceAuthentication.CloseSessionResponse CloseSession(Obrefen.CWW.CWWLib.ConvenienceAuthentication.CloseSessionRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(ReplyAction="*")]
        [DispatchBodyElementAttribute("http://www.obrefen.com/webservices/office/smart_auth/1:InitAuthenticationSessionRequest")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Obrefen.CWW.CWWLib.ConvenienceAuthentication.InitAuthenticationSessionResponse InitAuthenticationSession(Obrefen.CWW.CWWLib.ConvenienceAuthentication.InitAuthenticationSessionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="*")]
        void UnrecognizedMessageHandler(System.ServiceModel.Channels.Message msg);

        [System.ServiceModel.OperationContractAttribute(ReplyAction="*")]
        string SayHello(string msg);
    }
}
