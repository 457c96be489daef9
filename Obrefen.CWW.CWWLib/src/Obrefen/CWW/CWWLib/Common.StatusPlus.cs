using System.Web;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Members of Common that the web pages (CWWBasePage, the status configuration control, the group
    /// and reset-defaults pages) call: whether a status schedule is "basic plus" (meters, supplies or
    /// printer alerts retrieved at their own interval), and the site and company names for the page head.
    /// </summary>
    public partial class Common
    {
        /// <summary>
        /// True when any of the meters, supplies or printer-alerts interval types is set. With
        /// readGroup the types are read from the group <paramref name="groupID"/>'s row instead.
        /// </summary>
        public static bool IsBasicStatusPlus(int groupID, bool readGroup, AdvancedSettingIntervalEnum? metersIntervalType,
            AdvancedSettingIntervalEnum? suppliesIntervalType, AdvancedSettingIntervalEnum? printerAlertsIntervalType)
        {
            if (readGroup)
            {
                int pollingSelection, meters, supplies, alerts, metersInterval, suppliesInterval, alertsInterval;
                new GroupDB(GlobalSettings.getInstance().Dsn).GetFrequenciesByGroupID(groupID, out pollingSelection,
                    out meters, out supplies, out alerts, out metersInterval, out suppliesInterval, out alertsInterval);
                metersIntervalType = (AdvancedSettingIntervalEnum)meters;
                suppliesIntervalType = (AdvancedSettingIntervalEnum)supplies;
                printerAlertsIntervalType = (AdvancedSettingIntervalEnum)alerts;
            }
            return IsIntervalSet(metersIntervalType) || IsIntervalSet(suppliesIntervalType) || IsIntervalSet(printerAlertsIntervalType);
        }

        private static bool IsIntervalSet(AdvancedSettingIntervalEnum? intervalType)
        {
            return intervalType.HasValue && intervalType.Value != AdvancedSettingIntervalEnum.None;
        }

        /// <summary>The site name cut to 35 characters (as the logo shows it), HTML-encoded.</summary>
        public static string GetFormattedSiteName(GlobalSettings GS)
        {
            return HttpUtility.HtmlEncode(FormatNameLength(emptyIfNull(GS.gs_siteName), 35));
        }

        /// <summary>The company name cut to 35 characters (as the logo shows it), HTML-encoded.</summary>
        public static string GetFormattedCompanyName(GlobalSettings GS)
        {
            return HttpUtility.HtmlEncode(FormatNameLength(emptyIfNull(GS.gs_companyName), 35));
        }
    }
}
