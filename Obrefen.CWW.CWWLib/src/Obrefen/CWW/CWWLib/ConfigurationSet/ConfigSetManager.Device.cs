// ConfigSetManager's members the configuration-set pages of the web application call: the refresh of a printer's
// stored data from the device (CWWConfigSetBaseCtrl, device properties mode), a config set's ID by its number and
// the check of a config set before the config-set page saves it.
using Obrefen.CWW.Discovery;
using CommunicationSystem = Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem;

namespace Obrefen.CWW.CWWLib.ConfigurationSet
{
    public static partial class ConfigSetManager
    {
        /// <summary>Reads the printer's data from the device again into the database (Device.RefreshDeviceData); false when it fails.</summary>
        public static bool FetchDeviceData(int printerID, CommunicationSystem comm)
        {
            E_AddDeviceStatus status;
            string error;
            return new Device(GlobalSettings.getInstance()).RefreshDeviceData(printerID, out status, out error, comm);
        }

        /// <summary>
        /// Points a newly added printer at this server as its remote management server (quickDiscovery), where the
        /// device supports that setting; no change for a printer with no network discovery info.
        /// </summary>
        public static void RemoteManagementServerSetupUpdate(int printerID, CommunicationSystem comm, string serverAddress)
        {
            DiscoveryInfo discoveryInfo = new Device(GlobalSettings.getInstance()).GetDiscoveryInfo(printerID);
            if (discoveryInfo == null || string.IsNullOrEmpty(discoveryInfo.IPAddress))
                return;
            Obrefen.CWW.Discovery.ConfigSet.PrinterDefaultService service = new Obrefen.CWW.Discovery.ConfigSet.PrinterDefaultService(discoveryInfo.IPAddress, comm);
            if (service.RemoteManagementServerSetupService.RemoteManagementServerAddressIsSupported)
            {
                service.RemoteManagementServerSetupService.RemoteManagementServerAddress = serverAddress;
                service.RemoteManagementServerSetupService.Apply();
            }
        }

        /// <summary>The ID (Guid) of the config set stored under this number (cs_configsetID); Guid.Empty when there is none.</summary>
        public static System.Guid GetConfigSetIDByIntValue(int configSetID)
        {
            System.Collections.Generic.List<ConfigSet> configSets = ConfigSet.GetListBycs_configsetID(configSetID);
            return (configSets == null || configSets.Count == 0) ? System.Guid.Empty : configSets[0].ConfigSetID;
        }

        /// <summary>
        /// Checks a config set before the config-set page saves it: its name must be given and no other config
        /// set may carry it. Adds the resource key of each fault to errors; true when there is any.
        /// </summary>
        public static bool CheckForError(SmartConfigSet configSet, ref System.Collections.Generic.List<string> errors)
        {
            string name = configSet.Identity == null ? null : configSet.Identity.cs_Name;
            if (string.IsNullOrEmpty(name) || name.Trim().Length == 0)
                errors.Add("SDE_NAME_REQUIRED");
            else if (CSNameExists(name.Trim(), configSet.ConfigSet.IdentityID))
                errors.Add("SDE_DUPLICATE_CONFIGURATION_SET");
            return errors.Count > 0;
        }
    }
}
