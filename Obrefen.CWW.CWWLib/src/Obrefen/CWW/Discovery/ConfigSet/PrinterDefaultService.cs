// PrinterDefaultService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class PrinterDefaultService
    {
        private readonly Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem _ctorArg2_1;

        private readonly string _ctorArg2_0;

        public PrinterDefaultService() { }

        public PrinterDefaultService(string p0, Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem p1)
        {
            _ctorArg2_0 = p0;
            _ctorArg2_1 = p1;
        }

        public Obrefen.CWW.Discovery.ConfigSet.AlertNotificationService AlertNotificationService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.ConfigSetResults Apply()
        {
            throw new NotImplementedException();
        }

        public Obrefen.CWW.Discovery.ConfigSet.BannerPageInfoService BannerPageInfoService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.BannerSheetDetailsService BannerSheetDetailsService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.ConfigSetResults CheckCompliance()
        {
            throw new NotImplementedException();
        }

        public Obrefen.CWW.Discovery.ConfigSet.ConfigCopiesService ConfigCopiesService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.ConfigDefaultCollateService ConfigDefaultCollateService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.ConfigFinisherHolePunchService ConfigFinisherHolePunchService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.ConfigReportRestrictToSAService ConfigReportRestrictToSAService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.ConfigStaplesService ConfigStaplesService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.ConsoleMessageInfoService ConsoleMessageInfoService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.CopySetupColorService CopySetupColorService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.DateTimeFormatService DateTimeFormatService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.DefaultsFeatureHoldAllJobsService DefaultsFeatureHoldAllJobsService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.DefaultsFeaturePIIService DefaultsFeaturePIIService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.DeleteHeldJobsAfterService DeleteHeldJobsAfterService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.DeviceDateTimeService DeviceDateTimeService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.DisplayPopupRequiredService DisplayPopupRequiredService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.DisplayServicesManagerService DisplayServicesManagerService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.EnergySaverService EnergySaverService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.EntryDefaultScreenService EntryDefaultScreenService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.FeatureInstallationService FeatureInstallationService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.FeaturesService FeaturesService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.FinishingDeviceOptionsService FinishingDeviceOptionsService { get; set; }

        public static System.Collections.Generic.List<Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TimeZoneUncOffset> GetTimeZoneUncOffsets()
        {
            throw new NotImplementedException();
        }

        public static System.Collections.Generic.List<Obrefen.CWW.Discovery.ConfigSet.WalkUpPathwayApplication> GetWalkUpPathApplications(string p0, string p1, Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem p2)
        {
            throw new NotImplementedException();
        }

        public Obrefen.CWW.Discovery.ConfigSet.HeldJobPolicyService HeldJobPolicyService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.InputEntryService InputEntryService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.InternationalizationService InternationalizationService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.InterpreterTableService InterpreterTableService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.InterruptPrintingService InterruptPrintingService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.LanguageOptiononHomeScreenService LanguageOptiononHomeScreenService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.LoginUserPIIService LoginUserPIIService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.MediaPathService MediaPathService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.OffsetCatchTrayOffsetModeEnabledService OffsetCatchTrayOffsetModeEnabledService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.OutputEntryService OutputEntryService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.OutputSpeedOptimizeForService OutputSpeedOptimizeForService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.PaperManagementService PaperManagementService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.PdfFitAndCenterService PdfFitAndCenterService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.PowerManagementService PowerManagementService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.PrinterLocalizationService PrinterLocalizationService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.ProximitySensorService ProximitySensorService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.RemoteManagementServerSetupService RemoteManagementServerSetupService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.ScalePostScriptPCLService ScalePostScriptPCLService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.SecurePrintEIPService SecurePrintEIPService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.SecurePrintService SecurePrintService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.SmartESolutionService SmartESolutionService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.TiffJpgFitAndCenterService TiffJpgFitAndCenterService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.TimeService TimeService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.TwoSidedCopyService TwoSidedCopyService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.UnitsOfMeasureService UnitsOfMeasureService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.WhenOriginalsAreDetectedService WhenOriginalsAreDetectedService { get; set; }
    }
}
