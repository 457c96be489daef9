using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Obrefen.DeviceManagement.Data.MailServers
{
    /// <summary>
    /// Interface of MailServerIncoming
    /// </summary>
    public interface IMailServerIncoming
    {
        /// <summary>
        /// IsNew property
        /// </summary>
        [DataMember()]
        bool IsNew { get; set; }
		
        /// <summary>
        /// MailServerIncomingID property.
        /// </summary>
		[DataMember()]
        Guid MailServerIncomingID { get; set; }
        /// <summary>
        /// AccountType property.
        /// </summary>
		[DataMember()]
        int AccountType { get; set; }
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
        /// PollingRate property.
        /// </summary>
		[DataMember()]
        int PollingRate { get; set; }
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
        /// <summary>
        /// EmailAddress property.
        /// </summary>
		[DataMember()]
        string EmailAddress { get; set; }
        /// <summary>
        /// Folder property.
        /// </summary>
		[DataMember()]
        string Folder { get; set; }

    }
}
