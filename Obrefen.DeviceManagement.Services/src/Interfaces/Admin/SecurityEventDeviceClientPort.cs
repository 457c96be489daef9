namespace Obrefen.DeviceManagement.Services.Interfaces.Admin {
    using System;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.obrefen.com/webservices/SecurityEventClientDeviceClient/1", Name="ABCDE", ConfigurationName="Obrefen.DeviceManagement.Services.Interfaces.Admin.SecurityEventDeviceClientPort")]
    public interface SecurityEventDeviceClientPort {
        
        [System.ServiceModel.OperationContractAttribute(Name="SecurityEventRequest", Action="http://xml.namespaces.obrefen.com/enterprise/SecurityEventClient/1/SecurityEvent", ReplyAction="http://xml.namespaces.obrefen.com/enterprise/SecurityEventClient/1/SecurityEvent")]
        SecurityEventResponse SecurityEvent(SecurityEventRequest SecurityEventSchema_SecurityEventItemPayload);
    }
}
