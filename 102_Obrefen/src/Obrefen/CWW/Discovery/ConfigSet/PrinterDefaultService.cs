// GENERATED-SKELETON
// PrinterDefaultService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class PrinterDefaultService
    {
        public PrinterDefaultService() { }

        public PrinterDefaultService(object p0, Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem p1)
        {
            throw new NotImplementedException();
        }

        public object AlertNotificationService { get; set; }

        public object Apply()
        {
            throw new NotImplementedException();
        }

        public object BannerPageInfoService { get; set; }

        public object BannerSheetDetailsService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.ConfigSetResults CheckCompliance()
        {
            throw new NotImplementedException();
        }

        public object ConfigCopiesService { get; set; }

        public object ConfigDefaultCollateService { get; set; }

        public object ConfigFinisherHolePunchService { get; set; }

        public object ConfigReportRestrictToSAService { get; set; }

        public object ConfigStaplesService { get; set; }

        public object ConsoleMessageInfoService { get; set; }

        public object CopySetupColorService { get; set; }

        public object DateTimeFormatService { get; set; }

        public object DefaultsFeatureHoldAllJobsService { get; set; }

        public object DefaultsFeaturePIIService { get; set; }

        public object DeleteHeldJobsAfterService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.DeviceDateTimeService DeviceDateTimeService { get; set; }

        public object DisplayPopupRequiredService { get; set; }

        public object DisplayServicesManagerService { get; set; }

        public object EnergySaverService { get; set; }

        public object EntryDefaultScreenService { get; set; }

        public object FeatureInstallationService { get; set; }

        public object FeaturesService { get; set; }

        public object FinishingDeviceOptionsService { get; set; }

        public static System.Collections.Generic.List<Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TimeZoneUncOffset> GetTimeZoneUncOffsets()
        {
            throw new NotImplementedException();
        }

        public System.Collections.Generic.List<Obrefen.CWW.Discovery.ConfigSet.WalkUpPathwayApplication> GetWalkUpPathApplications(string p0, string p1, Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem p2)
        {
            throw new NotImplementedException();
        }

        public object HeldJobPolicyService { get; set; }

        public object InputEntryService { get; set; }

        public object InternationalizationService { get; set; }

        public object InterpreterTableService { get; set; }

        public object InterruptPrintingService { get; set; }

        public object LanguageOptiononHomeScreenService { get; set; }

        public object LoginUserPIIService { get; set; }

        public object MediaPathService { get; set; }

        public object OffsetCatchTrayOffsetModeEnabledService { get; set; }

        public object OutputEntryService { get; set; }

        public object OutputSpeedOptimizeForService { get; set; }

        public object PaperManagementService { get; set; }

        public object PdfFitAndCenterService { get; set; }

        public object PowerManagementService { get; set; }

        public object PrinterLocalizationService { get; set; }

        public object ProximitySensorService { get; set; }

        public object RemoteManagementServerSetupService { get; set; }

        public object ScalePostScriptPCLService { get; set; }

        public object SecurePrintEIPService { get; set; }

        public object SecurePrintService { get; set; }

        public object SmartESolutionService { get; set; }

        public object TiffJpgFitAndCenterService { get; set; }

        public object TimeService { get; set; }

        public object TwoSidedCopyService { get; set; }

        public object UnitsOfMeasureService { get; set; }

        public object WhenOriginalsAreDetectedService { get; set; }
    }
}
