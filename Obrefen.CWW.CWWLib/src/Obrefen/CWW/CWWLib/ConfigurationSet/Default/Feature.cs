using System;
using System.Collections.Generic;
using System.Xml.Serialization;

using Obrefen.CWW.Discovery.ConfigSet;
using Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Default
{
    [Serializable]
    [XmlInclude(typeof(Feature))]
    public class Feature : FeatureBase
    {
        private PrinterDefaultService _PrinterDefaultService;

        private SecurityService _SecurityService = null;

        private Dictionary<int, MediaPath> _SidesCollection = new Dictionary<int, MediaPath>();
        /// <summary>
        /// Device option lists are marked XmlIgnore so they are not saved with the set; they are
        /// refilled from the device on load.
        /// </summary>
        [XmlIgnore]
        public Dictionary<int, MediaPath> SidesCollection
        {
            get { return _SidesCollection; }
            set { _SidesCollection = value; }
        }

        private Dictionary<int, InputEntry> _InputTrayCollection = new Dictionary<int, InputEntry>();

        [XmlIgnore]
        public Dictionary<int, InputEntry> InputTrayCollection
        {
            get { return _InputTrayCollection; }
            set { _InputTrayCollection = value; }
        }

        private Dictionary<int, OutputEntry> _OutputBinCollection = new Dictionary<int, OutputEntry>();

        [XmlIgnore]
        public Dictionary<int, OutputEntry> OutputBinCollection
        {
            get { return _OutputBinCollection; }
            set { _OutputBinCollection = value; }
        }

        private PathwayServices _PathwayServices = new PathwayServices();

        [XmlIgnore]
        public PathwayServices PathwayServiceCollection
        {
            get { return _PathwayServices; }
            set { _PathwayServices = value; }
        }

        public Feature(CommunicationSystem comm)
        {
            mCommunicationSystem = comm;
        }

        /// <summary>
        /// Builds the set from a live printer and reads its current settings at once through
        /// LoadFromDevice.
        /// </summary>
        public Feature(long printerID, PrinterDefaultService printerDefaultService, SecurityService secSrv, CommunicationSystem comm)
        {
            mCommunicationSystem = comm;
            this.PrinterID = printerID;

            this._PrinterDefaultService = printerDefaultService;
            _SecurityService = secSrv;

            LoadFromDevice();
        }

        public Feature(Guid featureID, CommunicationSystem comm)
            : base(featureID)
        {
            mCommunicationSystem = comm;
            // A configuration set loaded without a walk-up service falls back to "Services", the
            // same name the default application list is built from.
            if (string.IsNullOrEmpty(this.WalkUpPathwayServiceValue))
                _WalkUpPathwayServiceValue = "Services";
            // Only the numeric value is stored for this setting, so the display name is rebuilt
            // from it when a saved set is loaded.
            if (_WhenOriginalsAreDetectedEnabled)
            {
                _WhenOriginalsAreDetectedName = ConvertWhenOriginalsAreDetectedValueToName(_WhenOriginalsAreDetectedValue);
            }
        }

        public Feature(int policyId, CommunicationSystem comm)
            : base(policyId)
        {
            mCommunicationSystem = comm;
            if (string.IsNullOrEmpty(this.WalkUpPathwayServiceValue))
                _WalkUpPathwayServiceValue = "Services";
            if (_WhenOriginalsAreDetectedEnabled)
            {
                _WhenOriginalsAreDetectedName = ConvertWhenOriginalsAreDetectedValueToName(_WhenOriginalsAreDetectedValue);
            }
        }

        /// <summary>
        /// A copy gets a fresh FeatureID before the base copy runs, so the copy never shares the
        /// source's identity.
        /// </summary>
        public override void Copy()
        {
            this.FeatureID = Guid.NewGuid();

            base.Copy();
        }

        /// <summary>
        /// Each setting is read as a pair: the Enabled flag records whether the device supports it,
        /// and the value is read only when it does. Unsupported settings keep their earlier values.
        /// </summary>
        protected override void LoadFromDevice()
        {
            // Falls back to the inherited services when the constructor did not supply them.
            if (this._PrinterDefaultService == null)
                _PrinterDefaultService = this.PrinterDefaultService;

            if (this._SecurityService == null)
                _SecurityService = this.SecurityService;

            if (this._PrinterDefaultService != null)
            {
                _PCLBlankPageSuppressionEnabled = this._PrinterDefaultService.FeaturesService.PCLBlankPageSuppressionIsSupported;
                if (_PCLBlankPageSuppressionEnabled)
                    _PCLBlankPageSuppressionValue = (int)_PrinterDefaultService.FeaturesService.PCLBlankPageSuppression;

                _PSDefaultPrintModeEnabled = this._PrinterDefaultService.FeaturesService.PSDefaultPrintModeIsSupported;
                if (_PSDefaultPrintModeEnabled)
                    _PSDefaultPrintModeValue = (int)_PrinterDefaultService.FeaturesService.PSDefaultPrintMode;

                _PaperFeedEdgeEnabled = this._PrinterDefaultService.FeaturesService.PaperFeedEdgeIsSupported;
                if (_PaperFeedEdgeEnabled)
                {
                    _PaperFeedEdgeValue = (int)_PrinterDefaultService.FeaturesService.PaperFeedEdge;
                }

                _XPSDefaultPrintModeEnabled = this._PrinterDefaultService.FeaturesService.XPSDefaultPrintModeIsSupported;
                if (_XPSDefaultPrintModeEnabled)
                    _XPSDefaultPrintModeValue = (int)_PrinterDefaultService.FeaturesService.XPSDefaultPrintMode;

                _DisplayOptionsEnabled = this._PrinterDefaultService.FeaturesService.DriverInstallShowLinkIsSupported;
                if (_DisplayOptionsEnabled)
                    _DisplayOptionsValue = (int)_PrinterDefaultService.FeaturesService.DriverInstallShowLink;

                _SoftwareLinksEnabled = this._PrinterDefaultService.FeaturesService.DriverCustomLinkIsSupported;
                if (_SoftwareLinksEnabled)
                    _SoftwareLinksCustomValue = _PrinterDefaultService.FeaturesService.DriverCustomLink;

                // This reads through _SecurityService, which is only checked through the
                // surrounding _PrinterDefaultService test, not on its own.
                _DisplayNetworkInformationEnabled = this._SecurityService.SystemTimeOutService.DisplayNetworkInformationIsSupported;
                if (_DisplayNetworkInformationEnabled)
                    _DisplayNetworkInformationValue = (int)_SecurityService.SystemTimeOutService.DisplayNetworkInformation;

                // Banner support gates everything down to the walk-up screen block, including
                // sides, trays, bins and held-job deletion.
                if (this._PrinterDefaultService.BannerPageInfoService.IsSupported)
                {
                    _DeviceStartupEnabled = this._PrinterDefaultService.BannerPageInfoService.StartUpSheetIsSupported;
                    if (_DeviceStartupEnabled)
                        _DeviceStartupValue = _PrinterDefaultService.BannerPageInfoService.StartUpSheet;

                    _BannerSheetEnabled = this._PrinterDefaultService.BannerPageInfoService.BannerPageIsSupported;
                    if (_BannerSheetEnabled)
                        _BannerSheetValue = _PrinterDefaultService.BannerPageInfoService.BannerPage;

                    _BannerSheetTypeEnabled = this._PrinterDefaultService.BannerSheetDetailsService.BannerSheetIdIsSupported;
                    if (_BannerSheetTypeEnabled)
                        _BannerSheetTypeValue = (int)_PrinterDefaultService.BannerSheetDetailsService.BannerSheetId;

                    _BannerSheetPrinterDriverOverrideEnabled = this._PrinterDefaultService.BannerSheetDetailsService.BannerSheetPrinterDriverOverRideIsSupported;
                    if (_BannerSheetPrinterDriverOverrideEnabled)
                    {
                        // The device tri-state is collapsed to a bool; any state other than
                        // enabled is stored as false.
                        if (_PrinterDefaultService.BannerSheetDetailsService.BannerSheetPrinterDriverOverRide == TRiState1.enabled)
                        {
                            _BannerSheetPrinterDriverOverrideValue = true;
                        }
                        else
                            _BannerSheetPrinterDriverOverrideValue = false;
                    }

                    if (this._PrinterDefaultService.InterpreterTableService.IsSupported)
                    {
                        _OrientationEnabled = this._PrinterDefaultService.InterpreterTableService.InterpreterOrientationDefaultIsSupported;
                        if (_OrientationEnabled)
                            _OrientationValue = (int)_PrinterDefaultService.InterpreterTableService.InterpreterOrientationDefault;
                    }

                    if (this._PrinterDefaultService.MediaPathService.IsSupported)
                    {
                        _SidesEnabled = this._PrinterDefaultService.MediaPathService.CurrentMediaPathTypeDefaultIsSupported;
                        if (_SidesEnabled)
                        {
                            _SidesValue = (int)_PrinterDefaultService.MediaPathService.CurrentMediaPathTypeDefault;
                            // The device list replaces the current collection only when it has
                            // entries, so an empty reply keeps what was loaded before.
                            if (_PrinterDefaultService.MediaPathService.MediaPathCollection.Count > 0)
                                _SidesCollection = _PrinterDefaultService.MediaPathService.MediaPathCollection;
                        }
                    }

                    _TwoSidedCopyEnabled = this._PrinterDefaultService.TwoSidedCopyService.TwoSideCopyIsSupported;
                    if (_TwoSidedCopyEnabled)
                        _TwoSidedCopyValue = (int)_PrinterDefaultService.TwoSidedCopyService.TwoSideCopy;

                    if (this._PrinterDefaultService.InputEntryService.IsSupported)
                    {
                        _InputTrayEnabled = this._PrinterDefaultService.InputEntryService.CurrentInputDefaultIndexIsSupported;
                        if (_InputTrayEnabled)
                        {
                            _InputTrayValue = _PrinterDefaultService.InputEntryService.CurrentInputDefaultIndex;
                            if (_PrinterDefaultService.InputEntryService.InputEntryCollection.Count > 0)
                                _InputTrayCollection = _PrinterDefaultService.InputEntryService.InputEntryCollection;
                        }
                    }

                    DeleteHeldJobsAfterEnabled = this._PrinterDefaultService.DeleteHeldJobsAfterService.DeleteHeldJobsAfterIsSupported;
                    if (DeleteHeldJobsAfterEnabled)
                        DeleteHeldJobsAfterValue = _PrinterDefaultService.DeleteHeldJobsAfterService.DeleteHeldJobsAfter;

                    if (this._PrinterDefaultService.OutputEntryService.IsSupported)
                    {
                        _OutputBinEnabled = this._PrinterDefaultService.OutputEntryService.CurrentOutputDefaultIndexIsSupported;
                        if (_OutputBinEnabled)
                        {
                            _OutputBinValue = _PrinterDefaultService.OutputEntryService.CurrentOutputDefaultIndex;
                            if (_PrinterDefaultService.OutputEntryService.OutputEntryCollection.Count > 0)
                                _OutputBinCollection = _PrinterDefaultService.OutputEntryService.OutputEntryCollection;

                        }
                    }

                    //walkup screen
                    if (this._PrinterDefaultService.EntryDefaultScreenService.IsSupported)
                    {
                        // An empty service list from the device leaves the existing
                        // PathwayServiceCollection in place.
                        if (_PrinterDefaultService.EntryDefaultScreenService.PathwayServices.Count > 0)
                            this.PathwayServiceCollection = _PrinterDefaultService.EntryDefaultScreenService.PathwayServices;

                        // Both walk-up flags follow the screen service's own support, so they are
                        // always true inside this block.
                        _WalkUpPathwayServiceEnabled = this._PrinterDefaultService.EntryDefaultScreenService.IsSupported;
                        this._WalkUpPathwayServiceValue = this._PrinterDefaultService.EntryDefaultScreenService.PathwayServices.DefaultServiceName;

                        _WalkUpPathwayApplicationEnabled = this._PrinterDefaultService.EntryDefaultScreenService.IsSupported;
                        // The default application name is taken only when the default pathway has
                        // applications; otherwise the previous value stays.
                        if (_PrinterDefaultService.EntryDefaultScreenService.PathwayServices.DefaultPathway.Applications.Count > 0)
                        {
                            this._WalkUpPathwayApplicationValue = this._PrinterDefaultService.EntryDefaultScreenService.PathwayServices.DefaultApplicationName;
                        }
                    }

                }
                // From here on settings are read whether or not banner pages are supported, but
                // still only when a printer default service exists.
                _ConcealJobNamesEnabled = PrinterDefaultService.SecurePrintService.IsConcealJobNamesSupported;
                if (_ConcealJobNamesEnabled)
                {
                    _ConcealJobNamesValue = (int)PrinterDefaultService.SecurePrintService.ConcealJobNamesMode;
                }

                _ConcealJobNameNetworkAccountEnabled = PrinterDefaultService.SecurePrintService.ConcealJobNameNetworkAccountIsSupported;
                if (_ConcealJobNameNetworkAccountEnabled)
                {
                    _ConcealJobNameNetworkAccountValue = (int)PrinterDefaultService.SecurePrintService.ConcealJobNameNetworkAccount;
                }

                _ConcealJobNameAuditLogEnabled = PrinterDefaultService.SecurePrintService.ConcealJobNameAuditLogIsSupported;
                if (_ConcealJobNameAuditLogEnabled)
                {
                    _ConcealJobNameAuditLogValue = (int)PrinterDefaultService.SecurePrintService.ConcealJobNameAuditLog;
                }

                _PasscodeLengthEnabled = PrinterDefaultService.SecurePrintService.IsPasscodeLengthSupported;
                if (_PasscodeLengthEnabled)
                {
                    _PasscodeLengthValue = PrinterDefaultService.SecurePrintService.PasscodeLength;
                }

                _ReleasePolicySecurePrintJobsEnabled = PrinterDefaultService.SecurePrintEIPService.IsPasscodePromptWhenLoggedInSupported;
                if (_ReleasePolicySecurePrintJobsEnabled)
                {
                    _ReleasePolicySecurePrintJobsValue = (int)PrinterDefaultService.SecurePrintEIPService.PasscodePromptWhenLoggedInMode;
                }

                _CopyPresetScreenEnabled = PrinterDefaultService.CopySetupColorService.IsCopyPresetsScreenSupported;
                if (_CopyPresetScreenEnabled)
                {
                    _CopyPresetScreenValue = (int)PrinterDefaultService.CopySetupColorService.CopyPresetsScreen;
                }

                _CopyOutputColorEnabled = PrinterDefaultService.CopySetupColorService.IsDefaultColorOutputSupported;
                if (_CopyOutputColorEnabled)
                {
                    _CopyOutputColorValue = (int)PrinterDefaultService.CopySetupColorService.DefaultOutputColor;
                }

                _MethodReleasingSecurePrintJobsEnabled = PrinterDefaultService.SecurePrintService.IsReleaseJobMethodSupported;
                if (_MethodReleasingSecurePrintJobsEnabled)
                {
                    _MethodReleasingSecurePrintJobsValue = (int)PrinterDefaultService.SecurePrintService.ReleaseJobMethod;
                }

                _ConfigResultRestrictToSAEnabled = _PrinterDefaultService.ConfigReportRestrictToSAService.ConfigReportRestrictToSAIsSupported;
                if (_ConfigResultRestrictToSAEnabled)
                {
                    _ConfigResultRestrictToSAValue = _PrinterDefaultService.ConfigReportRestrictToSAService.ConfigReportRestrictToSA;
                }

                _PrintErrorSheetsEnabled = _PrinterDefaultService.FeaturesService.PrintErrorSheetIsSupported;
                if (_PrintErrorSheetsEnabled)
                {
                    _PrintErrorSheetsValue = _PrinterDefaultService.FeaturesService.PrintErrorSheet;
                }

                _ConfigDefaultCollateEnabled = _PrinterDefaultService.ConfigDefaultCollateService.ConfigDefaultCollateIsSupported;
                if (_ConfigDefaultCollateEnabled)
                {
                    _ConfigDefaultCollateValue = _PrinterDefaultService.ConfigDefaultCollateService.ConfigDefaultCollate;
                }

                _OutputSpeedOptimizeForEnabled = _PrinterDefaultService.OutputSpeedOptimizeForService.OutputSpeedOptimizeForIsSupported;
                if (_OutputSpeedOptimizeForEnabled)
                {
                    _OutputSpeedOptimizeForValue = _PrinterDefaultService.OutputSpeedOptimizeForService.outputSpeedOptimizeFor;
                }

                _InterruptPrintingEnabled = _PrinterDefaultService.InterruptPrintingService.InterruptPrintingIsSupported;
                if (_InterruptPrintingEnabled)
                {
                    _InterruptPrintingValue = _PrinterDefaultService.InterruptPrintingService.interruptPrinting;
                }

                _AllowPrintAroundEnabled = _PrinterDefaultService.HeldJobPolicyService.AllowPrintAroundIsSupported;
                if (_AllowPrintAroundEnabled)
                {
                    _AllowPrintAroundValue = (int)_PrinterDefaultService.HeldJobPolicyService.AllowPrintAround;
                }

                _AllowPrintAroundAlternateEnabled = _PrinterDefaultService.HeldJobPolicyService.AllowPrintAroundAlternateIsSupported;
                if (_AllowPrintAroundAlternateEnabled)
                {
                    _AllowPrintAroundAlternateValue = (int)_PrinterDefaultService.HeldJobPolicyService.AllowPrintAroundAlternate;
                }

                _CopiesEnbaled = _PrinterDefaultService.ConfigCopiesService.ConfigCopiesIsSupported;
                if (_CopiesEnbaled)
                {
                    _CopiesValue = _PrinterDefaultService.ConfigCopiesService.ConfigCopies;
                }

                _StaplesEnabled = _PrinterDefaultService.ConfigStaplesService.ConfigStaplesIsSupported;
                if (_StaplesEnabled)
                {
                    _StaplesValue = (int)_PrinterDefaultService.ConfigStaplesService.ConfigStaples;
                }

                _FinisherHolePunchModeEnabled = _PrinterDefaultService.ConfigFinisherHolePunchService.ConfigFinisherHolePunchIsSupported;
                if (_FinisherHolePunchModeEnabled)
                {
                    _FinisherHolePunchModeValue = (int)_PrinterDefaultService.ConfigFinisherHolePunchService.ConfigFinisherHolePunchMode;
                }

                // WhenOriginalsAreDetected
                _WhenOriginalsAreDetectedEnabled = _PrinterDefaultService.WhenOriginalsAreDetectedService.WhenOriginalsAreDetectedIsSupported;
                if (_WhenOriginalsAreDetectedEnabled)
                {
                    // The device supplies the name and choice list directly, so no conversion from
                    // a number is needed here.
                    _WhenOriginalsAreDetectedName = _PrinterDefaultService.WhenOriginalsAreDetectedService.WhenOriginalsAreDetectedName;
                    _WhenOriginalsAreDetectedList = _PrinterDefaultService.WhenOriginalsAreDetectedService.WhenOriginalsAreDetectedList;
                }

                _ScalePostScriptPCLEnabled = PrinterDefaultService.ScalePostScriptPCLService.IsScalePostScriptPCLSupported;
                if (_ScalePostScriptPCLEnabled)
                {
                    _ScalePostScriptPCLValue = (int)PrinterDefaultService.ScalePostScriptPCLService.ScalePostScriptPCL;
                }

                _PDFScaleImageEnabled = PrinterDefaultService.PdfFitAndCenterService.ScalingMethodIsSupported;
                if (_PDFScaleImageEnabled)
                {
                    // The scaling method is converted to an int for storage in the configuration
                    // set.
                    _PDFScaleImageValue = Convert.ToInt32(PrinterDefaultService.PdfFitAndCenterService.ScalingMethodValue);
                }

                _PDFCustomScaleEnabled = PrinterDefaultService.PdfFitAndCenterService.CustomScalingPercentageIsSupported;
                if (_PDFCustomScaleEnabled)
                {
                    _PDFCustomScaleSize = PrinterDefaultService.PdfFitAndCenterService.CustomScalingPercentageValue;
                }

                _PDFCenterEnabled = PrinterDefaultService.PdfFitAndCenterService.CenterImageIsSupported;
                if (_PDFCenterEnabled)
                {
                    _PDFCenterValue = PrinterDefaultService.PdfFitAndCenterService.CenterImageValue;
                }

                _PDFSmartRotateEnabled = PrinterDefaultService.PdfFitAndCenterService.AutoRotationIsSupported;
                if (_PDFSmartRotateEnabled)
                {
                    _PDFSmartRotateValue = PrinterDefaultService.PdfFitAndCenterService.AutoRotationValue;
                }

                _TiffJpgScaleImageEnabled = PrinterDefaultService.TiffJpgFitAndCenterService.ScalingMethodIsSupported;
                if (_TiffJpgScaleImageEnabled)
                {
                    _TiffJpgScaleImageValue = Convert.ToInt32(PrinterDefaultService.TiffJpgFitAndCenterService.ScalingMethodValue);
                }


                _TiffJpgCustomScaleEnabled = PrinterDefaultService.TiffJpgFitAndCenterService.CustomScalingPercentageIsSupported;
                if (_TiffJpgCustomScaleEnabled)
                {
                    _TiffJpgCustomScaleSize = PrinterDefaultService.TiffJpgFitAndCenterService.CustomScalingPercentageValue;
                }

                _TiffJpgCenterEnabled = PrinterDefaultService.TiffJpgFitAndCenterService.CenterImageIsSupported;
                if (_TiffJpgCenterEnabled)
                {
                    _TiffJpgCenterValue = PrinterDefaultService.TiffJpgFitAndCenterService.CenterImageValue;
                }

                _TiffJpgSmartRotateEnabled = PrinterDefaultService.TiffJpgFitAndCenterService.AutoRotationIsSupported;
                if (_TiffJpgSmartRotateEnabled)
                {
                    _TiffJpgSmartRotateValue = PrinterDefaultService.TiffJpgFitAndCenterService.AutoRotationValue;
                }

                _UnitsOfMeasureEnabled = _PrinterDefaultService.UnitsOfMeasureService.UnitsOfMeasureIsSupported;
                if (_UnitsOfMeasureEnabled)
                {
                    _UnitsOfMeasureValue = (int)_PrinterDefaultService.UnitsOfMeasureService.UnitsOfMeasure;
                }

                _OffsetCatchTrayOffsetModeEnabledEnabled = _PrinterDefaultService.OffsetCatchTrayOffsetModeEnabledService.OffsetCatchTrayOffsetModeEnabledIsSupported;
                if (_OffsetCatchTrayOffsetModeEnabledEnabled)
                {
                    _OffsetCatchTrayOffsetModeEnabledValue = _PrinterDefaultService.OffsetCatchTrayOffsetModeEnabledService.OffsetCatchTrayOffsetModeEnabled;
                }

                _EnablementEnabled = _PrinterDefaultService.DefaultsFeatureHoldAllJobsService.IsHoldAllJobsEnablementSupported;
                if (_EnablementEnabled)
                {
                    _Enablementvalue = (int)_PrinterDefaultService.DefaultsFeatureHoldAllJobsService.DeafultsFeatureHoldAllJobsEnablement;
                }

                _DisplayLoginNameEnabled = _PrinterDefaultService.LoginUserPIIService.IsSupported;
                if (_DisplayLoginNameEnabled)
                {
                    _DisplayLoginNameValue = (int)_PrinterDefaultService.LoginUserPIIService.LoginUserPIIInCompletedJobsEnablement;
                }

                _DisplayJobOwnerEnabled = _PrinterDefaultService.DefaultsFeaturePIIService.IsJobOwnerInCompletedJobsEnablementSupported;
                if (_DisplayJobOwnerEnabled)
                {
                    _DisplayJobOwnerValue = (int)_PrinterDefaultService.DefaultsFeaturePIIService.DeafultsFeatureJobOwnerInCompletedJobsEnablement;
                }
            }
        }

        /// <summary>
        /// The manager may replace both service references during the update, which is why they are
        /// passed by ref; the outcome is kept in ConfigSetApplyResult.
        /// </summary>
        protected override void SaveToDevice()
        {
            ConfigSetApplyResult = PrinterDefaultManager.FeatureUpdateDevice(this, ref _PrinterDefaultService, ref _SecurityService, false, false);
        }

        public string ConvertWhenOriginalsAreDetectedValueToName(int iWhenOriginalsAreDetectedValue)
        {
            // Maps the stored numeric setting to the application key used by the walk-up screen. 0
            // maps to an empty string and any value outside 0 to 10 maps to null.
            switch (iWhenOriginalsAreDetectedValue)
            {
                case 0:
                    return "";
                case 1:
                    return "Copy";
                case 2:
                    return "Services Home";
                case 3:
                    return "Maintenance Assistant";
                case 4:
                    return "ScanTo";
                case 5:
                    return "Print From";
                case 6:
                    return "NetworkScanning";
                case 7:
                    return "ServerFax";
                case 8:
                    return "Email";
                case 9:
                    return "InternetFax";
                case 10:
                    return "Fax";
                default:
                    return null;
            }
        }


        public static string[] GetWalkUpApplications(GlobalSettings gs, string langId, string address, string serviceName, bool isConfig, CommunicationSystem comm)
        {
            List<WalkUpPathwayApplication> apps = new List<WalkUpPathwayApplication>();
            // Live devices supply their own application list; for a configuration set the built-in
            // defaults for the named service are used instead.
            if (!isConfig)
                apps = Obrefen.CWW.Discovery.ConfigSet.PrinterDefaultService.GetWalkUpPathApplications(address, serviceName, comm);
            else
                apps = CreateDefaultWalkUpApplications(gs, langId, serviceName);

            string[] valueParams;

            if (apps.Count > 0)
            {
                // Two entries per application, so three applications give an array of six strings.
                int retvCount = apps.Count * 2;
                valueParams = new string[retvCount];
                int index = 0;
                // The loop steps i by two per pass (once in the header, once in the body), so each
                // app fills a pair: localized display text at the even slot, key at the odd slot.
                // For three apps the array is [text0, key0, text1, key1, text2, key2] and index
                // ends at 3.
                for (int i = 0; i < retvCount; i++)
                {
                    valueParams[i] = apps[index].Value;
                    i++;
                    valueParams[i] = apps[index].Key;
                    index++;
                }
            }
            else
                valueParams = new string[0];

            return valueParams;
        }

        private static List<WalkUpPathwayApplication> CreateDefaultWalkUpApplications(GlobalSettings gs, string langId, string serviceName)
        {
            List<WalkUpPathwayApplication> ret = new List<WalkUpPathwayApplication>();
            // Only "Services" and "JobStatus" have defaults; any other service name, including
            // null, yields an empty list.
            switch (serviceName)
            {
                case "Services":
                    ret.Add(CreateWalkUpPathwayApplication(gs, langId, "Copy", "SDE_COPY"));
                    ret.Add(CreateWalkUpPathwayApplication(gs, langId, "Email", "SDE_EMAIL"));
                    ret.Add(CreateWalkUpPathwayApplication(gs, langId, "NetworkScanning", "SDE_WORKFLOW_NETWORK_SCANNING"));
                    ret.Add(CreateWalkUpPathwayApplication(gs, langId, "ServerFax", "SDE_SERVER_FAX"));
                    ret.Add(CreateWalkUpPathwayApplication(gs, langId, "InternetFax", "SDE_INTERNET_FAX"));
                    ret.Add(CreateWalkUpPathwayApplication(gs, langId, "Services Home", "SDE_SERVICES_HOME"));
                    break;
                case "JobStatus":
                    ret.Add(CreateWalkUpPathwayApplication(gs, langId, "ActiveJobs", "SDE_ACTIVE_JOBS"));
                    ret.Add(CreateWalkUpPathwayApplication(gs, langId, "CompletedJobs", "COMPLETED_JOBS"));
                    break;
            }
            return ret;
        }

        private static WalkUpPathwayApplication CreateWalkUpPathwayApplication(GlobalSettings gs, string langId, string key, string value)
        {
            // Key stays as the device identifier, while Value is the text looked up for langId
            // from the given resource id.
            return new WalkUpPathwayApplication { Key = key, Value = gs.LangObject.getString(langId, value) };
        }
    }
}
