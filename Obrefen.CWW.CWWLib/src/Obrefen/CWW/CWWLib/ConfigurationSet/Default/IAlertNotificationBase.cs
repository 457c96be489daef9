using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Default
{
    /// <summary>
    /// Supply thresholds, sound options and mail recipients for alerts; every value has its own
    /// Enabled flag so a set can leave device settings untouched.
    /// </summary>
    public interface IAlertNotificationBase
    {
        [DataMember]
        Boolean IsNew { get; set; }

        [DataMember, XmlAttribute]
        Guid AlertNotificationID { get; set; }

        [DataMember, XmlAttribute]
        Boolean TonerEnabled { get; set; }

        [DataMember, XmlAttribute]
        Int32 TonerValue { get; set; }

        [DataMember, XmlAttribute]
        Boolean DrumCartridgesEnabled { get; set; }

        [DataMember, XmlAttribute]
        Int32 DrumCartridgesValue { get; set; }

        [DataMember, XmlAttribute]
        Boolean SecondBiasTransferRollEnabled { get; set; }

        [DataMember, XmlAttribute]
        Int32 SecondBiasTransferRollValue { get; set; }

        [DataMember, XmlAttribute]
        Boolean TransferBeltCleanerEnabled { get; set; }

        [DataMember, XmlAttribute]
        Int32 TransferBeltCleanerValue { get; set; }

        /// <summary>
        /// The value member drops the Value suffix used elsewhere; the serialized attribute name
        /// follows the property name, so renaming changes stored data.
        /// </summary>
        [DataMember, XmlAttribute]
        Boolean LowSupplyWarningAlertEnabled { get; set; }

        [DataMember, XmlAttribute]
        Int32 LowSupplyWarningAlert { get; set; }

        [DataMember, XmlAttribute]
        Boolean ReplyToEmailEnabled { get; set; }

        [DataMember, XmlAttribute]
        String ReplyToEmailAddress { get; set; }

        [DataMember, XmlAttribute]
        Boolean ScanDiskMemoryWarningEnabled { get; set; }

        [DataMember, XmlAttribute]
        Int32 ScanDiskMemoryWarningPages { get; set; }

        [DataMember, XmlAttribute]
        Boolean DisplayStatusLEDEnabled { get; set; }

        [DataMember, XmlAttribute]
        Int32 DisplayStatusLED { get; set; }

        /// <summary>
        /// Sounds are Int32 rather than Boolean, so they can hold more than on and off.
        /// </summary>
        [DataMember, XmlAttribute]
        Boolean EnableSoundsEnabled { get; set; }

        [DataMember, XmlAttribute]
        Int32 EnableSounds { get; set; }

        [DataMember, XmlAttribute]
        Boolean SoundTouchEnabled { get; set; }

        [DataMember, XmlAttribute]
        Int32 SoundTouch { get; set; }

        [DataMember, XmlAttribute]
        Boolean SoundJobCompletionEnabled { get; set; }

        [DataMember, XmlAttribute]
        Int32 SoundJobCompletion { get; set; }

        [DataMember, XmlAttribute]
        Boolean SoundLoginEnabled { get; set; }

        [DataMember, XmlAttribute]
        Int32 SoundLogin { get; set; }

        [DataMember, XmlAttribute]
        Boolean SoundFaultAlertEnabled { get; set; }

        [DataMember, XmlAttribute]
        Int32 SoundFaultAlert { get; set; }

        [DataMember, XmlAttribute]
        Boolean SoundPowerEnabled { get; set; }

        [DataMember, XmlAttribute]
        Int32 SoundPower { get; set; }

        [DataMember, XmlAttribute]
        Boolean SoundEnergySaverEnabled { get; set; }

        [DataMember, XmlAttribute]
        Int32 SoundEnergySaver { get; set; }

        /// <summary>
        /// Three fixed address slots rather than a list; each slot is enabled on its own.
        /// </summary>
        [DataMember, XmlAttribute]
        Boolean SoftwareUpdateEmailAddress1Enabled { get; set; }

        [DataMember, XmlAttribute]
        String SoftwareUpdateEmailAddress1Value { get; set; }

        [DataMember, XmlAttribute]
        Boolean SoftwareUpdateEmailAddress2Enabled { get; set; }

        [DataMember, XmlAttribute]
        String SoftwareUpdateEmailAddress2Value { get; set; }

        [DataMember, XmlAttribute]
        Boolean SoftwareUpdateEmailAddress3Enabled { get; set; }

        [DataMember, XmlAttribute]
        String SoftwareUpdateEmailAddress3Value { get; set; }
    }
}
