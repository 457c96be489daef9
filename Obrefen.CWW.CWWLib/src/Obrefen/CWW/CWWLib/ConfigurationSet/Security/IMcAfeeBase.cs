using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace  Obrefen.CWW.CWWLib.ConfigurationSet.Security
{
    /// <summary>
    /// Contract for security level and audit log transfer settings.
    /// </summary>
    public interface IMcAfeeBase
    {
        [DataMemberAttribute]

        bool IsNew  { get;  set;  }

        /// <summary>
        /// Foreign key to the owning security set rather than a separate ID for this section.
        /// </summary>
        [DataMemberAttribute]

        [XmlAttribute]
        Guid SecurityIDFK { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        bool SecurityLevelEnabled { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        int SecurityLevelValue { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        bool AuditLogOnEnabled { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        bool AuditLogOnValue { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        bool RegisteredServerEnabled { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        string RegisteredServerValue { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        bool AuditLogRemoteTransferEnabled { get; set; }

        /// <summary>
        /// The Value member also carries an Enabled suffix; the first property is the inclusion
        /// flag, this one the setting.
        /// </summary>
        [DataMemberAttribute]
        [XmlAttribute]
        bool AuditLogRemoteTransferEnabledValue { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        bool HostNameandPortEnabled { get; set; }

        /// <summary>
        /// Host name with port, and IP address with port below, each packed into one string.
        /// </summary>
        [DataMemberAttribute]
        [XmlAttribute]
        string HostNameandPortValue { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        bool IPAddressandPortEnabled { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        string IPAddressandPortValue { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        bool PathEnabled { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        string PathValue { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        bool LoginNameEnabled { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        string LoginNameValue { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        bool CodewordEnabled { get; set; }

        /// <summary>
        /// Stored and serialized as a plain string attribute.
        /// </summary>
        [DataMemberAttribute]
        [XmlAttribute]
        string CodewordValue { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        bool AuditLogTransferScheduleEnabled { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        bool AuditLogTransferScheduleEnabledValue { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        bool AuditLogTransferScheduleTimeEnabled { get; set; }

        /// <summary>
        /// Schedule time held as an int code, unlike DiskTimeValue, which is a string.
        /// </summary>
        [DataMemberAttribute]
        [XmlAttribute]
        int AuditLogTransferScheduleTimeValue { get; set; }
    }
}
