using System;
using System.Collections.Generic;
using Obrefen.CWW.CWWLib.Entities;
using Obrefen.CWW.CWWLib.Logging;
using LogEntryDetailChange = Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange;

namespace Obrefen.CWW.CWWLib.Services
{
    /// <summary>
    /// A class that will get and save the CWW XSM Remote Access Settings.
    /// </summary>
    public class XsmSettingsRemoteAccessService : Base
    {
        #region Private Constants

        /// <summary>
        /// This interval is filled in when commands run instantly, or when the stored schedule is
        /// Off, so the returned schedule always has an interval value.
        /// </summary>
        private const long DefaultRemoteCommandPollIntervalInMinutes = 5;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="XsmSettingsRemoteAccessService" /> class.
        /// </summary>
        public XsmSettingsRemoteAccessService() : base() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="XsmSettingsRemoteAccessService" /> class.
        /// </summary>
        /// <param name="globalSettings">The global settings.</param>
        public XsmSettingsRemoteAccessService(IGlobalSettings globalSettings) : base(globalSettings) { }

        #endregion

        #region Methods

        /// <summary>
        /// Gets the CWW XSM Remote Access Settings.
        /// </summary>
        public XsmSettingsRemoteAccess Get()
        {
            var xsmSettingsRemoteAccess = new XsmSettingsRemoteAccess();

            // In instant mode the stored schedule is not read. The entity's existing
            // CommandSchedule is changed in place.
            if (GS.gs_assetMgrRemoteCmdEnableInstantaneous)
            {
                xsmSettingsRemoteAccess.CommandSchedule.ScheduleType = ScheduleTypes.OneTimeExecution;
                xsmSettingsRemoteAccess.CommandSchedule.IntervalValue = DefaultRemoteCommandPollIntervalInMinutes;
            }
            else
            {
                var scheduleSvc = new ScheduleService();
                xsmSettingsRemoteAccess.CommandSchedule = scheduleSvc.GetByEventName("AMRemoteCommands");

                if (xsmSettingsRemoteAccess.CommandSchedule.ScheduleType == ScheduleTypes.Off)
                {
                    xsmSettingsRemoteAccess.CommandSchedule.IntervalValue = DefaultRemoteCommandPollIntervalInMinutes;
                }
            }

            // Despite the setting's name, the stored integer is a mask of disabled commands. A set
            // bit means the command is off. Example: if the DeleteDevice bit is set,
            // CommandDeleteDeviceEnabled becomes false.
            CaldaNex.Process.CommandHandler.EnableDisableRemoteCommands localRemoteCommandsDisabled;

            localRemoteCommandsDisabled = (CaldaNex.Process.CommandHandler.EnableDisableRemoteCommands)GS.gs_RemoteCommandsEnabled;
            xsmSettingsRemoteAccess.CommandDeleteDeviceEnabled = (((CaldaNex.Process.CommandHandler.EnableDisableRemoteCommands.DeleteDevice & localRemoteCommandsDisabled) == CaldaNex.Process.CommandHandler.EnableDisableRemoteCommands.DeleteDevice) ? false : true);
            xsmSettingsRemoteAccess.CommandDeviceExportEnabled = (((CaldaNex.Process.CommandHandler.EnableDisableRemoteCommands.DeviceExport & localRemoteCommandsDisabled) == CaldaNex.Process.CommandHandler.EnableDisableRemoteCommands.DeviceExport) ? false : true);
            xsmSettingsRemoteAccess.CommandDiscoveriesEnabled = (((CaldaNex.Process.CommandHandler.EnableDisableRemoteCommands.Discoveries & localRemoteCommandsDisabled) == CaldaNex.Process.CommandHandler.EnableDisableRemoteCommands.Discoveries) ? false : true);
            xsmSettingsRemoteAccess.CommandGetDeviceStatusEnabled = (((CaldaNex.Process.CommandHandler.EnableDisableRemoteCommands.GetDeviceStatus & localRemoteCommandsDisabled) == CaldaNex.Process.CommandHandler.EnableDisableRemoteCommands.GetDeviceStatus) ? false : true);
            // Move account registration is not part of the mask. It comes from its own setting,
            // which Save writes back.
            xsmSettingsRemoteAccess.CommandMoveAccountRegistrationEnabled = GS.gs_i_usesDynamicChargebackCode;
            xsmSettingsRemoteAccess.CommandNetworkSettingsEnabled = (((CaldaNex.Process.CommandHandler.EnableDisableRemoteCommands.NetworkSettings & localRemoteCommandsDisabled) == CaldaNex.Process.CommandHandler.EnableDisableRemoteCommands.NetworkSettings) ? false : true);
            xsmSettingsRemoteAccess.CommandPrintTestPageEnabled = (((CaldaNex.Process.CommandHandler.EnableDisableRemoteCommands.PrintTestPage & localRemoteCommandsDisabled) == CaldaNex.Process.CommandHandler.EnableDisableRemoteCommands.PrintTestPage) ? false : true);
            xsmSettingsRemoteAccess.CommandRebootDeviceEnabled = (((CaldaNex.Process.CommandHandler.EnableDisableRemoteCommands.Reboot & localRemoteCommandsDisabled) == CaldaNex.Process.CommandHandler.EnableDisableRemoteCommands.Reboot) ? false : true);
            // License and start/stop managing also need the matching entitlement. Without it they
            // read as false whatever the mask bit holds.
            xsmSettingsRemoteAccess.CommandSetLicenseEnabled = ((ApplicationEntitlement.getInstance().SupportSetLicenseFromXSM && ((CaldaNex.Process.CommandHandler.EnableDisableRemoteCommands.License & localRemoteCommandsDisabled) != CaldaNex.Process.CommandHandler.EnableDisableRemoteCommands.License))) ? true : false;
            xsmSettingsRemoteAccess.CommandStartStopManagingDeviceEnabled = ((ApplicationEntitlement.getInstance().SupportsStartStopManagingDevicesFromXSM && ((CaldaNex.Process.CommandHandler.EnableDisableRemoteCommands.ManageDevice & localRemoteCommandsDisabled) != CaldaNex.Process.CommandHandler.EnableDisableRemoteCommands.ManageDevice))) ? true : false;
            xsmSettingsRemoteAccess.CommandTroubleshootDeviceEnabled = (((CaldaNex.Process.CommandHandler.EnableDisableRemoteCommands.Troubleshoot & localRemoteCommandsDisabled) == CaldaNex.Process.CommandHandler.EnableDisableRemoteCommands.Troubleshoot) ? false : true);
            xsmSettingsRemoteAccess.CommandUpgradeDeviceEnabled = (((CaldaNex.Process.CommandHandler.EnableDisableRemoteCommands.Upgrade & localRemoteCommandsDisabled) == CaldaNex.Process.CommandHandler.EnableDisableRemoteCommands.Upgrade) ? false : true);

            // Web requests are always reported as off, and Save always stores false for them.
            xsmSettingsRemoteAccess.WebRequestsEnabled = false; //Always the value of False on GUI.

            return xsmSettingsRemoteAccess;
        }

        /// <summary>
        /// Compares the 2 remote settings entities and returns the differences.
        /// </summary>
        /// <param name="oldValues">The values prior to change.</param>
        /// <param name="newValues">The values after the change.</param>
        /// <returns>A list of LogEntryDetailChange for each of the remote setting that was changed.</returns>
        /// <exception cref="System.ArgumentNullException">If oldValues or newValues is null.</exception>
        public List<LogEntryDetailChange> GetChangeDetails(XsmSettingsRemoteAccess oldValues, XsmSettingsRemoteAccess newValues)
        {
            if (oldValues == null)
            {
                throw new ArgumentNullException("oldValues", "Cannot be null - ChangeAdd operations are not supported.");
            }

            if (newValues == null)
            {
                throw new ArgumentNullException("newValues", "Cannot be null - not supported.");
            }

            var logChangedEntryDetailsChange = new List<LogEntryDetailChange>();
            var scheduleSvc = new ScheduleService();

            // Schedule differences are produced by ScheduleService under the remote-commands key,
            // with false as the last argument where the printer export passes true.
            if (!oldValues.CommandSchedule.Equals(newValues.CommandSchedule))
            {
                logChangedEntryDetailsChange.AddRange(scheduleSvc.GetChangeDetails("SDE_REMOTE_COMMANDS_FROM", oldValues.CommandSchedule, newValues.CommandSchedule, false));
            }

            if (oldValues.CommandDeleteDeviceEnabled != newValues.CommandDeleteDeviceEnabled)
            {
                logChangedEntryDetailsChange.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_DISABLE_REMOTE_COMMANDS", "SDE_DELETE_DEVICE", this.GetSettingEnabledLocalizationEnum(oldValues.CommandDeleteDeviceEnabled), this.GetSettingEnabledLocalizationEnum(newValues.CommandDeleteDeviceEnabled)));
            }

            if (oldValues.CommandDeviceExportEnabled != newValues.CommandDeviceExportEnabled)
            {
                logChangedEntryDetailsChange.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_DISABLE_REMOTE_COMMANDS", "SDE_DEVICE_EXPORT1", this.GetSettingEnabledLocalizationEnum(oldValues.CommandDeviceExportEnabled), this.GetSettingEnabledLocalizationEnum(newValues.CommandDeviceExportEnabled)));
            }

            if (oldValues.CommandDiscoveriesEnabled != newValues.CommandDiscoveriesEnabled)
            {
                logChangedEntryDetailsChange.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_DISABLE_REMOTE_COMMANDS", "SDE_DISCOVERIES", this.GetSettingEnabledLocalizationEnum(oldValues.CommandDiscoveriesEnabled), this.GetSettingEnabledLocalizationEnum(newValues.CommandDiscoveriesEnabled)));
            }

            if (oldValues.CommandGetDeviceStatusEnabled != newValues.CommandGetDeviceStatusEnabled)
            {
                logChangedEntryDetailsChange.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_DISABLE_REMOTE_COMMANDS", "SDE_GET_DEVICE_STATUS", this.GetSettingEnabledLocalizationEnum(oldValues.CommandGetDeviceStatusEnabled), this.GetSettingEnabledLocalizationEnum(newValues.CommandGetDeviceStatusEnabled)));
            }

            if (oldValues.CommandMoveAccountRegistrationEnabled != newValues.CommandMoveAccountRegistrationEnabled)
            {
                logChangedEntryDetailsChange.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_DISABLE_REMOTE_COMMANDS", "SDE_MOVE_ACCOUNT_REGISTRATION", this.GetSettingEnabledLocalizationEnum(oldValues.CommandMoveAccountRegistrationEnabled), this.GetSettingEnabledLocalizationEnum(newValues.CommandMoveAccountRegistrationEnabled)));
            }

            if (oldValues.CommandNetworkSettingsEnabled != newValues.CommandNetworkSettingsEnabled)
            {
                logChangedEntryDetailsChange.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_DISABLE_REMOTE_COMMANDS", "SDE_NETWORK_SETTINGS", this.GetSettingEnabledLocalizationEnum(oldValues.CommandNetworkSettingsEnabled), this.GetSettingEnabledLocalizationEnum(newValues.CommandNetworkSettingsEnabled)));
            }

            if (oldValues.CommandPrintTestPageEnabled != newValues.CommandPrintTestPageEnabled)
            {
                logChangedEntryDetailsChange.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_DISABLE_REMOTE_COMMANDS", "SDE_PRINT_TEST_PAGE3", this.GetSettingEnabledLocalizationEnum(oldValues.CommandPrintTestPageEnabled), this.GetSettingEnabledLocalizationEnum(newValues.CommandPrintTestPageEnabled)));
            }

            if (oldValues.CommandRebootDeviceEnabled != newValues.CommandRebootDeviceEnabled)
            {
                logChangedEntryDetailsChange.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_DISABLE_REMOTE_COMMANDS", "SDE_REBOOT_DEVICE", this.GetSettingEnabledLocalizationEnum(oldValues.CommandRebootDeviceEnabled), this.GetSettingEnabledLocalizationEnum(newValues.CommandRebootDeviceEnabled)));
            }

            // A license change is only logged when the entitlement is present. This matches Save,
            // which only touches the License bit in that case.
            if (ApplicationEntitlement.getInstance().SupportSetLicenseFromXSM == true)
            {
                if (oldValues.CommandSetLicenseEnabled != newValues.CommandSetLicenseEnabled)
                {
                    logChangedEntryDetailsChange.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_DISABLE_REMOTE_COMMANDS", "SDE_LICENSE", this.GetSettingEnabledLocalizationEnum(oldValues.CommandSetLicenseEnabled), this.GetSettingEnabledLocalizationEnum(newValues.CommandSetLicenseEnabled)));
                }
            }

            if (oldValues.CommandStartStopManagingDeviceEnabled != newValues.CommandStartStopManagingDeviceEnabled)
            {
                logChangedEntryDetailsChange.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_DISABLE_REMOTE_COMMANDS", "SDE_START_STOP_MANAGING", this.GetSettingEnabledLocalizationEnum(oldValues.CommandStartStopManagingDeviceEnabled), this.GetSettingEnabledLocalizationEnum(newValues.CommandStartStopManagingDeviceEnabled)));
            }

            if (oldValues.CommandTroubleshootDeviceEnabled != newValues.CommandTroubleshootDeviceEnabled)
            {
                logChangedEntryDetailsChange.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_DISABLE_REMOTE_COMMANDS", "SDE_TROUBLESHOOT_DEVICE", this.GetSettingEnabledLocalizationEnum(oldValues.CommandTroubleshootDeviceEnabled), this.GetSettingEnabledLocalizationEnum(newValues.CommandTroubleshootDeviceEnabled)));
            }

            if (oldValues.CommandUpgradeDeviceEnabled != newValues.CommandUpgradeDeviceEnabled)
            {
                logChangedEntryDetailsChange.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_DISABLE_REMOTE_COMMANDS", "SDE_UPGRADE_DEVICE", this.GetSettingEnabledLocalizationEnum(oldValues.CommandUpgradeDeviceEnabled), this.GetSettingEnabledLocalizationEnum(newValues.CommandUpgradeDeviceEnabled)));
            }

            return logChangedEntryDetailsChange;
        }

        /// <summary>
        /// Saves/Updates the CWW XSM Remote Access Settings.
        /// </summary>
        /// <param name="xsmSettingsRemoteAccess">The XSM settings remote access.</param>
        /// <exception cref="ArgumentNullException">If xsmSettingsRemoteAccess is null.</exception>
        public void Save(XsmSettingsRemoteAccess xsmSettingsRemoteAccess)
        {
            if (xsmSettingsRemoteAccess == null)
            {
                throw new ArgumentNullException("xsmSettingsRemoteAccess", "Cannot be null.");
            }

            var scheduleSvc = new ScheduleService();
            var cwwScheduler = getScheduler();

            // One-time execution is stored as a 1-minute schedule due now. It is saved first and
            // then run once at once, so a command poll happens without waiting for the schedule.
            if (xsmSettingsRemoteAccess.CommandSchedule.ScheduleType == ScheduleTypes.OneTimeExecution)
            {
                GS.gs_assetMgrRemoteCmdEnableInstantaneous = true;
                // These assignments change the caller's entity as well as the stored schedule.
                xsmSettingsRemoteAccess.CommandSchedule.IntervalType = ScheduleIntervalTypes.Minutes;
                xsmSettingsRemoteAccess.CommandSchedule.IntervalValue = 1;
                xsmSettingsRemoteAccess.CommandSchedule.NextScheduledDateTime = DateTime.Now;
                scheduleSvc.SaveByEventName("AMRemoteCommands", xsmSettingsRemoteAccess.CommandSchedule);
                cwwScheduler.RunEventOnceWithoutSchedule("AMRemoteCommands");
            }
            else
            {
                GS.gs_assetMgrRemoteCmdEnableInstantaneous = false;
                scheduleSvc.SaveByEventName("AMRemoteCommands", xsmSettingsRemoteAccess.CommandSchedule);
            }

            CaldaNex.Process.CommandHandler.EnableDisableRemoteCommands localRemoteCommandsDisabled;

            // The current mask is the starting point, so bits for commands not handled below are
            // kept as stored.
            localRemoteCommandsDisabled = (CaldaNex.Process.CommandHandler.EnableDisableRemoteCommands)GS.gs_RemoteCommandsEnabled;

            //Enabled is true --> so remove the setting (&= with the inverted value).
            //Enabled is false --> so add the setting (|=).
            if (xsmSettingsRemoteAccess.CommandDeleteDeviceEnabled == true)
            {
                localRemoteCommandsDisabled &= ~CaldaNex.Process.CommandHandler.EnableDisableRemoteCommands.DeleteDevice;
            }
            else
            {
                localRemoteCommandsDisabled |= CaldaNex.Process.CommandHandler.EnableDisableRemoteCommands.DeleteDevice;
            }

            if (xsmSettingsRemoteAccess.CommandDeviceExportEnabled == true)
            {
                localRemoteCommandsDisabled &= ~CaldaNex.Process.CommandHandler.EnableDisableRemoteCommands.DeviceExport;
            }
            else
            {
                localRemoteCommandsDisabled |= CaldaNex.Process.CommandHandler.EnableDisableRemoteCommands.DeviceExport;
            }

            if (xsmSettingsRemoteAccess.CommandDiscoveriesEnabled == true)
            {
                localRemoteCommandsDisabled &= ~CaldaNex.Process.CommandHandler.EnableDisableRemoteCommands.Discoveries;
            }
            else
            {
                localRemoteCommandsDisabled |= CaldaNex.Process.CommandHandler.EnableDisableRemoteCommands.Discoveries;
            }

            if (xsmSettingsRemoteAccess.CommandGetDeviceStatusEnabled == true)
            {
                localRemoteCommandsDisabled &= ~CaldaNex.Process.CommandHandler.EnableDisableRemoteCommands.GetDeviceStatus;
            }
            else
            {
                localRemoteCommandsDisabled |= CaldaNex.Process.CommandHandler.EnableDisableRemoteCommands.GetDeviceStatus;
            }

            // This flag is stored outside the mask, matching how Get reads it.
            GS.gs_i_usesDynamicChargebackCode = xsmSettingsRemoteAccess.CommandMoveAccountRegistrationEnabled;

            if (xsmSettingsRemoteAccess.CommandNetworkSettingsEnabled == true)
            {
                localRemoteCommandsDisabled &= ~CaldaNex.Process.CommandHandler.EnableDisableRemoteCommands.NetworkSettings;
            }
            else
            {
                localRemoteCommandsDisabled |= CaldaNex.Process.CommandHandler.EnableDisableRemoteCommands.NetworkSettings;
            }

            if (xsmSettingsRemoteAccess.CommandPrintTestPageEnabled == true)
            {
                localRemoteCommandsDisabled &= ~CaldaNex.Process.CommandHandler.EnableDisableRemoteCommands.PrintTestPage;
            }
            else
            {
                localRemoteCommandsDisabled |= CaldaNex.Process.CommandHandler.EnableDisableRemoteCommands.PrintTestPage;
            }

            if (xsmSettingsRemoteAccess.CommandRebootDeviceEnabled == true)
            {
                localRemoteCommandsDisabled &= ~CaldaNex.Process.CommandHandler.EnableDisableRemoteCommands.Reboot;
            }
            else
            {
                localRemoteCommandsDisabled |= CaldaNex.Process.CommandHandler.EnableDisableRemoteCommands.Reboot;
            }

            // Without the entitlement the License bit is left as stored, whatever the entity says.
            if (ApplicationEntitlement.getInstance().SupportSetLicenseFromXSM == true)
            {
                if (xsmSettingsRemoteAccess.CommandSetLicenseEnabled == true)
                {
                    localRemoteCommandsDisabled &= ~CaldaNex.Process.CommandHandler.EnableDisableRemoteCommands.License;
                }
                else
                {
                    localRemoteCommandsDisabled |= CaldaNex.Process.CommandHandler.EnableDisableRemoteCommands.License;
                }
            }

            if (xsmSettingsRemoteAccess.CommandStartStopManagingDeviceEnabled == true)
            {
                localRemoteCommandsDisabled &= ~CaldaNex.Process.CommandHandler.EnableDisableRemoteCommands.ManageDevice;
            }
            else
            {
                localRemoteCommandsDisabled |= CaldaNex.Process.CommandHandler.EnableDisableRemoteCommands.ManageDevice;
            }

            if (xsmSettingsRemoteAccess.CommandTroubleshootDeviceEnabled == true)
            {
                localRemoteCommandsDisabled &= ~CaldaNex.Process.CommandHandler.EnableDisableRemoteCommands.Troubleshoot;
            }
            else
            {
                localRemoteCommandsDisabled |= CaldaNex.Process.CommandHandler.EnableDisableRemoteCommands.Troubleshoot;
            }

            if (xsmSettingsRemoteAccess.CommandUpgradeDeviceEnabled == true)
            {
                localRemoteCommandsDisabled &= ~CaldaNex.Process.CommandHandler.EnableDisableRemoteCommands.Upgrade;
            }
            else
            {
                localRemoteCommandsDisabled |= CaldaNex.Process.CommandHandler.EnableDisableRemoteCommands.Upgrade;
            }

            // The updated mask of disabled commands is written back as an integer, the same form
            // Get casts from.
            GS.gs_RemoteCommandsEnabled = Convert.ToInt32(localRemoteCommandsDisabled);

            GS.gs_xsmRemoteWebRequestsEnabled = false; //Always the value of False on GUI.
        }

        /// <summary>
        /// Same mapping as in the printer export service: true gives "SDE_ENABLED" and false gives
        /// "SDE_DISABLED".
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
