namespace Obrefen.CWW.CWWLib.ConfigurationSet.Protocol
{
    using System;
    using System.Xml;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;

    /// <summary>
    /// E-mail settings for SMTP sending and POP3 receiving. Each ...Enabled flag says whether the
    /// matching ...Value is configured.
    /// </summary>
    public interface IEmailServerBase
    {
        /// <summary>Set true if this object is new and to be inserted into database on next save.  Always default value is false.</summary>
        [DataMember]
        bool IsNew
        {
            get;
            set;
        }

        /// <summary>The EmailServerID of the EmailServer value</summary>
        [XmlAttribute, DataMember]
        System.Guid EmailServerID
        {
            get;
            set;
        }

        /// <summary>
        /// True indicates that system-generated messages are able to be sent to the connected server via SMTP.
        /// The default value is False.
        /// </summary>
        [XmlAttribute, DataMember]
        bool SMTPEnabled
        {
            get;
            set;
        }

        /// <summary>
        /// True indicates that system-generated messages are able to be sent to the connected server via SMTP.
        /// The default value is False.
        /// </summary>
        [XmlAttribute, DataMember]
        bool SMTPValue
        {
            get;
            set;
        }

        /// <summary>
        /// TRUE if the SMTPDNSNameValue is configurable. FALSE otherwise
        /// </summary>
        [XmlAttribute, DataMember]
        bool SMTPDNSNameEnabled
        {
            get;
            set;
        }

        /// <summary>
        /// The IP address for the DNS server is to be used for SMTP.
        /// The value must be an IPv4-formatted address which consists of a 4-octet string 
        /// containing decimal values ranging from 0 through 255. Each 1-to-3-character 
        /// octet is separated from the next by a decimal point (.). Leading zeros are not used. 
        /// This parameter must match the following regular expression: 
        /// ^(((25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.){3}(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?))$ 
        /// The default value is 0.0.0.0.
        /// </summary>
        [XmlAttribute, DataMember]
        string SMTPDNSNameValue
        {
            get;
            set;
        }

        /// <summary>
        /// TRUE if the SMTPPortValue is configurable. FALSE otherwise
        /// </summary>
        [XmlAttribute, DataMember]
        bool SMTPPortEnabled
        {
            get;
            set;
        }

        /// <summary>
        /// The Port Number used for SMTP		
        /// The value ranges from 1 to 65535. We suggest that port value not be from the following 
        /// SOCKS port numbers: 389, 636, 1812, 3268, 3269, or 88. The default value is 25.			
        /// </summary>
        [XmlAttribute, DataMember]
        int SMTPPortValue
        {
            // With SMTPPortEnabled true, a value of 25 means the default port. 0 is outside the
            // documented 1 to 65535 range.
            get;
            set;
        }

        /// <summary>
        /// TRUE if the SMTPLoginNameValue is configurable. FALSE otherwise
        /// </summary>
        [XmlAttribute, DataMember]
        bool SMTPLoginNameEnabled
        {
            get;
            set;
        }

        /// <summary>
        /// This is the login name for the machine that will be used when accessing the mail server for sending system-generated e-mails.
        /// If a user name is not specified in the e-mail address, this login name will be used instead.
        /// This number must not exceed 127 characters in length. The default setting is an empty NULL string.			
        /// </summary>
        [XmlAttribute, DataMember]
        string SMTPLoginNameValue
        {
            get;
            set;
        }

        /// <summary>
        /// TRUE if the SMTPCodewordValue is configurable. FALSE otherwise
        /// </summary>
        [XmlAttribute, DataMember]
        bool SMTPCodewordEnabled
        {
            get;
            set;
        }

        /// <summary>
        /// This is the password to be used when accessing the mail server for sending system-generated e-mails.
        /// This number must not exceed 127 characters in length. The default setting is an empty NULL string.	
        /// </summary>
        [XmlAttribute, DataMember]
        string SMTPCodewordValue
        {
            // The SMTP password travels as a plain string attribute in both the XML and the data
            // contract forms.
            get;
            set;
        }

        /// <summary>
        /// TRUE if the SMTPFromEmailAddressValue is configurable. FALSE otherwise
        /// </summary>
        [XmlAttribute, DataMember]
        bool SMTPFromEmailAddressEnabled
        {
            get;
            set;
        }

        /// <summary>
        /// This is the e-mail address from which system-generated messages will originate.
        /// This address also appears in the REPLY-TO field of all messages.
        /// This number must not exceed 127 characters in length. The default setting is an empty NULL string.			
        /// </summary>
        [XmlAttribute, DataMember]
        string SMTPFromEmailAddressValue
        {
            get;
            set;
        }

        /// <summary>
        /// TRUE if the SMTPMaxMessageSizeValue is configurable. FALSE otherwise
        /// </summary>
        [XmlAttribute, DataMember]
        bool SMTPMaxMessageSizeEnabled
        {
            get;
            set;
        }


        /// <summary>
        /// The maximum size, in Kb, of SMTP messages (including MIME) that can be sent via SMTP.
        /// Fragmentation is disabled by the default setting of zero.
        /// For all non-zero values, any messages sent that exceeds this setting, regardless of message size after formatting, 
        /// is fragmented and sent via multiple SMTP messages provided that a fragmentation mechanism is available.
        /// A GET will never return a -1 even if the hardware does not support the feature.
        /// The value ranges from 0 to 32000.
        /// Note - The values for maximum message size in the XDM interface and SNMP are in Kb. 
        /// The SSWS interface accept values in Mb only, so the value put in through the SSWS is multiplied by 1000
        /// to set this value. Similarily, if value is requested through SSWS, this value is divided by 1000.
        /// </summary>
        [XmlAttribute, DataMember]
        int SMTPMaxMessageSizeValue
        {
            // Stored in Kb. For example, 5 Mb entered through SSWS is stored as 5 × 1000 = 5000,
            // and the 32000 Kb ceiling reads back as 32 Mb. A value of 0 turns fragmentation off.
            get;
            set;
        }

        /// <summary>
        /// TRUE if the SMTPMaxAttachmentSizeValue is configurable. FALSE otherwise
        /// </summary>
        [XmlAttribute, DataMember]
        bool SMTPMaxAttachmentSizeEnabled
        {
            get;
            set;
        }

        /// <summary>
        /// The maximum size, in Kb, of SMTP message attachments (including MIME) that can be sent via SMTP.
        /// This value will be rounded down to 3 MB (if less than 3 MB) or rounded up to 12 MB (if greater than 12 MB)
        /// to determine the value that will be used by the device.
        /// The value is ignored if SMTPConnectionEncryptionValue is set to Off (1). Otherwise, the value must be in the range 3072-12288, inclusive.
        /// Note - The values for maximum message size in the XDM interface and SNMP are in Kb. 
        /// The SSWS interface accept values in Mb only, so the value put in through the SSWS is multiplied by 1000
        /// to set this value. Similarily, if value is requested through SSWS, this value is divided by 1000.
        /// </summary>
        [XmlAttribute, DataMember]
        int SMTPMaxAttachmentSizeValue
        {
            // The range 3072 to 12288 is 3 × 1024 to 12 × 1024 Kb. The range check is skipped only
            // when SMTPConnectionEncryptionValue is 1 (Off).
            get;
            set;
        }

        /// <summary>
        /// TRUE if the SMTPNumberOfFragmentsValue is configurable. FALSE otherwise
        /// </summary>
        [XmlAttribute, DataMember]
        bool SMTPNumberOfFragmentsEnabled
        {
            get;
            set;
        }

        /// <summary>
        /// The maximum number of SMTP messages into which a single message can be broken in the event that the message size
        /// exceeds the established limit. The allowable range is two to ten SMTP messages.
        /// </summary>
        [XmlAttribute, DataMember]
        int SMTPNumberOfFragmentsValue
        {
            // Only 2 to 10 is valid, and the limit matters only when SMTPMaxMessageSizeValue is
            // non-zero.
            get;
            set;
        }

        /// <summary>
        /// TRUE if the SMTPJobSplittingBoundaryValue is configurable. FALSE otherwise
        /// </summary>
        [XmlAttribute, DataMember]
        bool SMTPJobSplittingBoundaryEnabled
        {
            get;
            set;
        }

        /// <summary>
        /// A string consisting of dash characters that is placed between message fragments when an oversized email message
        /// is split into fragments. Also called a MIME boundary.
        /// </summary>
        [XmlAttribute, DataMember]
        string SMTPJobSplittingBoundaryValue
        {
            get;
            set;
        }

        /// <summary>
        /// TRUE if the SMTPConnectionEncryptionValue is configurable. FALSE otherwise
        /// </summary>
        [XmlAttribute, DataMember]
        bool SMTPConnectionEncryptionEnabled
        {
            get;
            set;
        }

        /// <summary>
        /// Indicates the SMTP Message Transfer Connection type.
        /// 1 --> Off.
        /// 2 --> SSL.
        /// 3 --> TLS for Message.
        /// 4 --> TLS if available.
        /// The default value is 1.
        /// </summary>
        [XmlAttribute, DataMember]
        int SMTPConnectionEncryptionValue
        {
            // The codes start at 1, so an unassigned 0 is not a valid connection type. Off (1) is
            // the documented default.
            get;
            set;
        }

        /// <summary>
        /// TRUE if the Pop3Enabled is configurable. FALSE otherwise
        /// </summary>
        [XmlAttribute, DataMember]
        bool Pop3Enabled
        {
            get;
            set;
        }

        /// <summary>
        /// If set to True the device retrieves messages using Pop3 protocol
        /// </summary>
        [XmlAttribute, DataMember]
        bool Pop3Value
        {
            get;
            set;
        }

        /// <summary>
        /// TRUE if the Pop3DNSNameValue is configurable. FALSE otherwise
        /// </summary>
        [XmlAttribute, DataMember]
        bool Pop3DNSNameEnabled
        {
            get;
            set;
        }

        /// <summary>
        /// The DNS name of the Pop3 mail server that multi-function device polls for messages.
        /// This number must not exceed 127 characters in length. The default setting is an empty NULL string.
        /// </summary>
        [XmlAttribute, DataMember]
        string Pop3DNSNameValue
        {
            get;
            set;
        }

        /// <summary>
        /// TRUE if the Pop3PortEnabled is configurable. FALSE otherwise
        /// </summary>
        [XmlAttribute, DataMember]
        bool Pop3PortEnabled
        {
            get;
            set;
        }

        /// <summary>
        /// The Port Number that multi-function device uses for Pop3 messages. The default value is 110.			
        /// </summary>
        [XmlAttribute, DataMember]
        int Pop3PortValue
        {
            // 110 is the default. Pop3PortEnabled must be true for this value to apply.
            get;
            set;
        }

        /// <summary>
        /// TRUE if the Pop3LoginNameValue is configurable. FALSE otherwise
        /// </summary>
        [XmlAttribute, DataMember]
        bool Pop3LoginNameEnabled
        {
            get;
            set;
        }

        /// <summary>
        /// This is the login name used to access the e-mail address for retrieving e-mail messages with the Pop3 protocol.
        /// This number must not exceed 127 characters in length. The default setting is an empty NULL string.			
        /// </summary>
        [XmlAttribute, DataMember]
        string Pop3LoginNameValue
        {
            get;
            set;
        }

        /// <summary>TRUE if the Pop3CodewordValue is configurable. FALSE otherwise</summary>
        [XmlAttribute, DataMember]
        bool Pop3CodewordEnabled
        {
            get;
            set;
        }

        /// <summary>
        /// This is the password to be used when accessing the e-mail address to retrieve e-mail messages.
        /// This number must not exceed 127 characters in length. The default setting is an empty NULL string.	
        /// </summary>
        [XmlAttribute, DataMember]
        string Pop3CodewordValue
        {
            get;
            set;
        }

        /// <summary>Whether Pop3EmailAddressValue is configurable. Value is TRUE or FALSE.</summary>
        [XmlAttribute, DataMember]
        bool Pop3EmailAddressEnabled
        {
            get;
            set;
        }

        /// <summary>
        /// This address is used as an inbox for the device. Any e-mails directed to this address will be considered submissions to the Email service of the device.
        /// This number must not exceed 254 characters in length. The default setting is an empty NULL string.
        /// </summary>
        [XmlAttribute, DataMember]
        string Pop3EmailAddressValue
        {
            // The limit is 254 characters, unlike the 127-character limit on the other e-mail
            // strings.
            get;
            set;
        }

        /// <summary>TRUE if the Pop3PollingIntervalValue is configurable. FALSE otherwise</summary>
        [XmlAttribute, DataMember]
        bool Pop3PollingIntervalEnabled
        {
            get;
            set;
        }

        /// <summary>
        /// The amount of time, in seconds, that the system will wait between activation of the Email scan service and the start of polling for new e-mails.
        /// </summary>
        [XmlAttribute, DataMember]
        int Pop3PollingIntervalValue
        {
            // The value is in seconds. For example, 300 waits five minutes before polling begins.
            get;
            set;
        }

        /// <summary>
        /// TRUE if the Pop3SecureCommunicationValue is configurable. FALSE otherwise
        /// </summary>
        [XmlAttribute, DataMember]
        bool Pop3SecureCommunicationEnabled
        {
            get;
            set;
        }

        /// <summary>
        /// If the IPP printing service is enabled on this machine and encrypted communication is
        /// available, setting this parameter to "True" will cause all POP communication to be encrypted.
        /// </summary>
        [XmlAttribute, DataMember]
        bool Pop3SecureCommunicationValue
        {
            get;
            set;
        }

        /// <summary>TRUE if the DynamicSMTPEnabledValue is configurable. FALSE otherwise</summary>
        [XmlAttribute, DataMember]
        bool DynamicSMTPEnabled
        {
            get;
            set;
        }

        /// <summary>
        /// Indicates whether to dynamically configure the SMTP server.
        /// </summary>
        [XmlAttribute, DataMember]
        bool DynamicSMTPEnabledValue
        {
            // Despite its name, this is the value. The gating flag is DynamicSMTPEnabled.
            get;
            set;
        }

        /// <summary>TRUE if the SMTPSystemJobsLoginCredentialsValue is configurable. FALSE otherwise</summary>
        [XmlAttribute, DataMember]
        bool SMTPSystemJobsLoginCredentialsEnabled
        {
            get;
            set;
        }

        /// <summary>
        /// Indicates how SMTP System Jobs log in to the mail server.
        /// 1 --> None.
        /// 2 --> Use Network Login.
        /// The default value is 2.
        /// </summary>
        [XmlAttribute, DataMember]
        int SMTPSystemJobsLoginCredentialsValue
        {
            // The codes start at 1. The documented default is 2 (Use Network Login), not 0.
            get;
            set;
        }

        /// <summary>TRUE if the UserJobsLoginAppliedValue is configurable. FALSE otherwise</summary>
        [XmlAttribute, DataMember]
        bool UserJobsLoginAppliedEnabled
        {
            get;
            set;
        }

        /// <summary>
        /// Indicates whether or not user authenticated jobs will apply the user's 
        /// SMTP user code when sending jobs to the SMTP server.
        /// 0--> Disabled.
        /// 1--> Apply only if the user authenticated via LDAP.
        /// 2--> Apply only if the device is configured to SA-Login to LDAP.
        /// 3--> Apply if authenticated with LDAP or if device is configured to SA LDAP.
        /// </summary>
        [XmlAttribute, DataMember]
        int UserJobsLoginAppliedValue
        {
            // Unlike the other codes in this type, 0 is valid here and means Disabled.
            get;
            set;
        }

        /// <summary>TRUE if the UserJobsKerberosAppliedValue is configurable. FALSE otherwise</summary>
        [XmlAttribute, DataMember]
        bool UserJobsKerberosAppliedEnabled
        {
            get;
            set;
        }

        /// <summary>
        /// Indicates whether or not user authenticated jobs should apply the user's 
        /// SMTP user code when sending jobs to the SMTP server.
        /// 0--> Disabled
        /// 1--> Apply only if the user authenticated via LDAP
        /// 2--> Apply only if device is configured to SA-Login to LDAP
        /// 3--> Apply if authenticated via LDAP or device is configured to SA LDAP
        /// </summary>
        [XmlAttribute, DataMember]
        int UserJobsKerberosAppliedValue
        {
            get;
            set;
        }

        /// <summary>TRUE if the CompressionArithmeticEncodingValue is configurable. FALSE otherwise</summary>
        [XmlAttribute, DataMember]
        bool CompressionArithmeticEncodingEnabled
        {
            get;
            set;
        }

        /// <summary>
        /// This parameter controls whether or not Arithmetic (JBIG) Encoding can be used as an encoding method in scanned images.
        /// </summary>
        [XmlAttribute, DataMember]
        int CompressionArithmeticEncodingValue
        {
            get;
            set;
        }

        /// <summary>TRUE if the CompressionHuffmanEncodingValue is configurable. FALSE otherwise</summary>
        [XmlAttribute, DataMember]
        bool CompressionHuffmanEncodingEnabled
        {
            get;
            set;
        }

        /// <summary>
        /// This parameter controls whether or not Huffman coding can be used as an encoding method in scanned images.
        /// </summary>
        [XmlAttribute, DataMember]
        int CompressionHuffmanEncodingValue
        {
            get;
            set;
        }

        /// <summary>TRUE if the DeviceAddressBookValue is configurable. FALSE otherwise</summary>
        [XmlAttribute, DataMember]
        bool DeviceAddressBookEnabled
        {
            get;
            set;
        }

        /// <summary>
        /// If set to True then the device also checks the public server address book (within the device,
        /// not the CWW server) when resolving email addresses. If false, then the device 
        /// checks only the local address book (within the device) when resolving email addresses.
        /// </summary>
        [XmlAttribute, DataMember]
        bool DeviceAddressBookValue
        {
            get;
            set;
        }

        /// <summary>TRUE if the NetworkAddressBookValue is configurable. FALSE otherwise</summary>
        [XmlAttribute, DataMember]
        bool NetworkAddressBookEnabled
        {
            get;
            set;
        }

        /// <summary>
        /// If set to True then the device checks the server address book (LDAP server)
        ///  when resolving email addresses. If false, then the email addresses will not be 
        /// resolved using a server address book (LDAP server)
        /// </summary>
        [XmlAttribute, DataMember]
        bool NetworkAddressBookValue
        {
            get;
            set;
        }
    }
}
