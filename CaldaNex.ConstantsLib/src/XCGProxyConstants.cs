using System;
using CaldaNex.Utilities;

namespace CaldaNex.ConstantsLib
{
    /// <summary>
    /// Settings for the remote management cloud. Most properties read and write the global settings
    /// store on each access, so nothing is cached here.
    /// </summary>
    public class XCGProxyConstants
    {
        /// <summary>
        /// Fixed publisher port; unlike the rest of this class, it is not read from settings.
        /// </summary>
        public static long PublisherPort = 15777;
       
        public static string XcgUrl
        {
            get { return AppGlobalSettingsUtils.GetValueForKey("gs_XcgURL") as string; }
            set { AppGlobalSettingsUtils.SetKeyValue("gs_XcgURL", value, true); }
        }

        public static bool CanCommunicate
        {
            // bool.Parse throws when the key is missing or holds anything but "True" or "False"
            // (case ignored). The setter writes value.ToString(), which the getter parses back.
            get { return bool.Parse(AppGlobalSettingsUtils.GetValueForKey("gs_XcgCommunicationEnabled") as string); }
            set { AppGlobalSettingsUtils.SetKeyValue("gs_XcgCommunicationEnabled", value.ToString(), true); }
        }

        public static string PublisherGuid
        {
            get { return AppGlobalSettingsUtils.GetValueForKey("gs_siteGUID") as string; }
            set { AppGlobalSettingsUtils.SetKeyValue("gs_siteGUID", value, true); }
        }

        public static string PublisherName
        {
            get { return AppGlobalSettingsUtils.GetValueForKey("gs_siteName") as string; }
            set { AppGlobalSettingsUtils.SetKeyValue("gs_siteName", value, true); }
        }
               
        public static long ApplicationId
        {
            // long.Parse throws if the setting is missing or not numeric, and there is no setter
            // here to fill it in.
            get { return long.Parse(AppGlobalSettingsUtils.GetValueForKey("gs_XcgApplicationID") as string); }
        }

        public static string AuthenticationToken
        {
            get { return AppGlobalSettingsUtils.GetValueForKey("gs_XcgAuthenticationToken") as string; }
        }

        public static string AuthorizationToken
        {
            get { return AppGlobalSettingsUtils.GetValueForKey("gs_XcgAuthorizationToken") as string; }
            set { AppGlobalSettingsUtils.SetKeyValue("gs_XcgAuthorizationToken", value, true); }
        }

        public static short CommunicationId
        {
            // short.Parse throws on a missing value or one outside -32768..32767.
            get { return short.Parse(AppGlobalSettingsUtils.GetValueForKey("gs_XcgCommunicationID") as string); }
        }

        public static string SoftwareVersion
        {
            get { return AppGlobalSettingsUtils.GetValueForKey("gs_version") as string; }
        }

        /// <summary>
        /// Unlike the parsed getters, this one returns 0 when the stored value is missing or
        /// unparsable instead of throwing.
        /// </summary>
        public static int gs_amRegistrationStatus
        {
            get
            {
                int outVal = 0;
                int.TryParse(AppGlobalSettingsUtils.GetValueForKey("gs_amRegistrationStatus") as string, out outVal);
                return outVal;
            }
            set
            {
                AppGlobalSettingsUtils.SetKeyValue("gs_amRegistrationStatus", value.ToString(), true);
            }
        }

        /// <summary>
        /// Service names must match the names the remote side uses; changing the text breaks the
        /// binding.
        /// </summary>
        public const string ProcessHealthServiceName = "XDMHealth";
        public const string DeviceStatusServiceName= "XDMDeviceStatus";
        public const string DeviceAlertsServiceName= "XDMDeviceAlerts";
        public const string RemoteSettingsServiceName = "GALDELOR_XDM_RemoteSettings";
        public const string RemoteSettingsSyncServiceName = "GALDELOR_XDM_RemoteSettingsSync";
        public const string RemoteCommandsServiceName = "GALDELOR_XDM_RemoteCommands";
        public const string RemoteCommandResultsServiceName = "GALDELOR_XDM_RemoteCommandResults";
        public const string RegistrationService = "XDM_Registration";
        public const string QueryServiceName = "GALDELOR_XDM_QueryService";
        public const string XDMLocationSynServiceName = "GALDELOR_XDM_AssetQuery";
        public const string XDMJobDataServiceName = "XDMJobData";
        public const string XDMRemoteWebServiceName = "XDMRemoteWeb";
        public const string XDMRemoteWebResultsServiceName = "XDMRemoteWebResults";
        public const string XDMToGALDELORCustomerExportServiceName = "GALDELOR_XDM_CustomerDataExport";
        public const string CustomerChargebackSyncServiceName = "GALDELOR_XDM_CustomerDataImport";
        public const string IncidentServiceName = "IncidentService";
        public const string PrintGovernanceServiceName = "PrintGovernance";
       

        /// <summary>
        /// Same string as XDMLocationSynServiceName, so both names refer to one service.
        /// </summary>
        public const string GetAssetsService = "GALDELOR_XDM_AssetQuery";

        /// <summary>
        /// A new array is built on every read, so callers may change it freely.
        /// RemoteSettingsSyncServiceName sits after RegistrationService rather than beside
        /// RemoteSettingsServiceName.
        /// </summary>
        public static string[] SupportedServices
        {
            get
            {
                return new string[]
                {  ProcessHealthServiceName,
                   DeviceStatusServiceName,
                   DeviceAlertsServiceName,
                   RemoteSettingsServiceName,
                   RemoteCommandsServiceName,
                   RemoteCommandResultsServiceName,
                   RegistrationService,
                   RemoteSettingsSyncServiceName,
                   QueryServiceName,
                   GetAssetsService,
                   XDMJobDataServiceName,
                   PrintGovernanceServiceName               
                };
            }
        }

        /// <summary>
        /// Built fresh on every read, like SupportedServices.
        /// </summary>
        public static string[] OptionalServices
        {
            get
            {
                return new string[]
                {
                    XDMRemoteWebServiceName,
                    XDMRemoteWebResultsServiceName,
                    XDMToGALDELORCustomerExportServiceName,
                    CustomerChargebackSyncServiceName,
                    IncidentServiceName,
                };
            }
        }

        public static int MaxMessageSize
        {
            // int.Parse throws when the setting is missing or not an integer.
            get { return int.Parse(AppGlobalSettingsUtils.GetValueForKey("gs_XcgMaxMsgSize") as string); }
        }
    }
}
