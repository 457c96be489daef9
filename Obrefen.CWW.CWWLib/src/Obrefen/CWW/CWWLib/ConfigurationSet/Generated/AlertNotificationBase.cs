// The generated base of AlertNotification (AlertNotification.cs), which was not among the files: in the form
// of IPNetworkBase, a backing field and a change-tracking property for each member of IAlertNotificationBase,
// and the device load/save hooks the derived class overrides.
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Default
{
    public partial class AlertNotificationBase : ConfigSetBase, IAlertNotificationBase
    {
        protected bool _Changed;

        public AlertNotificationBase()
        {
        }

        /// <summary>A settings record read by its identity.</summary>
        public AlertNotificationBase(System.Guid id)
        {
            _AlertNotificationID = id;
        }

        /// <summary>The settings record of a policy.</summary>
        public AlertNotificationBase(int policyId)
        {
            PolicyID = policyId;
        }
        protected Boolean _IsNew;
        protected Guid _AlertNotificationID;
        protected Boolean _TonerEnabled;
        protected Int32 _TonerValue;
        protected Boolean _DrumCartridgesEnabled;
        protected Int32 _DrumCartridgesValue;
        protected Boolean _SecondBiasTransferRollEnabled;
        protected Int32 _SecondBiasTransferRollValue;
        protected Boolean _TransferBeltCleanerEnabled;
        protected Int32 _TransferBeltCleanerValue;
        protected Boolean _LowSupplyWarningAlertEnabled;
        protected Int32 _LowSupplyWarningAlert;
        protected Boolean _ReplyToEmailEnabled;
        protected String _ReplyToEmailAddress;
        protected Boolean _ScanDiskMemoryWarningEnabled;
        protected Int32 _ScanDiskMemoryWarningPages;
        protected Boolean _DisplayStatusLEDEnabled;
        protected Int32 _DisplayStatusLED;
        protected Boolean _EnableSoundsEnabled;
        protected Int32 _EnableSounds;
        protected Boolean _SoundTouchEnabled;
        protected Int32 _SoundTouch;
        protected Boolean _SoundJobCompletionEnabled;
        protected Int32 _SoundJobCompletion;
        protected Boolean _SoundLoginEnabled;
        protected Int32 _SoundLogin;
        protected Boolean _SoundFaultAlertEnabled;
        protected Int32 _SoundFaultAlert;
        protected Boolean _SoundPowerEnabled;
        protected Int32 _SoundPower;
        protected Boolean _SoundEnergySaverEnabled;
        protected Int32 _SoundEnergySaver;
        protected Boolean _SoftwareUpdateEmailAddress1Enabled;
        protected String _SoftwareUpdateEmailAddress1Value;
        protected Boolean _SoftwareUpdateEmailAddress2Enabled;
        protected String _SoftwareUpdateEmailAddress2Value;
        protected Boolean _SoftwareUpdateEmailAddress3Enabled;
        protected String _SoftwareUpdateEmailAddress3Value;

        [DataMember]
        [XmlElement]
        public virtual Boolean IsNew
        {
            get { return _IsNew; }
            set
            {
                _Changed = _Changed || !Equals(value, _IsNew);
                _IsNew = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual Guid AlertNotificationID
        {
            get { return _AlertNotificationID; }
            set
            {
                _Changed = _Changed || !Equals(value, _AlertNotificationID);
                _AlertNotificationID = value;
            }
        }

        [DataMember]
        [XmlElement]
        public virtual Boolean TonerEnabled
        {
            get { return _TonerEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _TonerEnabled);
                _TonerEnabled = value;
            }
        }

        [DataMember]
        [XmlElement]
        public virtual Int32 TonerValue
        {
            get { return _TonerValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _TonerValue);
                _TonerValue = value;
            }
        }

        [DataMember]
        [XmlElement]
        public virtual Boolean DrumCartridgesEnabled
        {
            get { return _DrumCartridgesEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _DrumCartridgesEnabled);
                _DrumCartridgesEnabled = value;
            }
        }

        [DataMember]
        [XmlElement]
        public virtual Int32 DrumCartridgesValue
        {
            get { return _DrumCartridgesValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _DrumCartridgesValue);
                _DrumCartridgesValue = value;
            }
        }

        [DataMember]
        [XmlElement]
        public virtual Boolean SecondBiasTransferRollEnabled
        {
            get { return _SecondBiasTransferRollEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _SecondBiasTransferRollEnabled);
                _SecondBiasTransferRollEnabled = value;
            }
        }

        [DataMember]
        [XmlElement]
        public virtual Int32 SecondBiasTransferRollValue
        {
            get { return _SecondBiasTransferRollValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _SecondBiasTransferRollValue);
                _SecondBiasTransferRollValue = value;
            }
        }

        [DataMember]
        [XmlElement]
        public virtual Boolean TransferBeltCleanerEnabled
        {
            get { return _TransferBeltCleanerEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _TransferBeltCleanerEnabled);
                _TransferBeltCleanerEnabled = value;
            }
        }

        [DataMember]
        [XmlElement]
        public virtual Int32 TransferBeltCleanerValue
        {
            get { return _TransferBeltCleanerValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _TransferBeltCleanerValue);
                _TransferBeltCleanerValue = value;
            }
        }

        [DataMember]
        [XmlElement]
        public virtual Boolean LowSupplyWarningAlertEnabled
        {
            get { return _LowSupplyWarningAlertEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _LowSupplyWarningAlertEnabled);
                _LowSupplyWarningAlertEnabled = value;
            }
        }

        [DataMember]
        [XmlElement]
        public virtual Int32 LowSupplyWarningAlert
        {
            get { return _LowSupplyWarningAlert; }
            set
            {
                _Changed = _Changed || !Equals(value, _LowSupplyWarningAlert);
                _LowSupplyWarningAlert = value;
            }
        }

        [DataMember]
        [XmlElement]
        public virtual Boolean ReplyToEmailEnabled
        {
            get { return _ReplyToEmailEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _ReplyToEmailEnabled);
                _ReplyToEmailEnabled = value;
            }
        }

        [DataMember]
        [XmlElement]
        public virtual String ReplyToEmailAddress
        {
            get { return _ReplyToEmailAddress; }
            set
            {
                _Changed = _Changed || !Equals(value, _ReplyToEmailAddress);
                _ReplyToEmailAddress = value;
            }
        }

        [DataMember]
        [XmlElement]
        public virtual Boolean ScanDiskMemoryWarningEnabled
        {
            get { return _ScanDiskMemoryWarningEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _ScanDiskMemoryWarningEnabled);
                _ScanDiskMemoryWarningEnabled = value;
            }
        }

        [DataMember]
        [XmlElement]
        public virtual Int32 ScanDiskMemoryWarningPages
        {
            get { return _ScanDiskMemoryWarningPages; }
            set
            {
                _Changed = _Changed || !Equals(value, _ScanDiskMemoryWarningPages);
                _ScanDiskMemoryWarningPages = value;
            }
        }

        [DataMember]
        [XmlElement]
        public virtual Boolean DisplayStatusLEDEnabled
        {
            get { return _DisplayStatusLEDEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _DisplayStatusLEDEnabled);
                _DisplayStatusLEDEnabled = value;
            }
        }

        [DataMember]
        [XmlElement]
        public virtual Int32 DisplayStatusLED
        {
            get { return _DisplayStatusLED; }
            set
            {
                _Changed = _Changed || !Equals(value, _DisplayStatusLED);
                _DisplayStatusLED = value;
            }
        }

        [DataMember]
        [XmlElement]
        public virtual Boolean EnableSoundsEnabled
        {
            get { return _EnableSoundsEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _EnableSoundsEnabled);
                _EnableSoundsEnabled = value;
            }
        }

        [DataMember]
        [XmlElement]
        public virtual Int32 EnableSounds
        {
            get { return _EnableSounds; }
            set
            {
                _Changed = _Changed || !Equals(value, _EnableSounds);
                _EnableSounds = value;
            }
        }

        [DataMember]
        [XmlElement]
        public virtual Boolean SoundTouchEnabled
        {
            get { return _SoundTouchEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _SoundTouchEnabled);
                _SoundTouchEnabled = value;
            }
        }

        [DataMember]
        [XmlElement]
        public virtual Int32 SoundTouch
        {
            get { return _SoundTouch; }
            set
            {
                _Changed = _Changed || !Equals(value, _SoundTouch);
                _SoundTouch = value;
            }
        }

        [DataMember]
        [XmlElement]
        public virtual Boolean SoundJobCompletionEnabled
        {
            get { return _SoundJobCompletionEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _SoundJobCompletionEnabled);
                _SoundJobCompletionEnabled = value;
            }
        }

        [DataMember]
        [XmlElement]
        public virtual Int32 SoundJobCompletion
        {
            get { return _SoundJobCompletion; }
            set
            {
                _Changed = _Changed || !Equals(value, _SoundJobCompletion);
                _SoundJobCompletion = value;
            }
        }

        [DataMember]
        [XmlElement]
        public virtual Boolean SoundLoginEnabled
        {
            get { return _SoundLoginEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _SoundLoginEnabled);
                _SoundLoginEnabled = value;
            }
        }

        [DataMember]
        [XmlElement]
        public virtual Int32 SoundLogin
        {
            get { return _SoundLogin; }
            set
            {
                _Changed = _Changed || !Equals(value, _SoundLogin);
                _SoundLogin = value;
            }
        }

        [DataMember]
        [XmlElement]
        public virtual Boolean SoundFaultAlertEnabled
        {
            get { return _SoundFaultAlertEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _SoundFaultAlertEnabled);
                _SoundFaultAlertEnabled = value;
            }
        }

        [DataMember]
        [XmlElement]
        public virtual Int32 SoundFaultAlert
        {
            get { return _SoundFaultAlert; }
            set
            {
                _Changed = _Changed || !Equals(value, _SoundFaultAlert);
                _SoundFaultAlert = value;
            }
        }

        [DataMember]
        [XmlElement]
        public virtual Boolean SoundPowerEnabled
        {
            get { return _SoundPowerEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _SoundPowerEnabled);
                _SoundPowerEnabled = value;
            }
        }

        [DataMember]
        [XmlElement]
        public virtual Int32 SoundPower
        {
            get { return _SoundPower; }
            set
            {
                _Changed = _Changed || !Equals(value, _SoundPower);
                _SoundPower = value;
            }
        }

        [DataMember]
        [XmlElement]
        public virtual Boolean SoundEnergySaverEnabled
        {
            get { return _SoundEnergySaverEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _SoundEnergySaverEnabled);
                _SoundEnergySaverEnabled = value;
            }
        }

        [DataMember]
        [XmlElement]
        public virtual Int32 SoundEnergySaver
        {
            get { return _SoundEnergySaver; }
            set
            {
                _Changed = _Changed || !Equals(value, _SoundEnergySaver);
                _SoundEnergySaver = value;
            }
        }

        [DataMember]
        [XmlElement]
        public virtual Boolean SoftwareUpdateEmailAddress1Enabled
        {
            get { return _SoftwareUpdateEmailAddress1Enabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _SoftwareUpdateEmailAddress1Enabled);
                _SoftwareUpdateEmailAddress1Enabled = value;
            }
        }

        [DataMember]
        [XmlElement]
        public virtual String SoftwareUpdateEmailAddress1Value
        {
            get { return _SoftwareUpdateEmailAddress1Value; }
            set
            {
                _Changed = _Changed || !Equals(value, _SoftwareUpdateEmailAddress1Value);
                _SoftwareUpdateEmailAddress1Value = value;
            }
        }

        [DataMember]
        [XmlElement]
        public virtual Boolean SoftwareUpdateEmailAddress2Enabled
        {
            get { return _SoftwareUpdateEmailAddress2Enabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _SoftwareUpdateEmailAddress2Enabled);
                _SoftwareUpdateEmailAddress2Enabled = value;
            }
        }

        [DataMember]
        [XmlElement]
        public virtual String SoftwareUpdateEmailAddress2Value
        {
            get { return _SoftwareUpdateEmailAddress2Value; }
            set
            {
                _Changed = _Changed || !Equals(value, _SoftwareUpdateEmailAddress2Value);
                _SoftwareUpdateEmailAddress2Value = value;
            }
        }

        [DataMember]
        [XmlElement]
        public virtual Boolean SoftwareUpdateEmailAddress3Enabled
        {
            get { return _SoftwareUpdateEmailAddress3Enabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _SoftwareUpdateEmailAddress3Enabled);
                _SoftwareUpdateEmailAddress3Enabled = value;
            }
        }

        [DataMember]
        [XmlElement]
        public virtual String SoftwareUpdateEmailAddress3Value
        {
            get { return _SoftwareUpdateEmailAddress3Value; }
            set
            {
                _Changed = _Changed || !Equals(value, _SoftwareUpdateEmailAddress3Value);
                _SoftwareUpdateEmailAddress3Value = value;
            }
        }

        /// <summary>Persists the settings when they changed: a printer is written to directly.</summary>
        public override void Save()
        {
            if (_Changed && IsPrinter)
                SaveToDevice();
        }

        protected override void LoadFromDevice()
        {
        }

        protected virtual void SaveToDevice()
        {
        }
    }
}
