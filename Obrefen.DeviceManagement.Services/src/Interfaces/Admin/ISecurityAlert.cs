using System.ServiceModel;
using SecurityEntities = Obrefen.DeviceManagement.Entities.Security;
namespace Obrefen.DeviceManagement.Services.Interfaces.Admin
{
    /// <summary>
    /// Sessions are allowed but not required, and the binding decides.
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Allowed)]
    public interface ISecurityAlert
    {
        /// <summary>
        /// Has no return value, but is not marked one-way, so callers still wait for a reply.
        /// </summary>
        [OperationContract]
        void SecurityEvent(SecurityEntities.BreachNotifyItem breachNotifyItem);
    }
}
