using System;
using CaldaNex.Utilities;
using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.ScanService
{
    /// <summary>
    /// Configuration-set entry for a printer's default scan settings; each setting is a pair of an
    /// Enabled flag (device supports it) and a Value.
    /// </summary>
    public class ScanDefaults : ScanDefaultsBase
    {
        private ScanServiceServices _ScanService = null;

        /// <summary>
        /// Used when the settings are identified by ID alone; no scan service is attached, so
        /// nothing is read from a device here.
        /// </summary>
        public ScanDefaults(Guid ScanDefaultsID, CommunicationSystem comm)
            : base(ScanDefaultsID)
        {
            mCommunicationSystem = comm;
        }

        /// <summary>
        /// Builds the settings straight from a live printer: the service must be set before
        /// LoadFromDevice runs, because that method returns without reading anything when the
        /// service is null.
        /// </summary>
        public ScanDefaults(long printerid, ScanServiceServices scanService, CommunicationSystem comm)
        {
            mCommunicationSystem = comm;
            PrinterID = printerid;
            this._ScanService = scanService;
            this.LoadFromDevice();
        }        

        /// <summary>
        /// Copying assigns a fresh ScanDefaultsID before the base copy runs, so the copy is stored
        /// under a new identity instead of sharing the source's ID.
        /// </summary>
        public override void Copy()
        {
            this.ScanDefaultsID = Guid.NewGuid();
            base.Copy();
        }

        /// <summary>
        /// Reads each setting only when the device reports it as supported; for unsupported ones
        /// the Enabled flag is cleared and the previous Value is left as it was.
        /// </summary>
        protected override void LoadFromDevice()
        {
            if (this._ScanService == null) return;

            this._FileNameExtensionsEnabled = this._ScanService.DefaultTemplateFileNameExtension.FileNameExtensionsIsSupported;
            if (this._FileNameExtensionsEnabled) this._FileNameExtensionsValue = (int)this._ScanService.DefaultTemplateFileNameExtension.FileNameExtensions;
            this._BgImageSuppressionEnabled = this._ScanService.ScanDefaultTemplateService.BackGroundSuppressionIsSupported;
            if (this._BgImageSuppressionEnabled) this._BgImageSuppressionValue = (int)this._ScanService.ScanDefaultTemplateService.BackGroundSuppression;
            this._FileQualitySizeEnabled = this._ScanService.ScanDefaultTemplateService.QualityFileSizeIsSupported;
            if (this._FileQualitySizeEnabled) this._FileQualitySizeValue = (int)this._ScanService.ScanDefaultTemplateService.QualityFileSize;
            this._OriginalTypeEnabled = this._ScanService.ScanDefaultTemplateService.OriginalTypeIsSupported;
            if (this._OriginalTypeEnabled) this._OriginalTypeValue = (int)this._ScanService.ScanDefaultTemplateService.OriginalType;
            this._HowOriginalWasProducedEnabled = this._ScanService.ScanDefaultTemplateService.HowOriginalProducedIsSupported;
            if (this._HowOriginalWasProducedEnabled) this._HowOriginalWasProducedValue = (int)this._ScanService.ScanDefaultTemplateService.HowOriginalProduced;
            this._DocumentNameEnabled = this._ScanService.ScanDefaultTemplateService.DocumentNameIsSupported;
            if (this._DocumentNameEnabled) this._DocumentNameValue = this._ScanService.ScanDefaultTemplateService.DocumentName;
            this._SaturationEnabled = this._ScanService.ScanDefaultTemplateService.SaturationIsSupported;
            if (this._SaturationEnabled) this._SaturationValue = (int)this._ScanService.ScanDefaultTemplateService.Saturation;
            this._LightenDarkenEnabled = this._ScanService.ScanDefaultTemplateService.LightenDarkenIsSupported;
            if (this._LightenDarkenEnabled) this._LightenDarkenValue = (int)this._ScanService.ScanDefaultTemplateService.LightenDarken;
            this._SharpnessEnabled = this._ScanService.ScanDefaultTemplateService.SharpnessIsSupported;
            if (this._SharpnessEnabled) this._SharpnessValue = (int)this._ScanService.ScanDefaultTemplateService.Sharpness;
            this._ContrastEnabled = this._ScanService.ScanDefaultTemplateService.ContrastIsSupported;
            if (this._ContrastEnabled) this._ContrastValue = (int)this._ScanService.ScanDefaultTemplateService.Contrast;
            this._ConfirmationSheetEnabled = this._ScanService.ScanDefaultTemplateService.ConfirmationSheetIsSupported;
            if (this._ConfirmationSheetEnabled) this._ConfirmationSheetValue = (int)this._ScanService.ScanDefaultTemplateService.ConfirmationSheet;
            this._SaveJobLogInRepositoryEnabled = this._ScanService.ScanDefaultTemplateService.SaveJobLogInRepositoryIsSupported;
            if (this._SaveJobLogInRepositoryEnabled) this._SaveJobLogInRepositoryValue = (int)this._ScanService.ScanDefaultTemplateService.SaveJobLogInRepository;
            this._OutputColorEnabled = this._ScanService.ScanDefaultTemplateService.OutputColorIsSupported;
            if (this._OutputColorEnabled) this._OutputColorValue = (int)this._ScanService.ScanDefaultTemplateService.OutputColor;
            this._TwoSidedScanningEnabled = this._ScanService.ScanDefaultTemplateService.TwoSidedScanningIsSupported;
            if (this._TwoSidedScanningEnabled) this._TwoSidedScanningValue = (int)this._ScanService.ScanDefaultTemplateService.TwoSidedScanning;            
        }

        /// <summary>
        /// When no service was attached, falls back to the ScanServiceServices member before
        /// writing.
        /// </summary>
        protected override void SaveToDevice()
        {
            if (this._ScanService == null)
                this._ScanService = ScanServiceServices;

            // Stores the outcome of the write in ConfigSetApplyResult; the service is passed by
            // ref, so the call may replace the instance held in _ScanService.
            ConfigSetApplyResult = ScanServiceManager.ScanDefaultsUpdateDevice(this, ref this._ScanService, false, false);            
        }
    }
}
