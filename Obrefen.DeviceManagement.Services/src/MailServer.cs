/*
 * Serves mail server requests by passing the caller's owner type straight to the incoming or
 * outgoing mail server manager and returning that manager's result. The class holds no state of
 * its own, so each call depends only on its argument and on the managers.
 */
using System.ServiceModel;
using System.ServiceModel.Web;
using Obrefen.DeviceManagement.Entities.MailServers;
using Obrefen.DeviceManagement.Services.Interfaces;
using Obrefen.DeviceManagement.Business.MailServers;

namespace Obrefen.DeviceManagement.Services
{
    /// <summary>
    /// This class handles mail server related functions, such as get, set and delete functions.
    /// </summary>
    public class MailServer : IMailServerService
    {
        #region Methods

        /// <summary>
        /// This method returns the incoming mail server that was set by the given service.
        /// </summary>
        /// <param name="mailServerOwnerType">the mail server owner whose incoming mail server is requested for.</param>
        /// <returns>If succeededs, the instance of MailServerIncoming will be returned; otherwise return null.</returns>
        public Entities.MailServers.MailServerIncoming GetIncomingMailServer(Entities.MailServers.MailServerOwnerType mailServerOwnerType)
        {
            // The incoming lookup goes through GetByServerType, while the outgoing lookup below
            // uses GetByServerOwnerType; both receive the same owner type value unchanged.
            return MailServerIncomingManager.GetByServerType(mailServerOwnerType);
        }

        /// <summary>
        /// This method returns the outgoing mail server that was set by the given service.
        /// </summary>
        /// <param name="mailServerOwnerType">the mail server owner whose outgoing mail server is requested for.</param>
        /// <returns>If succeededs, the instance of MailServerOutgoing will be returned; otherwise return null.</returns>
        public Entities.MailServers.MailServerOutgoing GetOutgoingMailServer(Entities.MailServers.MailServerOwnerType mailServerOwnerType)
        {
            // Whatever the outgoing manager returns is handed back to the caller as is, with no
            // checks or conversion here.
            return MailServerOutgoingManager.GetByServerOwnerType(mailServerOwnerType);
        }

        #endregion
    }
}
