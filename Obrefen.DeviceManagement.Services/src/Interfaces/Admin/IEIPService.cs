using System.ServiceModel;
using Obrefen.DeviceManagement.Services.ErrorHandling;
using EIPEntities = Obrefen.DeviceManagement.Entities.EIP;

namespace Obrefen.DeviceManagement.Services.Interfaces.Admin
{
    /// <summary>
    /// Sessions are allowed but not required, so the binding decides whether a session is used.
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Allowed)]
    public interface IEIPService
    {
        /// <summary>
        /// Adds or updates in one call; a failure is reported as a CustomFaultException fault.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(CustomFaultException))]
        void AddUpdateEIPCannedApp(EIPEntities.EIPCannedApp eipCannedApp);
    }
}
