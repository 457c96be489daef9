using System;
using System.Collections.Generic;
using Obrefen.CWW.CWWLib.Entities;
using Obrefen.CWW.CWWLib.Logging;
using LogEntryDetailChange = Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange;

namespace Obrefen.CWW.CWWLib.Services
{
    /// <summary>
    /// Business Logic for managing Data Sync Settings in XSM
    /// </summary>
    public class XsmSettingsDataSyncService : Base
    {
        #region Constructors
        
        /// <summary>
        /// Constructor for XsmSettingsDataSyncService
        /// </summary>
        public XsmSettingsDataSyncService()
            :base()
        {
        }

        /// <summary>
        /// Constructor for XsmSettingsDataSyncService
        /// </summary>
        public XsmSettingsDataSyncService(Obrefen.CWW.CWWLib.GlobalSettings globalSettings)
            : base(globalSettings)
        {
        }
        #endregion Constructors

        #region Public Methods

        #region "Retrieve Methods"
        /// <summary>
        /// Returns the XsmSettingsDataSync.
        /// </summary>
        /// <returns>Filled in XsmSettingsDataSync</returns>
        public XsmSettingsDataSync Get()
        {
            XsmSettingsDataSync xsmSettingsDataSync = new XsmSettingsDataSync();

            LocationSyncDestType locationSyncDestType = (LocationSyncDestType)GS.gs_locSyncDest;

            // The printer-side flags come straight from their own settings rather than from
            // gs_locSyncDest, because Save folds both of them into the single Printer bit and that
            // bit cannot be split again.
            xsmSettingsDataSync.CopyPrinterAssetNumberToPrinter = GS.gs_locSyncXANOnly;
            xsmSettingsDataSync.CopyPrinterLocationToPrinter = GS.gs_locSyncLoctnOnly;
            // Bit 2 of gs_locSyncDest is the queue destination; Save sets it through
            // LocationSyncDestType.Queue, so that flag and this mask must stay equal.
            xsmSettingsDataSync.CopyPrinterLocationToPrinterQueue = (((int)locationSyncDestType) & 2) > 0;
            
            if (GS.gs_SynchCustomersAndChargebackCodesWithXSM)
            {
                xsmSettingsDataSync.CustomersAndChargebackCodesSource = XsmSettingsDataSyncCustomersAndChargebackCodesSources.AssetManager;
            }
            else
            {
                xsmSettingsDataSync.CustomersAndChargebackCodesSource = XsmSettingsDataSyncCustomersAndChargebackCodesSources.DoNotSynchronize;
            }

            ScheduleService ss = new ScheduleService();
            xsmSettingsDataSync.DataSyncSchedule = ss.GetByEventName("LSync");
            xsmSettingsDataSync.SecurityCompDataExportScheule = ss.GetByEventName("ExportXDMSettingsXSM");

            xsmSettingsDataSync.PrinterPropertyLanguage = GS.gs_locSyncLang;

            PrinterStatusRetrievalSettingsService prss = new PrinterStatusRetrievalSettingsService();
            // Group 15 holds managed printers and group 16 holds unmanaged ones; Save writes back
            // to the same IDs, so the two methods must agree on them.
            xsmSettingsDataSync.ManagedPrintersStatusRetrievalSettings = prss.GetByPrinterGroupID(15);
            xsmSettingsDataSync.UnmanagedPrintersStatusRetrievalSettings = prss.GetByPrinterGroupID(16);
            XsmSettingsPrinterExportService pes = new XsmSettingsPrinterExportService();
            xsmSettingsDataSync.ManagedPrintersExportSettings = pes.GetByPrinterGroupID(15);
            xsmSettingsDataSync.UnmanagedPrintersExportSettings = pes.GetByPrinterGroupID(16);

            // Stored values are 0, 1 and 2 (see Save); any unknown value reads back as
            // DoNotSynchronize.
            switch ((LocationSyncSourceType)GS.gs_locSyncSource)
            {
                case LocationSyncSourceType.AssetManager:
                    xsmSettingsDataSync.PrinterPropertySource = XsmSettingsDataSyncPrinterPropertySources.AssetManager;
                    break;

                case LocationSyncSourceType.Printer:
                    xsmSettingsDataSync.PrinterPropertySource = XsmSettingsDataSyncPrinterPropertySources.Printer;
                    break;

                case LocationSyncSourceType.DoNotSynchronize:
                default:
                    xsmSettingsDataSync.PrinterPropertySource = XsmSettingsDataSyncPrinterPropertySources.DoNotSynchronize;
                    break;
            }

            xsmSettingsDataSync.ReportApplicationStatusSchedule = ss.GetByEventName("AMReportStatus");

            if (GS.gs_xsmHighSecurity)
            {
                xsmSettingsDataSync.SecurityMode = XsmSettingsDataSyncSecurityModes.LockedDown;
            }
            else
            {
                xsmSettingsDataSync.SecurityMode = XsmSettingsDataSyncSecurityModes.NormalRecommended;
            }

            XsmSettingsPrinterExportDataService pedes = new XsmSettingsPrinterExportDataService(GS);
            xsmSettingsDataSync.PrinterExportDataFields = pedes.Get();

            // Refresh the GS cache so we are getting the latest values for gs_xsmExportAuditLog in the case where ssettings have been update by another instance of XSM
            GS.Refresh();
            xsmSettingsDataSync.ExportAuditLog = GS.gs_xsmExportAuditLog;

            return xsmSettingsDataSync;
        }

        /// <summary>
        /// Gets a collection of XSM Log Entry format change properties for all change properties of the XsmSettingsDataSync objects.
        /// </summary>
        /// <returns>XSM Log Entry format change properties for all change properties of the XsmSettingsDataSync objects.</returns>
        public List<LogEntryDetailChange> GetChangeDetails(XsmSettingsDataSync oldValues, XsmSettingsDataSync newValues)
        {
            // A null old value is rejected, since this method only reports edits and never an
            // initial add.
            if (oldValues == null)
            {
                throw new ArgumentNullException("oldValues", "Cannot be null - ChangeAdd operations are not supported.");
            }
            else if (newValues == null)
            {
                throw new ArgumentNullException("newValues", "Cannot be null - not supported.");
            }

            List<LogEntryDetailChange> retList = new List<LogEntryDetailChange>();

            if (oldValues.CustomersAndChargebackCodesSource!=newValues.CustomersAndChargebackCodesSource)
            {
                LogEntryDetailChange logEntryDetailChange = 
                    LogEntryDetailChange.CreateForStringLocalizationEnumValues(
                        "SDE_CUSTOMERS_CHARGEBACK_CODES",
                        GetCustomersAndChargebackCodesSourceLocalizationEnum(oldValues.CustomersAndChargebackCodesSource),
                        GetCustomersAndChargebackCodesSourceLocalizationEnum(newValues.CustomersAndChargebackCodesSource));
                retList.Add(logEntryDetailChange);
            }

            if (oldValues.PrinterPropertySource != newValues.PrinterPropertySource)
            {
                LogEntryDetailChange logEntryDetailChange =
                    LogEntryDetailChange.CreateForStringLocalizationEnumValues(
                        "SDE_DATA_SOURCE",
                        GetPrinterPropertySourceLocalizationEnum(oldValues.PrinterPropertySource),
                        GetPrinterPropertySourceLocalizationEnum(newValues.PrinterPropertySource));
                retList.Add(logEntryDetailChange);
            }

            if (oldValues.CopyPrinterAssetNumberToPrinter != newValues.CopyPrinterAssetNumberToPrinter)
            {
                LogEntryDetailChange logEntryDetailChange =
                    LogEntryDetailChange.CreateForStringLocalizationEnumValues(
                        "SDE_DATA_SOURCE", "SDE_WRITE_ASSET_NUMBER",
                        GetSettingEnabledLocalizationEnum(oldValues.CopyPrinterAssetNumberToPrinter),
                        GetSettingEnabledLocalizationEnum(newValues.CopyPrinterAssetNumberToPrinter));
                retList.Add(logEntryDetailChange);
            }

            if (oldValues.CopyPrinterLocationToPrinter != newValues.CopyPrinterLocationToPrinter)
            {
                LogEntryDetailChange logEntryDetailChange =
                    LogEntryDetailChange.CreateForStringLocalizationEnumValues(
                        "SDE_DATA_SOURCE", "SDE_WRITE_LOCATION_PRINTER",
                        GetSettingEnabledLocalizationEnum(oldValues.CopyPrinterLocationToPrinter),
                        GetSettingEnabledLocalizationEnum(newValues.CopyPrinterLocationToPrinter));
                retList.Add(logEntryDetailChange);
            }

            if (oldValues.CopyPrinterLocationToPrinterQueue != newValues.CopyPrinterLocationToPrinterQueue)
            {
                LogEntryDetailChange logEntryDetailChange =
                    LogEntryDetailChange.CreateForStringLocalizationEnumValues(
                        "SDE_DATA_SOURCE", "SDE_WRITE_LOCATION_PRINTER1",
                        GetSettingEnabledLocalizationEnum(oldValues.CopyPrinterLocationToPrinterQueue),
                        GetSettingEnabledLocalizationEnum(newValues.CopyPrinterLocationToPrinterQueue));
                retList.Add(logEntryDetailChange);
            }

            if (oldValues.SecurityMode != newValues.SecurityMode)
            {
                LogEntryDetailChange logEntryDetailChange =
                    LogEntryDetailChange.CreateForStringLocalizationEnumValues(
                        "SDE_CORPORATION_SECURITY_MODE",
                        GetSecurityModeLocalizationEnum(oldValues.SecurityMode),
                        GetSecurityModeLocalizationEnum(newValues.SecurityMode));
                retList.Add(logEntryDetailChange);
            }

            ScheduleService ss = new ScheduleService();

            // Equals is called on the old schedule and status objects, so those must be non-null
            // even though the enclosing objects were checked.
            if (!oldValues.ReportApplicationStatusSchedule.Equals(newValues.ReportApplicationStatusSchedule))
            {
                // The final bool is passed through to the child GetChangeDetails. It is false for
                // the first of each related pair and true for the second.
                retList.AddRange(ss.GetChangeDetails(
                    "SDE_REPORT_APPLICATION_STATUS3",
                    oldValues.ReportApplicationStatusSchedule,
                    newValues.ReportApplicationStatusSchedule,
                    false));
            }

            if (!oldValues.DataSyncSchedule.Equals(newValues.DataSyncSchedule))
            {
                retList.AddRange(ss.GetChangeDetails(
                    "SDE_SYNCHRONIZATION_SCHEDULE",
                    oldValues.DataSyncSchedule,
                    newValues.DataSyncSchedule,
                    true));
            }

            PrinterStatusRetrievalSettingsService prsrs = new PrinterStatusRetrievalSettingsService();
            if (!oldValues.ManagedPrintersStatusRetrievalSettings.Equals(newValues.ManagedPrintersStatusRetrievalSettings))
            {
                retList.AddRange(prsrs.GetChangeDetails(
                    "SDE_MANAGED_DEVICE_STATUS",
                    oldValues.ManagedPrintersStatusRetrievalSettings,
                    newValues.ManagedPrintersStatusRetrievalSettings,
                    false));
            }

            XsmSettingsPrinterExportService pes = new XsmSettingsPrinterExportService();
            if (!oldValues.ManagedPrintersExportSettings.Equals(newValues.ManagedPrintersExportSettings))
            {
                retList.AddRange(pes.GetChangeDetails(
                    "SDE_MANAGED_DEVICE_DATA",
                    oldValues.ManagedPrintersExportSettings,
                    newValues.ManagedPrintersExportSettings,
                    false));
            }

            if (!oldValues.UnmanagedPrintersStatusRetrievalSettings.Equals(newValues.UnmanagedPrintersStatusRetrievalSettings))
            {
                retList.AddRange(prsrs.GetChangeDetails(
                    "SDE_UNMANAGED_DEVICE_STATUS1",
                    oldValues.UnmanagedPrintersStatusRetrievalSettings,
                    newValues.UnmanagedPrintersStatusRetrievalSettings,
                    true));
            }

            if (!oldValues.UnmanagedPrintersExportSettings.Equals(newValues.UnmanagedPrintersExportSettings))
            {
                retList.AddRange(pes.GetChangeDetails(
                    "SDE_UNMANAGED_DEVICE_DATA",
                    oldValues.UnmanagedPrintersExportSettings,
                    newValues.UnmanagedPrintersExportSettings,
                    true));
            }

            XsmSettingsPrinterExportDataService pedes = new XsmSettingsPrinterExportDataService(GS);
            // CompareSettings returns true when either list is null, so a null field list logs no
            // changes here.
            if (!pedes.CompareSettings(oldValues.PrinterExportDataFields, newValues.PrinterExportDataFields))
            {
                retList.AddRange(pedes.GetChangeDetails(
                    "SDE_EXCLUDE_DATA_ELEMENTS",
                    oldValues.PrinterExportDataFields,
                    newValues.PrinterExportDataFields));
            }

            if (oldValues.ExportAuditLog != newValues.ExportAuditLog)
            {
                LogEntryDetailChange logEntryDetailChange =
                    LogEntryDetailChange.CreateForStringLiteralValues(
                        "SDE_SEND_AUDIT_LOG",
                        oldValues.ExportAuditLog.ToString(),
                        newValues.ExportAuditLog.ToString());
                retList.Add(logEntryDetailChange);
            }

            return retList;
        }

        #endregion "Retrieve Methods"

        #region "Save Methods"

        /// <summary>
        ///  Save XsmSettingsDataSync information.
        /// </summary>
        /// <param name="xsmSettingsDataSync">XsmSettingsDataSync object</param>
        public void Save(XsmSettingsDataSync xsmSettingsDataSync)
        {
            if (xsmSettingsDataSync == null)
            {
                throw new ArgumentNullException("xsmSettingsDataSync", "Cannot be null.");
            }

            #region Location Sync Dest Type

            // Start from no destinations and add bits from the flags. Asset number and location
            // both map to the one Printer bit.
            LocationSyncDestType locationSyncDestType = 0;

            GS.gs_locSyncXANOnly = xsmSettingsDataSync.CopyPrinterAssetNumberToPrinter;
            GS.gs_locSyncLoctnOnly = xsmSettingsDataSync.CopyPrinterLocationToPrinter;
            if (xsmSettingsDataSync.CopyPrinterLocationToPrinter || xsmSettingsDataSync.CopyPrinterAssetNumberToPrinter)
            {
                locationSyncDestType |= LocationSyncDestType.Printer;
            }

            if (xsmSettingsDataSync.CopyPrinterLocationToPrinterQueue)
            {
                locationSyncDestType |= LocationSyncDestType.Queue;
            }

            GS.gs_locSyncDest = (int)locationSyncDestType;

            #endregion "Location Sync Dest Type"
            
            #region Synchronize Customers And Chargeback Codes With Xsm

            if (xsmSettingsDataSync.CustomersAndChargebackCodesSource == XsmSettingsDataSyncCustomersAndChargebackCodesSources.AssetManager)
            {
                GS.gs_SynchCustomersAndChargebackCodesWithXSM = true;
            }
            else
            {
                GS.gs_SynchCustomersAndChargebackCodesWithXSM = false;
            }

            #endregion "Synchronize Customers And Chargeback Codes With Xsm"

            #region Schedule
            ScheduleService ss = new ScheduleService();
            // The same schedule is saved under both LSync and CustomerChargebackSync, so the two
            // events always run on the data-sync schedule. Get reads only LSync.
            ss.SaveByEventName("LSync", 
                xsmSettingsDataSync.DataSyncSchedule);
            ss.SaveByEventName("CustomerChargebackSync",
                    xsmSettingsDataSync.DataSyncSchedule);

            ss.SaveByEventName("ExportXDMSettingsXSM", 
                xsmSettingsDataSync.SecurityCompDataExportScheule);
            #endregion
            #region Other Asset Management Data Sync Properties

            GS.gs_locSyncLang = xsmSettingsDataSync.PrinterPropertyLanguage;

            #endregion

            PrinterStatusRetrievalSettingsService prss = new PrinterStatusRetrievalSettingsService();
            prss.SaveByPrinterGroupID(15, xsmSettingsDataSync.ManagedPrintersStatusRetrievalSettings);
            prss.SaveByPrinterGroupID(16, xsmSettingsDataSync.UnmanagedPrintersStatusRetrievalSettings);
            XsmSettingsPrinterExportService pes = new XsmSettingsPrinterExportService();
            pes.SaveByPrinterGroupID(15, xsmSettingsDataSync.ManagedPrintersExportSettings);
            pes.SaveByPrinterGroupID(16, xsmSettingsDataSync.UnmanagedPrintersExportSettings);

            #region Printer Property Source

            switch (xsmSettingsDataSync.PrinterPropertySource)
            {
                case XsmSettingsDataSyncPrinterPropertySources.AssetManager:
                    // These numbers must match how Get casts gs_locSyncSource to
                    // LocationSyncSourceType.
                    GS.gs_locSyncSource = 1;
                    break;

                case XsmSettingsDataSyncPrinterPropertySources.Printer:
                    GS.gs_locSyncSource = 2;
                    break;

                case XsmSettingsDataSyncPrinterPropertySources.DoNotSynchronize:
                default:
                    GS.gs_locSyncSource = 0;
                    break;
            }

            #endregion "Printer Property Source"

            #region Dealer Schedule

            // A one-minute status report interval is rewritten to 60 minutes before saving. This
            // changes the caller's object as well.
            if (xsmSettingsDataSync.ReportApplicationStatusSchedule.IntervalType == ScheduleIntervalTypes.Minutes
               && xsmSettingsDataSync.ReportApplicationStatusSchedule.IntervalValue == 1)
                xsmSettingsDataSync.ReportApplicationStatusSchedule.IntervalValue = 60;

            ss.SaveByEventName("AMReportStatus", 
                xsmSettingsDataSync.ReportApplicationStatusSchedule);

            #endregion "Dealer Schedule"
            #region Security Mode
            // LockedDown forces the audit-log export off whatever the caller asked for, so a later
            // Get returns false there.
            if (xsmSettingsDataSync.SecurityMode == XsmSettingsDataSyncSecurityModes.LockedDown)
            {
                GS.gs_xsmHighSecurity = true;
                // 19254 - CR38: ensure ExportAuditLog = false if security mode is LockedDown - requirement is to NOT include log export option in this mode
                GS.gs_xsmExportAuditLog = false;
            }
            else
            {
                GS.gs_xsmHighSecurity = false;
                GS.gs_xsmExportAuditLog = xsmSettingsDataSync.ExportAuditLog;
            }
            #endregion
            XsmSettingsPrinterExportDataService pedes = new XsmSettingsPrinterExportDataService(GS);
            // Export field flags are saved last; an empty or null list leaves the stored fields as
            // they are.
            pedes.Save(xsmSettingsDataSync.PrinterExportDataFields);
        }

        #endregion Save Methods

        #endregion Public Methods

        #region Private

        /// <summary>
        /// Unknown enum values fall back to the do-not-synchronize key, in the same way as the
        /// other mappers.
        /// </summary>
        private string GetCustomersAndChargebackCodesSourceLocalizationEnum(XsmSettingsDataSyncCustomersAndChargebackCodesSources customersAndChargebackCodesSourceValue)
        {
            switch (customersAndChargebackCodesSourceValue)
            {
                case XsmSettingsDataSyncCustomersAndChargebackCodesSources.AssetManager:
                    return "SDE_SYNCHRONIZE_FROM_XAM";
                case XsmSettingsDataSyncCustomersAndChargebackCodesSources.DoNotSynchronize:
                default:
                    return "SDE_DO_NOT_SYNCHRONIZE";
            }
        }

        private string GetPrinterPropertySourceLocalizationEnum(XsmSettingsDataSyncPrinterPropertySources printerPropertySourceValue)
        {
            switch (printerPropertySourceValue)
            {
                case XsmSettingsDataSyncPrinterPropertySources.AssetManager:
                    return "SDE_SYNCHRONIZE_FROM_XAM";
                case XsmSettingsDataSyncPrinterPropertySources.Printer:
                    return "SDE_SYNCHRONIZE_FROM_PRINTER";
                case XsmSettingsDataSyncPrinterPropertySources.DoNotSynchronize:
                default:
                    return "SDE_DO_NOT_SYNCHRONIZE";
            }
        }

        private string GetSecurityModeLocalizationEnum(XsmSettingsDataSyncSecurityModes securityModeValue)
        {
            switch (securityModeValue)
            {
                case XsmSettingsDataSyncSecurityModes.LockedDown:
                    return "SDE_LOCKED_DOWN";
                case XsmSettingsDataSyncSecurityModes.NormalRecommended:
                default:
                    return "SDE_NORMAL_RECOMMENDED";
            }
        }

        private string GetSettingEnabledLocalizationEnum(bool settingEnabledValue)
        {
            switch (settingEnabledValue)
            {
                case true:
                    return "SDE_ENABLED";
                default:
                    return "SDE_DISABLED";
            }
        }
        #endregion Private
    }
}
