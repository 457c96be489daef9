using Obrefen.DeviceManagement.Entities.MailServers;
using Data_MailServers = Obrefen.DeviceManagement.Data.MailServers;

namespace Obrefen.DeviceManagement.Business.MailServers
{
    /// <summary>The incoming mail server set up for an owner (mobile print, alerts ...).</summary>
    public static class MailServerIncomingManager
    {
        /// <summary>The owner's incoming mail server; null when none is set up.</summary>
        public static MailServerIncoming GetByServerType(MailServerOwnerType mailServerOwnerType)
        {
            Data_MailServers.MailServerIncoming dataServer = Data_MailServers.MailServerIncoming.GetByServerOwnerType((int)mailServerOwnerType);
            if (dataServer == null || dataServer.IsNew)
            {
                return null;
            }
            MailServerIncoming server = new MailServerIncoming();
            BusinessManager.CopyPropertiesTo<Data_MailServers.IMailServerIncoming>(dataServer, server);
            return server;
        }
    }

    /// <summary>The outgoing mail server set up for an owner.</summary>
    public static class MailServerOutgoingManager
    {
        /// <summary>The owner's outgoing mail server; null when none is set up.</summary>
        public static MailServerOutgoing GetByServerOwnerType(MailServerOwnerType mailServerOwnerType)
        {
            Data_MailServers.MailServerOutgoing dataServer = Data_MailServers.MailServerOutgoing.GetByServerOwnerType((int)mailServerOwnerType);
            if (dataServer == null || dataServer.IsNew)
            {
                return null;
            }
            MailServerOutgoing server = new MailServerOutgoing();
            BusinessManager.CopyPropertiesTo<Data_MailServers.IMailServerOutgoing>(dataServer, server);
            return server;
        }
    }
}
