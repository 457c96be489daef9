namespace Obrefen.CWW.CWWLib.ConfigurationSet.ScanService
{
    using System;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using Newtonsoft.Json;

    /// <summary>Defines the required members of a file share object.</summary>
    public interface IFileShareBase
    {
        /// <summary>The isnew property.</summary>
        [DataMember]
        bool IsNew { get; set; }

        /// <summary>Gets or sets the file share id.</summary>
        [DataMember]
        [XmlAttribute]
        Guid FileShareID { get; set; }

        /// <summary>Gets or sets the entity id.</summary>
        [DataMember]
        [XmlAttribute]
        Guid EntityID { get; set; }

        /// <summary>Gets or sets the repository index.</summary>
        [DataMember]
        [XmlAttribute]
        int RepositoryIndex { get; set; }

        /// <summary>Gets or sets the validation server index.</summary>
        [DataMember]
        [XmlAttribute]
        int ValidationServerIndex { get; set; }

        /// <summary>Gets or sets the alias name enabled.</summary>
        [DataMember]
        [XmlAttribute]
        bool AliasNameEnabled { get; set; }

        /// <summary>Gets or sets the alias name value.</summary>
        [DataMember]
        [XmlAttribute]
        string AliasNameValue { get; set; }

        /// <summary>Gets or sets the protocol enabled.</summary>
        [DataMember]
        [XmlAttribute]
        bool ProtocolEnabled { get; set; }

        /// <summary>Gets or sets the protocol value.</summary>
        [DataMember]
        [XmlAttribute]
        int ProtocolValue { get; set; }

        /// <summary>Gets or sets the ip address or DNS name enabled.</summary>
        [DataMember]
        [XmlAttribute]
        bool IPAddressOrDNSNameEnabled { get; set; }

        /// <summary>Gets or sets the ip address or DNS name value.</summary>
        [DataMember]
        [XmlAttribute]
        string IPAddressOrDNSNameValue { get; set; }

        /// <summary>Gets or sets the port enabled.</summary>
        [DataMember]
        [XmlAttribute]
        bool PortEnabled { get; set; }

        /// <summary>Gets or sets the port value.</summary>
        [DataMember]
        [XmlAttribute]
        int PortValue { get; set; }

        /// <summary>Gets or sets the ssl cert enabled.</summary>
        [DataMember]
        [XmlAttribute]
        bool SSLCertEnabled { get; set; }

        /// <summary>Gets or sets the ssl cert value.</summary>
        [DataMember]
        [XmlAttribute]
        bool SSLCertValue { get; set; }

        /// <summary>Gets or sets the login name enabled.</summary>
        [DataMember]
        [XmlAttribute]
        bool LoginNameEnabled { get; set; }

        /// <summary>Gets or sets the user value.</summary>
        [DataMember]
        [XmlAttribute]
        string LoginNameValue { get; set; }

        /// <summary>Gets or sets the codeword enabled.</summary>
        [DataMember]
        [XmlAttribute]
        bool CodewordEnabled { get; set; }

        /// <summary>Gets or sets the password value.</summary>
        [DataMember]
        [XmlAttribute]
        string PasswordValue { get; set; }

        /// <summary>Gets or sets the path enabled.</summary>
        [DataMember]
        [XmlAttribute]
        bool PathEnabled { get; set; }

        /// <summary>Gets or sets the path value.</summary>
        [DataMember]
        [XmlAttribute]
        string PathValue { get; set; }

        /// <summary>Gets or sets the http script path enabled.</summary>
        [DataMember]
        [XmlAttribute]
        bool HttpScriptPathEnabled { get; set; }

        /// <summary>Gets or sets the http script path value.</summary>
        [DataMember]
        [XmlAttribute]
        string HttpScriptPathValue { get; set; }

        /// <summary>Gets or sets the n w server name enabled.</summary>
        [DataMember]
        [XmlAttribute]
        bool NWServerNameEnabled { get; set; }

        /// <summary>Gets or sets the n w server name value.</summary>
        [DataMember]
        [XmlAttribute]
        string NWServerNameValue { get; set; }

        /// <summary>Gets or sets the n w system volume enabled.</summary>
        [DataMember]
        [XmlAttribute]
        bool NWSystemVolumeEnabled { get; set; }

        /// <summary>Gets or sets the n w system volume value.</summary>
        [DataMember]
        [XmlAttribute]
        string NWSystemVolumeValue { get; set; }

        /// <summary>Gets or sets the n w n d s tree enabled.</summary>
        [DataMember]
        [XmlAttribute]
        bool NWNDSTreeEnabled { get; set; }

        /// <summary>Gets or sets the n w n d s tree value.</summary>
        [DataMember]
        [XmlAttribute]
        string NWNDSTreeValue { get; set; }

        /// <summary>Gets or sets the n w n d s context enabled.</summary>
        [DataMember]
        [XmlAttribute]
        bool NWNDSContextEnabled { get; set; }

        /// <summary>Gets or sets the n w n d s context value.</summary>
        [DataMember]
        [XmlAttribute]
        string NWNDSContextValue { get; set; }

        /// <summary>Gets or sets the smb share name enabled.</summary>
        [DataMember]
        [XmlAttribute]
        bool SMBShareNameEnabled { get; set; }

        /// <summary>Gets or sets the smb share name value.</summary>
        [DataMember]
        [XmlAttribute]
        string SMBShareNameValue { get; set; }

        /// <summary>Gets or sets the overwrite policy.</summary>
        [DataMember]
        [XmlAttribute]
        int OverwritePolicy { get; set; }

        /// <summary>Gets or sets the file share type.</summary>
        [DataMember]
        [XmlAttribute]
        int FileShareType { get; set; }

        /// <summary>Gets or sets the smtp domain name enabled.</summary>
        [DataMember]
        [XmlAttribute]
        bool SMTPDomainNameEnabled { get; set; }

        /// <summary>Gets or sets the smtp domain name value.</summary>
        [DataMember]
        [XmlAttribute]
        string SMTPDomainNameValue { get; set; }

        /// <summary>Gets or sets the login credentials enabled.</summary>
        [DataMember]
        [XmlAttribute]
        bool LoginCredentialsEnabled { get; set; }

        /// <summary>Gets or sets the login credentials value.</summary>
        [DataMember]
        [XmlAttribute]
        int LoginCredentialsValue { get; set; }

        /// <summary>Gets or sets the response time enabled.</summary>
        [DataMember]
        [XmlAttribute]
        bool ResponseTimeEnabled { get; set; }

        /// <summary>Gets or sets the response time value.</summary>
        [DataMember]
        [XmlAttribute]
        int ResponseTimeValue { get; set; }

        /// <summary>Gets or sets the enabled enabled.</summary>
        [DataMember]
        [XmlAttribute]
        bool EnabledEnabled { get; set; }

        /// <summary>Gets or sets the enabled value.</summary>
        [DataMember]
        [XmlAttribute]
        bool EnabledValue { get; set; }

        /// <summary>Gets or sets the file name enabled.</summary>
        [DataMember]
        [XmlAttribute]
        bool FileNameEnabled { get; set; }

        /// <summary>Gets or sets the file name value.</summary>
        [DataMember]
        [XmlAttribute]
        string FileNameValue { get; set; }

        /// <summary>Gets or sets the email notification enabled.</summary>
        [DataMember]
        [XmlAttribute]
        bool EmailNotificationEnabled { get; set; }

        /// <summary>Gets or sets the email notification value.</summary>
        [DataMember]
        [XmlAttribute]
        bool EmailNotificationValue { get; set; }

        /// <summary>Gets or sets the notification address enabled.</summary>
        [DataMember]
        [XmlAttribute]
        bool NotificationAddressEnabled { get; set; }

        /// <summary>Gets or sets the notification address value.</summary>
        [DataMember]
        [XmlAttribute]
        string NotificationAddressValue { get; set; }

        /// <summary>Gets or sets the login credentials source enabled.</summary>
        [DataMember]
        [XmlAttribute]
        bool LoginCredentialsSourceEnabled { get; set; }

        /// <summary>Gets or sets the login credentials source value.</summary>
        [DataMember]
        [XmlAttribute]
        int LoginCredentialsSourceValue { get; set; }
    }
}
