using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Task
{
    /// <summary>
    /// Numbering starts at 1, so default(CSTaskType), which is 0, matches no member. Wizard is 2.
    /// </summary>
    public enum CSTaskType
    {
        Default = 1,
        Wizard,
        // the printer expressions control's names
        Predefined = Default, NewTask = Wizard
    }

    #region interfaces

    #region task

    /// <summary>
    /// Attributes here are not inherited by implementations, so implementing classes must repeat
    /// them to serialize.
    /// </summary>
    public interface IConfigSetTaskBase
    {
        [DataMember]
        bool IsNew { get; set; }

        #region properties
        #region Parent model
        [DataMember, XmlAttribute]
        int cst_id { get; set; }

        [DataMember, XmlAttribute]
        string cst_name { get; set; }

        [DataMember, XmlAttribute]
        int cst_configSetID { get; set; }

        [DataMember, XmlAttribute]
        bool cst_rebootable { get; set; }

        [DataMember, XmlAttribute]
        bool cst_ignoreNonCompliantSettings { get; set; }

        [DataMember, XmlAttribute]
        string cst_user { get; set; }

        [DataMember, XmlAttribute]
        string cst_description { get; set; }

        [DataMember, XmlAttribute]
        bool cst_enabled { get; set; }

        /// <summary>
        /// A DateTime written as an XML attribute, so its Kind affects the text produced.
        /// </summary>
        [DataMember, XmlAttribute]
        DateTime cst_lastedit { get; set; }

        [DataMember, XmlAttribute]
        int cst_taskorder { get; set; }

        [DataMember, XmlAttribute]
        int cst_groupID { get; set; }

        /// <summary>
        /// Stored as int, not as an enum, so any integer is accepted here.
        /// </summary>
        [DataMember, XmlAttribute]
        int cst_intervalType { get; set; }

        [DataMember, XmlAttribute]
        int cst_interval { get; set; }

        [DataMember, XmlAttribute]
        bool cst_groupsEnabled { get; set; }

        [DataMember, XmlAttribute]
        bool cst_filterEnabled { get; set; }

        [DataMember, XmlAttribute]
        bool cst_scheduled { get; set; }

        [DataMember, XmlAttribute]
        bool cst_onDiscover { get; set; }

        [DataMember, XmlAttribute]
        Guid cst_adminAccessID { get; set; }

        [DataMember, XmlAttribute]
        Guid cst_snmpAccessID { get; set; }

        /// <summary>
        /// Raw int; CSTaskType defines 1 and 2.
        /// </summary>
        [DataMember, XmlAttribute]
        int cst_type { get; set; }

        #endregion

        #region EmailNotification props

        /// <summary>
        /// Email Notification Enabled.
        /// </summary>
        [DataMember, XmlAttribute]
        bool cst_emailNotificationEnabled { get; set; }

        /// <summary>
        /// Automatic email Subject.
        /// </summary>
        [DataMember, XmlAttribute]
        bool cst_automaticSubject { get; set; }

        /// <summary>
        /// The custom email Subject.
        /// </summary>
        [DataMember, XmlAttribute]
        string cst_customSubject { get; set; }

        /// <summary>
        /// Email Body Setting.
        /// </summary>
        [DataMember, XmlAttribute]
        int cst_customBodyType { get; set; }

        /// <summary>
        /// Email Body Text.
        /// </summary>
        [DataMember, XmlAttribute]
        string cst_customBodyText { get; set; }

        /// <summary>
        /// Email notification recipients.
        /// </summary>
        [DataMember, XmlAttribute]
        string cst_emailAddresses { get; set; }

        #endregion

        /// <summary>
        /// These policy fields sit outside the email region but still within the properties region.
        /// </summary>
        [DataMember, XmlAttribute]
        bool cst_isPolicy { get; set; }

        [DataMember, XmlAttribute]
        int cst_policyEnforcTrigger { get; set; }

        /// <summary>
        /// Stored as a single string rather than a list.
        /// </summary>
        [DataMember, XmlAttribute]
        string cst_resultTypeInclusion { get; set; }
        
        [DataMember, XmlAttribute]
        bool cst_isSelectedDeviceEnForce { get; set; }
        #endregion properties

    }

    #endregion task
    #endregion interfaces
}
