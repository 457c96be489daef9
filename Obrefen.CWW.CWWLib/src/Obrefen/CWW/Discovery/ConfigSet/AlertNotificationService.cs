// AlertNotificationService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class AlertNotificationService
    {
        public Obrefen.CWW.Discovery.ConfigSet.ConfigSetResults Apply()
        {
            throw new NotImplementedException();
        }

        public Obrefen.CWW.Discovery.ConfigSet.ConfigSetResults CheckCompliance()
        {
            throw new NotImplementedException();
        }

        public int DisplayLowTonerWarningsMsg { get; set; }

        public bool DisplayLowTonerWarningsMsgSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TRiState DisplayStatusLED { get; set; }

        public bool DisplayStatusLEDSupported { get; set; }

        public bool DrumCartridgesSupported { get; set; }

        public int DrumCartridgesValue { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TRiState EnableSounds { get; set; }

        public bool EnableSoundsSupported { get; set; }

        public bool ReplyToEmailAddressIsSupported { get; set; }

        public string ReplyToEmailAddressValue { get; set; }

        public int ScanDiskMemoryWarningPages { get; set; }

        public bool ScanDiskMemoryWarningSupported { get; set; }

        public bool SecondBiasTransferRollSupported { get; set; }

        public int SecondBiasTransferRollValue { get; set; }

        public bool SoftwareUpdateEmailAddress1IsSupported { get; set; }

        public string SoftwareUpdateEmailAddress1Value { get; set; }

        public bool SoftwareUpdateEmailAddress2IsSupported { get; set; }

        public string SoftwareUpdateEmailAddress2Value { get; set; }

        public bool SoftwareUpdateEmailAddress3IsSupported { get; set; }

        public string SoftwareUpdateEmailAddress3Value { get; set; }

        public int SoundEnergySaver { get; set; }

        public bool SoundEnergySaverSupported { get; set; }

        public int SoundFaultAlert { get; set; }

        public bool SoundFaultAlertSupported { get; set; }

        public int SoundJobCompletion { get; set; }

        public bool SoundJobCompletionSupported { get; set; }

        public int SoundLogin { get; set; }

        public bool SoundLoginSupported { get; set; }

        public int SoundPower { get; set; }

        public bool SoundPowerSupported { get; set; }

        public int SoundTouch { get; set; }

        public bool SoundTouchSupported { get; set; }

        public bool TonerSupported { get; set; }

        public int TonerValue { get; set; }

        public bool TransferBeltCleanerSupported { get; set; }

        public int TransferBeltCleanerValue { get; set; }
    }
}
