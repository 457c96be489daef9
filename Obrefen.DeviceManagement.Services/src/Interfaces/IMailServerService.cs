using System.ServiceModel;
using Obrefen.DeviceManagement.Entities.MailServers;

namespace Obrefen.DeviceManagement.Services.Interfaces
{
    /// <summary>
    /// Mail server settings are looked up by owner type, so each owner type has its own incoming
    /// and outgoing server.
    /// </summary>
    [ServiceContract]
    public interface IMailServerService
    {
        [OperationContract]
        MailServerIncoming GetIncomingMailServer(MailServerOwnerType mailServerOwnerType);
        [OperationContract]
        MailServerOutgoing GetOutgoingMailServer(MailServerOwnerType mailServerOwnerType);
    }    
}
