using System;
using System.ServiceModel;
using System.Xml.Serialization;

namespace Obrefen.CWW.CWWLib.ConvenienceAuthentication.CADeviceService
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.obrefen.com/webservices/office/smart_auth/1", ConfigurationName="Obrefen.CWW.Services.ConvenienceAuthentication.SmartAuthenticationDevicePort")]
    public interface SmartAuthenticationDevicePort {
        
        // CODEGEN: Generating message contract since the wrapper name (InitiateLoginRequest) of message InitiateLoginRequest does not match the default value (InitiateLogin)
        [System.ServiceModel.OperationContractAttribute(Action="http://www.obrefen.com/webservices/office/smart_auth/1/SmartAuthenticationDevicePort/Ini" +
            "tiateLoginRequest", ReplyAction="http://www.obrefen.com/webservices/office/smart_auth/1/SmartAuthenticationDevicePort/Ini" +
            "tiateLoginResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.CWW.CWWLib.ConvenienceAuthentication.CADeviceService.UnauthorizedException), Action="http://www.w3.org/2005/08/addressing/soap/fault", Name="UnauthorizedException")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.CWW.CWWLib.ConvenienceAuthentication.CADeviceService.NotAllowedException), Action="http://www.w3.org/2005/08/addressing/soap/fault", Name="NotAllowedException")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Obrefen.CWW.CWWLib.ConvenienceAuthentication.CADeviceService.InitiateLoginResponse InitiateLogin(Obrefen.CWW.CWWLib.ConvenienceAuthentication.CADeviceService.InitiateLoginRequest1 request);
        
        // CODEGEN: Generating message contract since the wrapper name (ForceLogoutRequest) of message ForceLogoutRequest does not match the default value (ForceLogout)
        [System.ServiceModel.OperationContractAttribute(Action="http://www.obrefen.com/webservices/office/smart_auth/1/SmartAuthenticationDevicePort/For" +
            "ceLogoutRequest", ReplyAction="http://www.obrefen.com/webservices/office/smart_auth/1/SmartAuthenticationDevicePort/For" +
            "ceLogoutResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.CWW.CWWLib.ConvenienceAuthentication.CADeviceService.UnauthorizedException), Action="http://www.w3.org/2005/08/addressing/soap/fault", Name="UnauthorizedException")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.CWW.CWWLib.ConvenienceAuthentication.CADeviceService.NoSuchSessionException), Action="http://www.w3.org/2005/08/addressing/soap/fault", Name="NoSuchSessionException")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.CWW.CWWLib.ConvenienceAuthentication.CADeviceService.CannotAbortStartedJobsException), Action="http://www.w3.org/2005/08/addressing/soap/fault", Name="CannotAbortStartedJobsException")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Obrefen.CWW.CWWLib.ConvenienceAuthentication.CADeviceService.ForceLogoutResponse ForceLogout(Obrefen.CWW.CWWLib.ConvenienceAuthentication.CADeviceService.ForceLogoutRequest1 request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetInterfaceVersionRequest) of message GetInterfaceVersionRequest does not match the default value (GetInterfaceVersion)
        [System.ServiceModel.OperationContractAttribute(Action="http://www.obrefen.com/webservices/office/smart_auth/1/SmartAuthenticationDevicePort/Get" +
            "InterfaceVersionRequest", ReplyAction="http://www.obrefen.com/webservices/office/smart_auth/1/SmartAuthenticationDevicePort/Get" +
            "InterfaceVersionResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Obrefen.CWW.CWWLib.ConvenienceAuthentication.CADeviceService.GetInterfaceVersionResponse GetInterfaceVersion(Obrefen.CWW.CWWLib.ConvenienceAuthentication.CADeviceService.GetInterfaceVersionRequest1 request);
    }
}
