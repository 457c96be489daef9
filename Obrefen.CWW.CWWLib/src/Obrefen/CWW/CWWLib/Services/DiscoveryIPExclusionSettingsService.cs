using System;
using System.Collections.Generic;
using System.Text;
using Obrefen.CWW.CWWLib.Logging;
using LogEntryDetailChange = Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange;
using Obrefen.CWW.Discovery;
using Obrefen.CWW.CWWLib.Entities;
using Obrefen.Net.Address;

namespace Obrefen.CWW.CWWLib.Services
{
    /// <summary>
    /// Service class for discovery IP exclusion settings
    /// </summary>
    public class DiscoveryIPExclusionSettingsService : Base
    {
        /// <summary>
        /// Parameterless constructor for callers that do not supply global settings; the base class
        /// decides what settings are used.
        /// </summary>
        public DiscoveryIPExclusionSettingsService()
        {
        }

        public DiscoveryIPExclusionSettingsService(IGlobalSettings globalSettings)
            : base(globalSettings)
        {
        }

        /// <summary>
        /// Retrieves the discovery IP exclusion settings.
        /// </summary>
        /// <returns>Object representing the discovery IP exclusion settings.</returns>
        public DiscoveryIPExclusionSettings GetDiscoveryIPExclusionSettings()
        {
            DiscoveryIPExclusionSettings discoveryIPExclusionSettings = new DiscoveryIPExclusionSettings();

            // The exclusion list object and the address list are both read from the same discovery
            // instance, so the returned settings reflect one source.
            IDiscovery discovery = Common.getDiscovery();            
            
            discoveryIPExclusionSettings.PreventBroadcastsToExcludedAddresses = discovery.GetExclusionListObject().ExcludeBroadcast;
            discoveryIPExclusionSettings.ExcludedAddresses = discovery.GetExclusionsAddressList();

            return discoveryIPExclusionSettings;
        }

        /// <summary>
        /// Log changes between two discovery IP exclusion settings objects
        /// </summary>
        public void LogChanges(LogEntrySources source, string username, DiscoveryIPExclusionSettings oldValues, DiscoveryIPExclusionSettings newValues, string sourceIPAddress, string description)
        {
            if (oldValues == null)
            {
                throw new ArgumentNullException("oldValues", "Cannot be null - ChangeAdd operations are not supported.");
            }
            else if (newValues == null)
            {
                throw new ArgumentNullException("newValues", "Cannot be null - not supported.");
            }
            #region Compare values and create log entry
            List<LogEntryDetailChange> logEntryDetailChanges = new List<LogEntryDetailChange>();

            // This compares references, not contents, so two distinct lists holding the same
            // addresses still count as a change and are logged.
            if (oldValues.ExcludedAddresses != newValues.ExcludedAddresses)
            {
                // Both lists are rendered as comma-separated strings, so the log shows the full
                // old and new address sets rather than a per-address difference.
                logEntryDetailChanges.Add(LogEntryDetailChange.CreateForStringLiteralValues("SDE_CURRENT_IP_ADDRESSES", GetExcludedAddressesString(oldValues.ExcludedAddresses), GetExcludedAddressesString(newValues.ExcludedAddresses)));
            }
            if (oldValues.PreventBroadcastsToExcludedAddresses != newValues.PreventBroadcastsToExcludedAddresses)
            {
                logEntryDetailChanges.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_BROADCAST_BEHAVIOR_SUBNETS", GetPreventBroadcastsToExlcludedAddressesLocalizationEnum(oldValues.PreventBroadcastsToExcludedAddresses), GetPreventBroadcastsToExlcludedAddressesLocalizationEnum(newValues.PreventBroadcastsToExcludedAddresses)));
            }

            // A save that changed nothing writes no activity entry.
            if (logEntryDetailChanges.Count > 0) // Log the entry only if there's something to log.
            {
                LogAnActivity.LogDiscoveryExclusionsChanges(source, username, logEntryDetailChanges, sourceIPAddress, description);
            }
            #endregion Compare values and create log entry
        }

        /// <summary>
        /// Persist the discovery IP exclusion settings.
        /// </summary>
        public void Save(DiscoveryIPExclusionSettings discoveryIPExclusionSettings)
        {
            if (discoveryIPExclusionSettings == null)
            {
                throw new ArgumentNullException("discoveryIPExclusionSettings", "This parameter cannot be null.");
            }

            IDiscovery discovery = Common.getDiscovery();
            // The address list is set before the broadcast flag; if setting the list throws, the
            // broadcast flag keeps its old value.
            discovery.SetExclusionsAddressList(discoveryIPExclusionSettings.ExcludedAddresses);
            discovery.GetExclusionListObject().ExcludeBroadcast = discoveryIPExclusionSettings.PreventBroadcastsToExcludedAddresses;
        }

        /// <summary>
        /// Get a comma-separated list of addresses
        /// </summary>
        private string GetExcludedAddressesString(IAddressList addresses)
        {
            StringBuilder result = new StringBuilder();
            if (addresses != null)
            {
                for (int i = 0; i < addresses.Count; i++)
                {
                    // Each address is followed by ", ", so three addresses produce "a, b, c, "
                    // before the trailing separator is trimmed.
                    result.AppendFormat("{0}, ", addresses[i].ToString("UI"));
                }
                // Only trim when at least one address was written; an empty or null list yields an
                // empty string.
                if (result.Length > 0)
                {
                    // Drops the final ", " left by the loop, turning "a, b, " into "a, b".
                    result.Length = result.Length - 2;
                }
            }

            return result.ToString();
        }

        /// <summary>
        /// Get Prevent Broadcasts To Exlcluded Addresses Localization Enum.
        /// </summary>
        private string GetPreventBroadcastsToExlcludedAddressesLocalizationEnum(bool preventBroadcastsToExlcludedAddresses)
        {
            // Maps the flag to a localization key: true means broadcasts are prevented, and false
            // (the default branch) means they are allowed.
            switch (preventBroadcastsToExlcludedAddresses)
            {
                case true: return "SDE_PREVENT_BROADCASTS_FROM";
                default: return "SDE_ALLOW_BROADCAST_REACH";
            }
        }
    }
}
