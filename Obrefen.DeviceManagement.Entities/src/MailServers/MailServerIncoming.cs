using System;
using System.Data.SqlClient;
using Obrefen.DeviceManagement.Data.MailServers;

namespace Obrefen.DeviceManagement.Entities.MailServers
{
    #region MailServers Namespace Classes

    /// <summary>
    /// Incoming mail account; typed properties mirror the stored integers.
    /// </summary>
    [Serializable]
    public class MailServerIncoming : IMailServerIncoming
    {
        private MailServerOwnerType _MailServerOwnerType = MailServerOwnerType.XDM;
        /// <summary>
        /// While ServerOwnerType is -1 the last typed value, XDM at first, is returned; any other
        /// value wins and is cached.
        /// </summary>
        public MailServerOwnerType MailServerOwnerType
        {
            get
            {
                if (ServerOwnerType != -1)
                {
                    _MailServerOwnerType = (MailServerOwnerType)ServerOwnerType;
                }
                return _MailServerOwnerType;
            }
            set
            {
                // Both the cached enum and the stored integer are updated so the getter stays
                // consistent.
                _MailServerOwnerType = value;
                ServerOwnerType = (int)_MailServerOwnerType;
            }
        }

        private IncomingAccountType _IncomingAccountType = IncomingAccountType.POP3;
        /// <summary>
        /// Same pattern: AccountType -1 falls back to the cached type, POP3 at first.
        /// </summary>
        public IncomingAccountType IncomingAccountType
        {
            get
            {
                if (AccountType != -1)
                {
                    _IncomingAccountType = (IncomingAccountType)AccountType;
                }
                return _IncomingAccountType;
            }
            set
            {
                _IncomingAccountType = value;
                AccountType = (int)_IncomingAccountType;
            }
        }

        #region IMailServerIncoming Members


        public bool IsNew { get; set; }

        public Guid MailServerIncomingID { get; set; }
        /// <summary>
        /// Raw stored value behind IncomingAccountType; -1 means unset.
        /// </summary>
        public int AccountType { get; set; }
        public string IpAddressOrDns { get; set; }
        public int Port { get; set; }
        public bool UseSSL { get; set; }
        public int PollingRate { get; set; }
        public string UserName { get; set; }
        public string UserCredential { get; set; }
        /// <summary>
        /// Raw stored value behind MailServerOwnerType; -1 means unset.
        /// </summary>
        public int ServerOwnerType { get; set; }
        public string EmailAddress { get; set; }
        public string Folder { get; set; }

        #endregion
    }

    #endregion
}
