using System;
using System.IO;
using System.Security;
using System.Xml.XPath;
using System.Security.Principal;
using System.Security.AccessControl;

namespace PriteNia
{
    /// <summary>
    /// Builds storage paths under a fixed application folder, creating that folder on each call if
    /// it is missing. Files themselves are never created.
    /// </summary>
    public class PCFolderPath
    {
        /// <summary>
        /// The leading separator is required because it is appended directly to the special-folder
        /// path with no separator.
        /// </summary>
        private static readonly string XPA_RELATIVE_APP_DIR = Path.DirectorySeparatorChar + "Obrefen" + Path.DirectorySeparatorChar + "Obrefen Print Agent";
        private static readonly string PCM_ACTIVITY_FILE = "ActivityLog.xml";
        private static readonly string PCM_SUPPRESSED_MSG_FILE = "SMsgActivityLog.xml";
        private static readonly string PCM_CHARGEBACK_FILE = "Chargeback.xml";
        private static readonly string XPA_RULES_FILE = "cached_rules.xml";
        private static readonly string XPA_QUOTAS_FILE = "PrintQuotas.xml";
        private static readonly string XPA_LOCAL_METER_ALERTS_FILE = "LocalMeterAlerts.xml";
        private static readonly string XPA_MSG_REPLY_FILE = "MsgReply.xml";
        private static readonly string XPA_CLIENT_IP_MAPPINGS_FILE = "ClientIpMappings.xml";
        private static readonly string XPA_TITLE_BAR_ICON_FOLDER = "TitleBarIcon";

        /// <summary>
        /// Requesting Non existing folder will create the folder before returning
        /// </summary>
        /// <returns></returns>
        public static string GetActivityFilePath()
        {
            // The activity, suppressed message and chargeback files live under the per-user local
            // application data folder, so each Windows user gets a separate copy.
            string sFilePath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + PCFolderPath.XPA_RELATIVE_APP_DIR;
            if (!Directory.Exists(sFilePath))
            {
                // CreateDirectory also creates missing parent folders and does nothing if the
                // folder already exists, so two callers racing past the Exists check do not fail.
                Directory.CreateDirectory(sFilePath);
            }
            return sFilePath + Path.DirectorySeparatorChar + PCM_ACTIVITY_FILE;
        }

        /// <summary>
        /// Requesting Non existing folder will create the folder before returning
        /// </summary>
        /// <returns></returns>
        public static string GetSuppressedMsgFilePath()
        {
            string sFilePath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + PCFolderPath.XPA_RELATIVE_APP_DIR;
            if (!Directory.Exists(sFilePath))
            {
                Directory.CreateDirectory(sFilePath);
            }
            return sFilePath + Path.DirectorySeparatorChar + PCM_SUPPRESSED_MSG_FILE;
        }

        /// <summary>
        /// Requesting Non existing folder will create the folder before returning
        /// </summary>
        /// <returns></returns>
        public static string GetChargebackFilePath()
        {
            string sFilePath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + PCFolderPath.XPA_RELATIVE_APP_DIR;
            if (!Directory.Exists(sFilePath))
            {
                Directory.CreateDirectory(sFilePath);
            }
            return sFilePath + Path.DirectorySeparatorChar + PCM_CHARGEBACK_FILE;
        }

        /// <summary>
        /// Requesting Non existing folder will create the folder before returning
        /// </summary>
        /// <returns></returns>
        public static string GetRulesFilePath()
        {
            // Rules, quotas, meter alerts, message replies, client mappings and the title bar icon
            // folder live under the machine-wide common application data folder, shared by all
            // users. Creating it may need write access there and can throw if access is denied.
            string sFilePath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + PCFolderPath.XPA_RELATIVE_APP_DIR;
            if (!Directory.Exists(sFilePath))
            {
                Directory.CreateDirectory(sFilePath);
            }
            return sFilePath + Path.DirectorySeparatorChar + XPA_RULES_FILE;
        }

        /// <summary>
        /// Requesting Non existing folder will create the folder before returning
        /// </summary>
        /// <returns></returns>
        public static string GetQuotasFilePath()
        {
            string sFilePath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + PCFolderPath.XPA_RELATIVE_APP_DIR;
            if (!Directory.Exists(sFilePath))
            {
                Directory.CreateDirectory(sFilePath);
            }
            return sFilePath + Path.DirectorySeparatorChar + XPA_QUOTAS_FILE;
        }

        /// <summary>
        /// Requesting Non existing folder will create the folder before returning
        /// </summary>
        /// <returns></returns>
        public static string GetLocalMeterAlertsFilePath()
        {
            string sFilePath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + PCFolderPath.XPA_RELATIVE_APP_DIR;
            if (!Directory.Exists(sFilePath))
            {
                Directory.CreateDirectory(sFilePath);
            }
            return sFilePath + Path.DirectorySeparatorChar + XPA_LOCAL_METER_ALERTS_FILE;
        }

        /// <summary>
        /// Requesting Non existing folder will create the folder before returning
        /// </summary>
        /// <returns></returns>
        public static string GetMsgReplyFilePath()
        {
            string sFilePath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + PCFolderPath.XPA_RELATIVE_APP_DIR;
            if (!Directory.Exists(sFilePath))
            {
                Directory.CreateDirectory(sFilePath);
            }
            return sFilePath + Path.DirectorySeparatorChar + XPA_MSG_REPLY_FILE;
        }

        /// <summary>
        /// Requesting Non existing folder will create the folder before returning
        /// </summary>
        /// <returns></returns>
        public static string GetClientIpMappingsFilePath()
        {
            string sFilePath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + PCFolderPath.XPA_RELATIVE_APP_DIR;
            if (!Directory.Exists(sFilePath))
            {
                Directory.CreateDirectory(sFilePath);
            }
            return sFilePath + Path.DirectorySeparatorChar + XPA_CLIENT_IP_MAPPINGS_FILE;
        }

        /// <summary>
        /// Requesting Non existing folder will create the folder before returning
        /// </summary>
        /// <returns></returns>
        public static string GetTitleBarIconPath()
        {
            string sFilePath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + PCFolderPath.XPA_RELATIVE_APP_DIR;
            if (!Directory.Exists(sFilePath))
            {
                Directory.CreateDirectory(sFilePath);
            }
            // This returns a folder path, not a file, and the TitleBarIcon subfolder itself is not
            // created here; only its parent is.
            return sFilePath + Path.DirectorySeparatorChar + XPA_TITLE_BAR_ICON_FOLDER;
        }
    }
}
