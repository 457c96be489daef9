using System;
using System.Xml.Serialization;
using Obrefen.CWW.Discovery.ConfigSet;
using System.Runtime.Serialization;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Security
{
    /// <summary>
    /// Contract for hard disk overwrite schedules; only the fields for the chosen
    /// FrequencyTypeValue apply.
    /// </summary>
    public interface IDiskOverwriteBase
    {
        [DataMemberAttribute]

        bool IsNew { get; set; }

        [DataMemberAttribute]

        [XmlAttribute]
        Guid DiskOverwriteID { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        bool FrequencyTypeEnabled { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        int FrequencyTypeValue { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        bool DiskTimeEnabled { get; set; }

        /// <summary>
        /// Time of day kept as a string, so its format is not enforced here.
        /// </summary>
        [DataMemberAttribute]
        [XmlAttribute]
        string DiskTimeValue { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        bool DayOfWeekEnabled { get; set; }

        /// <summary>
        /// DayOfWeekValue and DayOfMonthValue are plain ints; no range is enforced by the contract.
        /// </summary>
        [DataMemberAttribute]
        [XmlAttribute]
        int DayOfWeekValue { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        bool DayOfMonthEnabled { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        int DayOfMonthValue { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        bool FullOverwriteEnableEnabled { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        bool FullOverwriteEnableValue { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        bool StandardOverwriteEnableEnabled { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        bool StandardOverwriteEnableValue { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        bool ImmediateOverwriteEnableEnabled { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        bool ImmediateOverwriteEnableValue { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        bool OnDemandOverwriteEnabled { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        int OnDemandOverwriteValue { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        bool ConfirmationReportEnabled { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        int ConfirmationReportValue { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        bool ImmediateDiskOverWriteEnabled { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        int ImmediateDiskOverWriteValue { get; set; }

        /// <summary>
        /// This pair uses IsSet instead of the Enabled suffix used elsewhere.
        /// </summary>
        [DataMemberAttribute]
        [XmlAttribute]
        bool JobFileSystemCWIsSet { get; set; }

        /// <summary>
        /// Stored and serialized as a plain string attribute.
        /// </summary>
        [DataMemberAttribute]
        [XmlAttribute]
        string JobFileSystemCWValue { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        bool ImmediateJobOverWriteEnabled { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        int ImmediateJobOverWriteValue { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        bool NonschedJobOverwritePassEnabled { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        int NonschedJobOverwritePassValue { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        bool SchedJobOverwritePassEnabled { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        int SchedJobOverwritePassValue { get; set; }
    }
}
