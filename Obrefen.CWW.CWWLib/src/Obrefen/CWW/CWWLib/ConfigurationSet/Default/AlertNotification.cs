using System;
using System.Xml.Serialization;
using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Default
{
    /// <summary>
    /// XmlInclude lets XmlSerializer handle this derived type where an AlertNotificationBase is
    /// expected.
    /// </summary>
    [Serializable, XmlInclude(typeof(Obrefen.CWW.CWWLib.ConfigurationSet.Default.AlertNotification))]
    public class AlertNotification : AlertNotificationBase
    {
        /// <summary>
        /// This is null unless the device constructor supplied it. LoadFromDevice fills it from the
        /// base property on first use.
        /// </summary>
        PrinterDefaultService _PrinterDefaultService;

        /// <summary>
        /// No device read happens here. Settings stay unloaded until LoadFromDevice is called, and
        /// it then relies on the inherited PrinterDefaultService.
        /// </summary>
        public AlertNotification(Guid alertNotificationID, Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem comm)
            : base(alertNotificationID)
        {
            base.mCommunicationSystem = comm;
        }

        /// <summary>
        /// Like the Guid constructor, this reads nothing from the device.
        /// </summary>
        public AlertNotification(int policyId, Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem comm)
            : base(policyId)
        {
            base.mCommunicationSystem = comm;
        }


        /// <summary>
        /// The communication system and service are stored before LoadFromDevice, because loading
        /// reads _PrinterDefaultService. Only this constructor reads settings from the device.
        /// </summary>
        public AlertNotification(Int64 printerID, PrinterDefaultService printerDefaultService, Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem comm)
        {
            base.mCommunicationSystem = comm;
            PrinterID = printerID;
            _PrinterDefaultService = printerDefaultService;
            LoadFromDevice();
        }

        protected override void SaveToDevice()
        {
            // Convert.ToInt32 throws an OverflowException when PrinterID is outside the Int32
            // range, so printer IDs must fit in 32 bits even though they are stored as Int64. The
            // service is passed by ref, so the update call may replace the instance this object
            // holds.
            ConfigSetApplyResult = PrinterDefaultManager.AlertNotificationUpdateDevice(this, Convert.ToInt32(this.PrinterID), ref _PrinterDefaultService, false, false);
        }

        protected override void LoadFromDevice()
        {
            // The constructors that take an ID or policy pass no service, so this falls back to
            // the inherited PrinterDefaultService property. If that is also null, nothing is
            // loaded and every setting keeps its current value.
            if (_PrinterDefaultService == null)
                _PrinterDefaultService = this.PrinterDefaultService;

            if (_PrinterDefaultService != null)
            {
                // Each setting follows the same rule. Its Enabled flag is always overwritten from
                // the device's Supported flag, but its value is copied only when the device
                // supports it. An unsupported setting therefore keeps whatever value it already
                // had rather than being cleared.
                this.TonerEnabled = _PrinterDefaultService.AlertNotificationService.TonerSupported;
                if (_PrinterDefaultService.AlertNotificationService.TonerSupported)
                    this.TonerValue = _PrinterDefaultService.AlertNotificationService.TonerValue;

                this.DrumCartridgesEnabled = _PrinterDefaultService.AlertNotificationService.DrumCartridgesSupported;
                if (_PrinterDefaultService.AlertNotificationService.DrumCartridgesSupported)
                    this.DrumCartridgesValue = _PrinterDefaultService.AlertNotificationService.DrumCartridgesValue;

                this.SecondBiasTransferRollEnabled = _PrinterDefaultService.AlertNotificationService.SecondBiasTransferRollSupported;
                if (_PrinterDefaultService.AlertNotificationService.SecondBiasTransferRollSupported)
                    this.SecondBiasTransferRollValue = _PrinterDefaultService.AlertNotificationService.SecondBiasTransferRollValue;

                this.TransferBeltCleanerEnabled = _PrinterDefaultService.AlertNotificationService.TransferBeltCleanerSupported;
                if (_PrinterDefaultService.AlertNotificationService.TransferBeltCleanerSupported)
                    this.TransferBeltCleanerValue = _PrinterDefaultService.AlertNotificationService.TransferBeltCleanerValue;

                this.LowSupplyWarningAlertEnabled = _PrinterDefaultService.AlertNotificationService.DisplayLowTonerWarningsMsgSupported;
                if (_PrinterDefaultService.AlertNotificationService.DisplayLowTonerWarningsMsgSupported)
                    this.LowSupplyWarningAlert = _PrinterDefaultService.AlertNotificationService.DisplayLowTonerWarningsMsg;

                this.ScanDiskMemoryWarningEnabled = _PrinterDefaultService.AlertNotificationService.ScanDiskMemoryWarningSupported;
                if (_PrinterDefaultService.AlertNotificationService.ScanDiskMemoryWarningSupported)
                    this.ScanDiskMemoryWarningPages = _PrinterDefaultService.AlertNotificationService.ScanDiskMemoryWarningPages;
                this.ReplyToEmailEnabled = _PrinterDefaultService.AlertNotificationService.ReplyToEmailAddressIsSupported;
                if (_PrinterDefaultService.AlertNotificationService.ReplyToEmailAddressIsSupported)
                    this.ReplyToEmailAddress = _PrinterDefaultService.AlertNotificationService.ReplyToEmailAddressValue;

                this.DisplayStatusLEDEnabled = _PrinterDefaultService.AlertNotificationService.DisplayStatusLEDSupported;
                if (_PrinterDefaultService.AlertNotificationService.DisplayStatusLEDSupported)
                    this.DisplayStatusLED = (Int32)_PrinterDefaultService.AlertNotificationService.DisplayStatusLED;

                this.EnableSoundsEnabled = _PrinterDefaultService.AlertNotificationService.EnableSoundsSupported;
                if (_PrinterDefaultService.AlertNotificationService.EnableSoundsSupported)
                    this.EnableSounds = (Int32)_PrinterDefaultService.AlertNotificationService.EnableSounds;

                this.SoundTouchEnabled = _PrinterDefaultService.AlertNotificationService.SoundTouchSupported;
                if (_PrinterDefaultService.AlertNotificationService.SoundTouchSupported)
                    this.SoundTouch = _PrinterDefaultService.AlertNotificationService.SoundTouch;

                this.SoundJobCompletionEnabled = _PrinterDefaultService.AlertNotificationService.SoundJobCompletionSupported;
                if (_PrinterDefaultService.AlertNotificationService.SoundJobCompletionSupported)
                    this.SoundJobCompletion = _PrinterDefaultService.AlertNotificationService.SoundJobCompletion;

                this.SoundLoginEnabled = _PrinterDefaultService.AlertNotificationService.SoundLoginSupported;
                if (_PrinterDefaultService.AlertNotificationService.SoundLoginSupported)
                    this.SoundLogin = _PrinterDefaultService.AlertNotificationService.SoundLogin;

                this.SoundFaultAlertEnabled = _PrinterDefaultService.AlertNotificationService.SoundFaultAlertSupported;
                if (_PrinterDefaultService.AlertNotificationService.SoundFaultAlertSupported)
                    this.SoundFaultAlert = _PrinterDefaultService.AlertNotificationService.SoundFaultAlert;

                this.SoundPowerEnabled = _PrinterDefaultService.AlertNotificationService.SoundPowerSupported;
                if (_PrinterDefaultService.AlertNotificationService.SoundPowerSupported)
                    this.SoundPower = _PrinterDefaultService.AlertNotificationService.SoundPower;

                this.SoundEnergySaverEnabled = _PrinterDefaultService.AlertNotificationService.SoundEnergySaverSupported;
                if (_PrinterDefaultService.AlertNotificationService.SoundEnergySaverSupported)
                    this.SoundEnergySaver = _PrinterDefaultService.AlertNotificationService.SoundEnergySaver;

                this.SoftwareUpdateEmailAddress1Enabled = _PrinterDefaultService.AlertNotificationService.SoftwareUpdateEmailAddress1IsSupported;
                // This tests the Enabled property assigned on the line above, which at this point
                // equals SoftwareUpdateEmailAddress1IsSupported, so it behaves the same as the
                // Supported checks used for the other settings.
                if (SoftwareUpdateEmailAddress1Enabled)
                    this.SoftwareUpdateEmailAddress1Value = _PrinterDefaultService.AlertNotificationService.SoftwareUpdateEmailAddress1Value;

                this.SoftwareUpdateEmailAddress2Enabled = _PrinterDefaultService.AlertNotificationService.SoftwareUpdateEmailAddress2IsSupported;
                if (SoftwareUpdateEmailAddress2Enabled)
                    this.SoftwareUpdateEmailAddress2Value = _PrinterDefaultService.AlertNotificationService.SoftwareUpdateEmailAddress2Value;

                this.SoftwareUpdateEmailAddress3Enabled = _PrinterDefaultService.AlertNotificationService.SoftwareUpdateEmailAddress3IsSupported;
                if (SoftwareUpdateEmailAddress3Enabled)
                    this.SoftwareUpdateEmailAddress3Value = _PrinterDefaultService.AlertNotificationService.SoftwareUpdateEmailAddress3Value;
            }
        }

        public override void Copy()
        {
            // A fresh ID is assigned before base.Copy runs, so the base copy logic already sees
            // the new identity and the copy never shares the source's AlertNotificationID.
            AlertNotificationID = Guid.NewGuid();
            base.Copy();
        }
    }
}
