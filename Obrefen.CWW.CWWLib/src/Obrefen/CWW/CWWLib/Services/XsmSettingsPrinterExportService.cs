using System;
using System.Collections.Generic;
using Obrefen.CWW.CWWLib.Entities;
using Obrefen.CWW.CWWLib.Logging;
using LogEntryDetailChange = Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange;

namespace Obrefen.CWW.CWWLib.Services
{
    /// <summary>
    /// A class that will get and save the CWW XSM Printer Export (Asset Manager) Settings.
    /// </summary>
    public class XsmSettingsPrinterExportService : Base
    {
        #region Private Constants

        /// <summary>
        /// These two group IDs are the only values GetByPrinterGroupID and SaveByPrinterGroupID
        /// accept. They are also the prefix of the schedule event name, so group 15 uses "15PushAM"
        /// and group 16 uses "16PushAM".
        /// </summary>
        private const int InScopePrinterGroupID = 15;
        private const int OutOfScopePrinterGroupID = 16;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="XsmSettingsPrinterExportService" /> class.
        /// </summary>
        public XsmSettingsPrinterExportService() : base() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="XsmSettingsPrinterExportService" /> class request to use the
        /// specified globalSettings object.
        /// </summary>
        /// <param name="globalSettings">The global settings.</param>
        public XsmSettingsPrinterExportService(GlobalSettings globalSettings) : base(globalSettings) { }

        #endregion

        #region Methods

        /// <summary>
        /// Gets the specified XSM Printer Export (Asset Manager) Settings for the specified printerGroupID.
        /// </summary>
        /// <param name="printerGroupID">The printer group identifier.</param>
        /// <exception cref="System.ArgumentOutOfRangeException">If the value passed into printerGroupID is not 15 or 16</exception>
        public XsmSettingsPrinterExport GetByPrinterGroupID(int printerGroupID)
        {
            // Any other ID is rejected before a settings object is built or any global setting is
            // touched.
            if ((printerGroupID != InScopePrinterGroupID) && (printerGroupID != OutOfScopePrinterGroupID))
            {
                throw new ArgumentOutOfRangeException("printerGroupID", "The only allowed values are: GroupIDType.InScope and GroupIDType.OutOfScope");
            }

            var printerExportSettings = new XsmSettingsPrinterExport();

            // Only the out-of-scope group has a delete-non-network-printers setting. For the
            // in-scope group the property keeps the entity's default value.
            if (printerGroupID == OutOfScopePrinterGroupID)
            {
                printerExportSettings.DeleteNonNetworkPrintersEnabled = GS.gs_assetMgrDeleteNonNet;
            }

            // Each export flag has its own global setting per group. A flag read here must be
            // written back to the same setting in SaveByPrinterGroupID, or saved changes will not
            // show up on the next read.
            if (printerGroupID == InScopePrinterGroupID)
            {
                printerExportSettings.JobDataExportEnabled = GS.gs_assetMgrExportJobTracking;
            }
            else if (printerGroupID == OutOfScopePrinterGroupID)
            {
                printerExportSettings.JobDataExportEnabled = GS.gs_UnManagedAssetMgrExportingJobs;
            }

            if (printerGroupID == InScopePrinterGroupID)
            {
                printerExportSettings.PowerUsageExportEnabled = GS.gs_assetMgrExportPowerUsage;
            }
            else if (printerGroupID == OutOfScopePrinterGroupID)
            {
                printerExportSettings.PowerUsageExportEnabled = GS.gs_UnManagedAssetMgrExportingPowerUsage;
            }

            if (printerGroupID == InScopePrinterGroupID)
            {
                printerExportSettings.StatusAndAlertHistoryExportEnabled = GS.gs_assetMgrExportAlertAndStatusManaged;
            }
            else if (printerGroupID == OutOfScopePrinterGroupID)
            {
                printerExportSettings.StatusAndAlertHistoryExportEnabled = GS.gs_assetMgrExportAlertAndStatusUnmanaged;
            }

            // The event name is the group ID as text plus "PushAM", and SaveByPrinterGroupID
            // builds the same name. If one side changes, the other must change too.
            var scheduleSvc = new ScheduleService();
            printerExportSettings.Schedule = scheduleSvc.GetByEventName(printerGroupID.ToString() + "PushAM");

            return printerExportSettings;
        }

        /// <summary>
        /// Compares the 2 Printer Export Settings entities and returns the differences.
        /// </summary>
        /// <param name="propertyNameLocalizationEnum">The localization enum on the client to be used to display the property in which the value is being changed.</param>
        /// <param name="oldValues">The values prior to change.</param>
        /// <param name="newValues">The values after the change.</param>
        /// <param name="includeDeleteNonNetworkPrinters">if set to <c>true</c> [include delete non network printers] when detecting changes.</param>
        /// <returns>A list of LogEntryDetailChange for each of the printer export setting that was changed.</returns>
        /// <exception cref="System.ArgumentNullException">newValues;Cannot be null - not supported.</exception>
        public List<LogEntryDetailChange> GetChangeDetails(string propertyNameLocalizationEnum, XsmSettingsPrinterExport oldValues, XsmSettingsPrinterExport newValues, bool includeDeleteNonNetworkPrinters)
        {
            // oldValues is read directly with no null check, so callers must pass both entities.
            if (newValues == null)
            {
                throw new ArgumentNullException("newValues", "Cannot be null - not supported.");
            }

            var logChangedEntryDetailsChange = new List<LogEntryDetailChange>();
            var scheduleSvc = new ScheduleService();

            // Schedule differences are produced by ScheduleService, under the same property
            // localization key as the flags below.
            if (!oldValues.Schedule.Equals(newValues.Schedule))
            {
                logChangedEntryDetailsChange.AddRange(scheduleSvc.GetChangeDetails(propertyNameLocalizationEnum, oldValues.Schedule, newValues.Schedule, true));
            }

            // The caller decides whether this setting counts. Only the out-of-scope group reads
            // and writes it, so for the in-scope group it should be left out.
            if (includeDeleteNonNetworkPrinters)
            {
                if (oldValues.DeleteNonNetworkPrintersEnabled != newValues.DeleteNonNetworkPrintersEnabled)
                {
                    // Each change writes two entries, one for the delete option and one for the
                    // leave option, with the values swapped on the second. Example: false to true
                    // logs delete as DISABLED to ENABLED and leave as ENABLED to DISABLED.
                    logChangedEntryDetailsChange.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues(propertyNameLocalizationEnum, "SDE_DELETE_NONNETWORKED_PRINTING", this.GetSettingEnabledLocalizationEnum(oldValues.DeleteNonNetworkPrintersEnabled), this.GetSettingEnabledLocalizationEnum(newValues.DeleteNonNetworkPrintersEnabled)));
                    logChangedEntryDetailsChange.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues(propertyNameLocalizationEnum, "SDE_LEAVE_NONNETWORKED_PRINTING", this.GetSettingEnabledLocalizationEnum(newValues.DeleteNonNetworkPrintersEnabled), this.GetSettingEnabledLocalizationEnum(oldValues.DeleteNonNetworkPrintersEnabled)));
                }
            }

            if (oldValues.JobDataExportEnabled != newValues.JobDataExportEnabled)
            {
                logChangedEntryDetailsChange.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues(propertyNameLocalizationEnum, "SDE_EXPORT_JOB_ACCOUNTING", this.GetSettingEnabledLocalizationEnum(oldValues.JobDataExportEnabled), this.GetSettingEnabledLocalizationEnum(newValues.JobDataExportEnabled)));
            }

            if (oldValues.PowerUsageExportEnabled != newValues.PowerUsageExportEnabled)
            {
                logChangedEntryDetailsChange.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues(propertyNameLocalizationEnum, "SDE_POWER_USAGE_DATA", this.GetSettingEnabledLocalizationEnum(oldValues.PowerUsageExportEnabled), this.GetSettingEnabledLocalizationEnum(newValues.PowerUsageExportEnabled)));
            }

            if (oldValues.StatusAndAlertHistoryExportEnabled != newValues.StatusAndAlertHistoryExportEnabled)
            {
                logChangedEntryDetailsChange.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues(propertyNameLocalizationEnum, "SDE_PRINTER_STATUS_ALERT", this.GetSettingEnabledLocalizationEnum(oldValues.StatusAndAlertHistoryExportEnabled), this.GetSettingEnabledLocalizationEnum(newValues.StatusAndAlertHistoryExportEnabled)));
            }

            return logChangedEntryDetailsChange;
        }

        /// <summary>
        /// Saves/Updates the specified XSM Printer Export (Asset Manager) Settings by the specified printerGroupID.
        /// </summary>
        /// <param name="printerGroupID">The printer group identifier.</param>
        /// <param name="printerExportSettings">The printer export settings.</param>
        /// <exception cref="System.ArgumentNullException">If printerExportSettings is null.</exception>
        /// <exception cref="System.ArgumentOutOfRangeException">If the value passed into printerGroupID is not 15 or 16</exception>
        public void SaveByPrinterGroupID(int printerGroupID, XsmSettingsPrinterExport printerExportSettings)
        {
            // The group check runs before the null check, so an invalid ID with a null entity
            // reports the ID.
            if ((printerGroupID != InScopePrinterGroupID) && (printerGroupID != OutOfScopePrinterGroupID))
            {
                throw new ArgumentOutOfRangeException("printerGroupID", "The only allowed values are: GroupIDType.InScope and GroupIDType.OutOfScope");
            }

            if (printerExportSettings == null)
            {
                throw new ArgumentNullException("printerExportSettings", "Cannot be null.");
            }

            // This mirrors GetByPrinterGroupID. The delete setting of an in-scope entity is
            // ignored and never saved.
            if (printerGroupID == OutOfScopePrinterGroupID)
            {
                GS.gs_assetMgrDeleteNonNet = printerExportSettings.DeleteNonNetworkPrintersEnabled;
            }

            if (printerGroupID == InScopePrinterGroupID)
            {
                GS.gs_assetMgrExportJobTracking = printerExportSettings.JobDataExportEnabled;
            }
            else if (printerGroupID == OutOfScopePrinterGroupID)
            {
                GS.gs_UnManagedAssetMgrExportingJobs = printerExportSettings.JobDataExportEnabled;
            }

            if (printerGroupID == InScopePrinterGroupID)
            {
                GS.gs_assetMgrExportAlertAndStatusManaged = printerExportSettings.StatusAndAlertHistoryExportEnabled;
            }
            else if (printerGroupID == OutOfScopePrinterGroupID)
            {
                GS.gs_assetMgrExportAlertAndStatusUnmanaged = printerExportSettings.StatusAndAlertHistoryExportEnabled;
            }

            if (printerGroupID == InScopePrinterGroupID)
            {
                GS.gs_assetMgrExportPowerUsage = printerExportSettings.PowerUsageExportEnabled;
            }
            else if (printerGroupID == OutOfScopePrinterGroupID)
            {
                GS.gs_UnManagedAssetMgrExportingPowerUsage = printerExportSettings.PowerUsageExportEnabled;
            }

            var scheduleSvc = new ScheduleService();
            // The event name must match the one GetByPrinterGroupID reads, or the saved schedule
            // will not be returned by it.
            scheduleSvc.SaveByEventName(printerGroupID.ToString() + "PushAM", EventType.PushAM, printerExportSettings.Schedule);
        }

        /// <summary>
        /// Turns a flag into the localization key shown in change logs: true gives "SDE_ENABLED"
        /// and false gives "SDE_DISABLED".
        /// </summary>
        private string GetSettingEnabledLocalizationEnum(bool settingEnabledValue)
        {
            const bool settingEnabledValueEnabled = true;
            switch (settingEnabledValue)
            {
                case settingEnabledValueEnabled:
                    return "SDE_ENABLED";

                default:
                    return "SDE_DISABLED";
            }
        }

        #endregion
    }
}
