using System;
using System.Data.SqlClient;
using Obrefen.DeviceManagement.Data.MailServers;

namespace Obrefen.DeviceManagement.Entities.MailServers
{
    #region MailServers Namespace Classes

    /// <summary>
    /// Outgoing mail server; typed encoding mirrors the stored integer.
    /// </summary>
    [Serializable]
    public class MailServerOutgoing : IMailServerOutgoing
    {
        private MessageEncodingType _MessageEncodingType = MessageEncodingType.UTF8;
        /// <summary>
        /// While MessageEncoding is -1 the cached encoding, UTF8 at first, is returned.
        /// </summary>
        public MessageEncodingType MessageEncodingType
        {
            get
            {
                if (MessageEncoding != -1)
                {
                    _MessageEncodingType = (MessageEncodingType)MessageEncoding;
                }
                return _MessageEncodingType;
            }
            set
            {
                // Writes both the cache and the stored integer so later reads agree.
                _MessageEncodingType = value;
                MessageEncoding = (int)_MessageEncodingType;
            }
        }

        #region IMailServerOutgoing Members

        public bool IsNew { get; set; }

        public Guid MailServerOutgoingID { get; set; }
        public string IpAddressOrDns { get; set; }
        public int Port { get; set; }
        public bool UseSSL { get; set; }
        public string FromEmailAddress { get; set; }
        public string FromName { get; set; }
        /// <summary>
        /// Raw stored value behind MessageEncodingType; -1 means unset.
        /// </summary>
        public int MessageEncoding { get; set; }
        public string UserName { get; set; }
        public string UserCredential { get; set; }
        public int ServerOwnerType { get; set; }

        #endregion
    }

    #endregion
}
