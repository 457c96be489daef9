namespace Obrefen.DeviceManagement.Services.ConvenienceAuthentication {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.obrefen.com/webservices/office/smart_auth/1", ConfigurationName="Obrefen.DeviceManagement.Services.SmartAuthenticationDevicePort")]
    public interface SmartAuthenticationDevicePort {

        [System.ServiceModel.OperationContractAttribute(Action="http://www.obrefen.com/webservices/office/smart_auth/1/SmartAuthenticationDevicePo" +
            "rt/InitiateLoginRequest", ReplyAction="http://www.obrefen.com/webservices/office/smart_auth/1/SmartAuthenticationDevicePo" +
            "rt/InitiateLoginResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.DeviceManagement.Services.ConvenienceAuthentication.UnauthorizedException), Action="http://www.w3.org/2005/08/addressing/soap/fault", Name="UnauthorizedException")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.DeviceManagement.Services.ConvenienceAuthentication.NotAllowedException), Action="http://www.w3.org/2005/08/addressing/soap/fault", Name="NotAllowedException")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Obrefen.DeviceManagement.Services.ConvenienceAuthentication.InitiateLoginResponse InitiateLogin(Obrefen.DeviceManagement.Services.ConvenienceAuthentication.InitiateLoginRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.obrefen.com/webservices/office/smart_auth/1/SmartAuthenticationDevicePo" +
            "rt/ForceLogoutRequest", ReplyAction="http://www.obrefen.com/webservices/office/smart_auth/1/SmartAuthenticationDevicePo" +
            "rt/ForceLogoutResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.DeviceManagement.Services.ConvenienceAuthentication.UnauthorizedException), Action="http://www.w3.org/2005/08/addressing/soap/fault", Name="UnauthorizedException")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.DeviceManagement.Services.ConvenienceAuthentication.NoSuchSessionException), Action="http://www.w3.org/2005/08/addressing/soap/fault", Name="NoSuchSessionException")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.DeviceManagement.Services.ConvenienceAuthentication.CannotAbortStartedJobsException), Action="http://www.w3.org/2005/08/addressing/soap/fault", Name="CannotAbortStartedJobsException")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Obrefen.DeviceManagement.Services.ConvenienceAuthentication.ForceLogoutResponse ForceLogout(Obrefen.DeviceManagement.Services.ConvenienceAuthentication.ForceLogoutRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.obrefen.com/webservices/office/smart_auth/1/SmartAuthenticationDevicePo" +
            "rt/GetInterfaceVersionRequest", ReplyAction="http://www.obrefen.com/webservices/office/smart_auth/1/SmartAuthenticationDevicePo" +
            "rt/GetInterfaceVersionResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Obrefen.DeviceManagement.Services.ConvenienceAuthentication.GetInterfaceVersionResponse GetInterfaceVersion(Obrefen.DeviceManagement.Services.ConvenienceAuthentication.GetInterfaceVersionRequest1 request);
    }
}
