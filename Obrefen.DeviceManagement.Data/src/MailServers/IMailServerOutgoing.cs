using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Obrefen.DeviceManagement.Data.MailServers
{
    /// <summary>
    /// Interface of MailServerOutgoing
    /// </summary>
    public interface IMailServerOutgoing
    {
        /// <summary>
        /// IsNew property
        /// </summary>
        [DataMember()]
        bool IsNew { get; set; }
		
        /// <summary>
        /// MailServerOutgoingID property.
        /// </summary>
		[DataMember()]
        Guid MailServerOutgoingID { get; set; }
        /// <summary>
        /// IpAddressOrDns property.
        /// </summary>
		[DataMember()]
        string IpAddressOrDns { get; set; }
        /// <summary>
        /// Port property.
        /// </summary>
		[DataMember()]
        int Port { get; set; }
        /// <summary>
        /// UseSSL property.
        /// </summary>
		[DataMember()]
        bool UseSSL { get; set; }
        /// <summary>
        /// FromEmailAddress property.
        /// </summary>
		[DataMember()]
        string FromEmailAddress { get; set; }
        /// <summary>
        /// FromName property.
        /// </summary>
		[DataMember()]
        string FromName { get; set; }
        /// <summary>
        /// MessageEncoding property.
        /// </summary>
		[DataMember()]
        int MessageEncoding { get; set; }
        /// <summary>
        /// UserName property.
        /// </summary>
		[DataMember()]
        string UserName { get; set; }
        /// <summary>
        /// UserCredential property.
        /// </summary>
		[DataMember()]
        string UserCredential { get; set; }
        /// <summary>
        /// ServerOwnerType property.
        /// </summary>
		[DataMember()]
        int ServerOwnerType { get; set; }

    }
}
