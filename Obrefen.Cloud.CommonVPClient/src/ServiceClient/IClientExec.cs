#pragma warning disable 1591

namespace Obrefen.Cloud.CommonVPClient.ServiceClient {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ServiceClient.IClientExec")]
    public interface IClientExec {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IClientExec/InstallPrinter", ReplyAction="http://tempuri.org/IClientExec/InstallPrinterResponse")]
        Obrefen.Cloud.CommonVPClient.ServiceClient.InstallResult InstallPrinter(Obrefen.Cloud.CommonVPClient.ServiceClient.InstallDeviceData installInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IClientExec/IsInstallRequired", ReplyAction="http://tempuri.org/IClientExec/IsInstallRequiredResponse")]
        Obrefen.Cloud.CommonVPClient.ServiceClient.InstallRequiredResult IsInstallRequired(Obrefen.Cloud.CommonVPClient.ServiceClient.InstallDeviceData installInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IClientExec/IsEligibleForDriverConfigUpdate", ReplyAction="http://tempuri.org/IClientExec/IsEligibleForDriverConfigUpdateResponse")]
        Obrefen.Cloud.CommonVPClient.ServiceClient.DriverConfigUpdateEligibilityResult IsEligibleForDriverConfigUpdate();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IClientExec/StoreDriverConfigurationFile", ReplyAction="http://tempuri.org/IClientExec/StoreDriverConfigurationFileResponse")]
        Obrefen.Cloud.CommonVPClient.ServiceClient.StoreDriverConfigurationResult StoreDriverConfigurationFile(byte[] content);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IClientExec/GetDeviceIds", ReplyAction="http://tempuri.org/IClientExec/GetDeviceIdsResponse")]
        Obrefen.Cloud.CommonVPClient.ServiceClient.DeviceData GetDeviceIds();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IClientExec/UpdateProperties", ReplyAction="http://tempuri.org/IClientExec/UpdatePropertiesResponse")]
        Obrefen.Cloud.CommonVPClient.ServiceClient.InstallResult UpdateProperties(Obrefen.Cloud.CommonVPClient.ServiceClient.InstallDeviceData installInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IClientExec/ShimHomeWorker", ReplyAction="http://tempuri.org/IClientExec/ShimHomeWorkerResponse")]
        Obrefen.Cloud.CommonVPClient.ServiceClient.InstallResult ShimHomeWorker();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IClientExec/UnShimHomeWorker", ReplyAction="http://tempuri.org/IClientExec/UnShimHomeWorkerResponse")]
        Obrefen.Cloud.CommonVPClient.ServiceClient.InstallResult UnShimHomeWorker();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IClientExec/GetHomeWorkerHealthState", ReplyAction="http://tempuri.org/IClientExec/GetHomeWorkerHealthStateResponse")]
        Obrefen.Cloud.CommonVPClient.ServiceClient.InstallResult GetHomeWorkerHealthState(Obrefen.Cloud.CommonVPClient.ServiceClient.HomeworkerParameters parameters);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IClientExec/InstallGhostscript", ReplyAction="http://tempuri.org/IClientExec/InstallGhostscriptResponse")]
        Obrefen.Cloud.CommonVPClient.ServiceClient.InstallResult InstallGhostscript(Obrefen.Cloud.CommonVPClient.ServiceClient.GhostscriptInstallParams installParams);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IClientExec/InstallDeviceByDefinition", ReplyAction="http://tempuri.org/IClientExec/InstallDeviceByDefinitionResponse")]
        Obrefen.Cloud.CommonVPClient.ServiceClient.InstallResult InstallDeviceByDefinition(Obrefen.Cloud.CommonVPClient.ServiceClient.InstallDeviceDefinitionData deviceData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IClientExec/InstallIPPDevice", ReplyAction="http://tempuri.org/IClientExec/InstallIPPDeviceResponse")]
        Obrefen.Cloud.CommonVPClient.ServiceClient.InstallResult InstallIPPDevice(Obrefen.Cloud.CommonVPClient.ServiceClient.IPPDeviceInstallationParameter ippParam);
    }
}

#pragma warning restore 1591
