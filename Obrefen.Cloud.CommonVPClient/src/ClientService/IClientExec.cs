using System.ServiceModel;

namespace Obrefen.Cloud.CommonVPClient.ClientService
{
    /// <summary>
    /// Operations executed by the client service
    /// </summary>
    [ServiceContract]
    public interface IClientExec
    {
        /// <summary>
        /// Each member is a WCF operation. Changing a name or signature changes the contract, so
        /// client and service must be updated together.
        /// </summary>
        [OperationContract]
        InstallResult InstallPrinter(InstallDeviceData installInfo);

        [OperationContract]
        InstallRequiredResult IsInstallRequired(InstallDeviceData installInfo);

        [OperationContract]
        DriverConfigUpdateEligibilityResult IsEligibleForDriverConfigUpdate();

        [OperationContract]
        StoreDriverConfigurationResult StoreDriverConfigurationFile(byte[] content);

        [OperationContract]
        DeviceData GetDeviceIds();

        [OperationContract]
        InstallResult UpdateProperties(InstallDeviceData installInfo);

        /// <summary>
        /// Shim, unshim and health-state calls also report through InstallResult, so callers check
        /// one result type.
        /// </summary>
        [OperationContract]
        InstallResult ShimHomeWorker();

        [OperationContract]
        InstallResult UnShimHomeWorker();

        [OperationContract]
        InstallResult GetHomeWorkerHealthState(HomeworkerParameters parameters);

        [OperationContract]
        InstallResult InstallGhostscript(GhostscriptInstallParams installParams);

        [OperationContract]
        InstallResult InstallDeviceByDefinition(InstallDeviceDefinitionData deviceData);

        [OperationContract]
        InstallResult InstallIPPDevice(IPPDeviceInstallationParameter ippParam);
    }
}
