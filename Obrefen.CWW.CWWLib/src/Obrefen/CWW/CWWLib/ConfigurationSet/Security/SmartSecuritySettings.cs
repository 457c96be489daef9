using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Security
{
    #region interfaces

    /// <summary>
    /// Attributes on interface members are not inherited by implementing classes. Each
    /// implementation must repeat [DataMember] and [XmlAttribute], or the member is left out of
    /// serialization.
    /// </summary>
    public interface ISmartSecurityConfigSetBase
    {
        /// <summary>
        /// Not marked XmlAttribute, so the XmlSerializer would write it as an element rather than
        /// an attribute, unlike the IDs below.
        /// </summary>
        [DataMember]
        bool IsNew { get; set; }

        #region Parent model
        /// <summary>
        /// The ID of the parent security set. The child IDs below link each sub-setting model to
        /// the row they belong to.
        /// </summary>
        [DataMember, XmlAttribute]
        System.Guid SecurityID { get; set; }
        #endregion

        #region child models

        /// <summary>
        /// Each child ID is a Guid, so an unset link reads as Guid.Empty rather than null.
        /// </summary>
        [DataMember, XmlAttribute]
        System.Guid AdminAccessID { get; set; }
        [DataMember, XmlAttribute]
        System.Guid SNMPID { get; set; }
        [DataMember, XmlAttribute]
        System.Guid DisableServiceID { get; set; }
        [DataMember, XmlAttribute]
        System.Guid AuthenticationID { get; set; }
        [DataMember, XmlAttribute]
        System.Guid AccessControlID { get; set; }
        [DataMember, XmlAttribute]
        System.Guid DiskOverwriteID { get; set; }
        [DataMember, XmlAttribute]
        System.Guid DigitalCertID { get; set; }
        [DataMember, XmlAttribute]
        System.Guid McAfeeID { get; set; }
        [DataMember, XmlAttribute]
        System.Guid USBPortSecurityID { get; set; }

        #endregion child models
    }

    #region Base User Permissions
    /// <summary>
    /// Timeout settings come in pairs: an Enabled flag plus its value.
    /// </summary>
    public interface ISystemTimeOutBase
    {
        [DataMember]
        bool IsNew { get; set; }

        [DataMember, XmlAttribute]
        System.Guid SystemTimeOutID { get; set; }
        [DataMember, XmlAttribute]
        System.Guid NewCSSecurityID { get; set; }
        [DataMember, XmlAttribute]
        bool WebSystemTimeOutEnabled { get; set; }
        [DataMember, XmlAttribute]
        int WebSystemTimeOutValue { get; set; }

        [DataMember, XmlAttribute]
        bool TouchUserTimeOutEnabled { get; set; }
        /// <summary>
        /// The touch timeout is split into a minutes part and a seconds part. For example, 1 and 30
        /// give 90 seconds.
        /// </summary>
        [DataMember, XmlAttribute]
        int TouchUserTimeOutValueMinutes { get; set; }
        [DataMember, XmlAttribute]
        int TouchUserTimeOutValueSeconds { get; set; }

        [DataMember, XmlAttribute]
        bool WarningScreenEnabled { get; set; }
        /// <summary>
        /// This is a bool, unlike the int values beside the other Enabled flags.
        /// </summary>
        [DataMember, XmlAttribute]
        bool WarningScreenValue { get; set; }

        [DataMember, XmlAttribute]
        bool AutoResumeEnabled { get; set; }
        [DataMember, XmlAttribute]
        int AutoResumeValue { get; set; }

        [DataMember, XmlAttribute]
        bool AutoResumeTimeOutEnabled { get; set; }
        [DataMember, XmlAttribute]
        int AutoResumeTimeOutValueSeconds { get; set; }
    }

    /// <summary>
    /// Carries no serialization attributes, unlike the interfaces above.
    /// </summary>
    public interface IUserPermissionsBase
    {
        System.Guid UserPermissionID { get; set; }

        bool UserEmailEnabled { get; set; }
        int UserEmailValue { get; set; }

        bool UserMachineStatusToolsEnabled { get; set; }
        int UserMachineStatusToolsValue { get; set; }

        bool JobDeletionEnabled { get; set; }
        int JobDeletionValue { get; set; }
    }

    /// <summary>
    /// Each Value property is paired with an Enabled flag.
    /// </summary>
    public interface IObrefenSecureAccessBase
    {
        System.Guid ObrefenSecureAccessID { get; set; }
        System.Guid AuthenticationID { get; set; }

        string ServerAddressValue { get; set; }
        bool ServerAddressEnabled { get; set; }

        int ServerPortValue { get; set; }
        bool ServerPortEnabled { get; set; }

        int AccountingInformationValue { get; set; }
        bool AccountingInformationEnabled { get; set; }

        int DeviceLoginOptionValue { get; set; }
        bool DeviceLoginOptionEnabled { get; set; }

        string DeviceLoginTitleValue { get; set; }
        bool DeviceLoginTitleEnabled { get; set; }

        string DeviceLoginPromptValue { get; set; }
        bool DeviceLoginPromptEnabled { get; set; }
    }

    #endregion Base User Permessions


    #endregion interfaces
}
