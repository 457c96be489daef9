/*
 * Turns internal column keys into grid headings, keeps each grid's selected rows in the session,
 * and picks the text for the select-all tooltip. SetSelectedItems writes a selection and
 * GetSelectedItems reads it back. Both build the same session key from a GridModes value and both
 * use the SecurityCommon session-container helpers, so each grid mode has one slot per session.
 * translateColumn looks each key up in LangObject for language LangID, and for a few keys the grid
 * mode changes the result. The class holds no static state: every value lives in the session or in
 * the dictionary passed in.
 */
using System;
using System.Data.SqlClient;
using System.Web;
using Obrefen.CWW.CWWLib;
using System.Web.UI.WebControls;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Data.Common;
using System.Security.Principal;
using System.Data.SqlTypes;

namespace Obrefen.CWW
{
    /// <summary>
    /// Static helpers shared by the data grids. They keep each grid's selected rows in session
    /// state, turn internal column keys into localized headings, and supply the select-all tooltip.
    /// </summary>
    public class Table
    {

        /// <summary>
        /// Each GridModes value gets its own session slot, for example
        /// "TableControlSelectedItems_dt_printers". Selections in different grids therefore never
        /// overwrite each other. Renaming an enum member changes its key, and a selection saved
        /// under the old name is no longer found.
        /// </summary>
        private static string GetSelectedItemsSessionKey(GridModes mode)
        {
            // The key is the prefix joined to the enum member's name, so dt_computers gives
            // "TableControlSelectedItems_dt_computers". The name is used rather than the numeric
            // value, so reordering the enum's members does not move any stored selection to
            // another slot.
            return "TableControlSelectedItems_" + mode.ToString();
        }

        /// <summary>
        /// Reads the selection stored for this grid mode from the session. It uses the same key and
        /// session-container helper that SetSelectedItems writes with, so the two must stay paired.
        /// </summary>
        public static string GetSelectedItems(GridModes mode)
        {
            // The type argument string has to match what SaveToSessionContainer wrapped in
            // SetSelectedItems. On a grid's first visit nothing has been written under the key
            // yet, so the result is whatever GetFromSessionContainer returns for an absent entry.
            return SecurityCommon.GetFromSessionContainer<string>(GetSelectedItemsSessionKey(mode));
        }

        /// <summary>
        /// Stores the selection string for one grid mode in the current request's session,
        /// replacing any earlier value for that mode. This requires a live HttpContext with session
        /// state enabled.
        /// </summary>
        public static void SetSelectedItems(GridModes mode, String selectedItems)
        {
            // The value is wrapped by SaveToSessionContainer before it is stored. A raw string
            // written here would not round-trip through GetFromSessionContainer in
            // GetSelectedItems.
            HttpContext.Current.Session[GetSelectedItemsSessionKey(mode)] = SecurityCommon.SaveToSessionContainer(selectedItems);
        }

        /// <summary>
        /// This overload is for callers that have no grid mode and always uses dt_printers. Every
        /// mode-dependent key below therefore gets its printer-grid heading.
        /// </summary>
        public static String translateColumn(String col_str, LanguageDictionary LangObject, string LangID)
        {
            // Fixing the mode at dt_printers gives these headings: c_Name gets SDE_PRINT_SERVER,
            // do_FQDN gets SDE_FULLY_QUALIFIED_DOMAIN, c_OSTypeEXStringID gets SDE_PRINT_SERVER_OS
            // and Name gets SDE_NAME. StartDate and the other n_disctasks-dependent keys get their
            // plain wording, and ChargebackPrice gets an empty heading. A caller that needs any
            // other variant must call the four-argument overload.
            return translateColumn(col_str, LangObject, LangID, GridModes.dt_printers);
        }

        /// <summary>
        /// Maps a column key to its heading in language LangID. The mode argument only matters for
        /// the few keys whose wording differs per grid. Matching is case-sensitive and exact, so
        /// "p_Model" would not match "p_model" and would fall to the default.
        /// </summary>
        public static String translateColumn(String col_str, LanguageDictionary LangObject, string LangID, GridModes mode)
        {
            // Every case except ChargebackPrice assigns colname on all of its paths, and so does
            // default. This initial "" can therefore reach the return only through ChargebackPrice
            // in a mode other than its two listed ones.
            String colname = ""; // default    
            // A C# switch on a string compares with ordinal, case-sensitive equality, and the
            // compiler rejects two identical case labels, so each key reaches exactly one branch.
            // A null col_str matches no label and goes to default. String concatenation treats
            // null as empty, so that input returns "[##]".
            switch (col_str)
            {
                // Each simple case has the same shape: call LangObject.getString with LangID and a
                // fixed resource key, then break. A resource key that the dictionary does not
                // contain does not fall to default here. The heading becomes whatever getString
                // returns for that key.
                case "p_managed": colname = LangObject.getString(LangID, "SDE_MANAGED"); break;
                case "p_icon": colname = LangObject.getString(LangID, "SDE_ICON"); break;
                // The trailing digit belongs to the resource key itself. Dropping or changing it
                // looks up a different dictionary entry.
                case "p_type": colname = LangObject.getString(LangID, "SDE_PRINTER_TYPE1"); break;
                // p_printerName is headed with the system name resource. The separate PrinterName
                // key further down gets SDE_PRINTER instead.
                case "p_printerName": colname = LangObject.getString(LangID, "SDE_SYSTEM_NAME"); break;
                case "p_customerAssetNumber": colname = LangObject.getString(LangID, "SDE_CUSTOMER_ASSET_NUMBER"); break;
                case "p_obrefenAssetNumber": colname = LangObject.getString(LangID, "SDE_OBREFEN_ASSET_NUMBER"); break;
                // p_dnsName, p_ipAddress and p_macAddress use the same resource keys as c_DNSName,
                // c_IPAddress and c_MACAddress. Printer and computer grids therefore show
                // identical headings for these fields, and editing one resource changes both.
                case "p_dnsName": colname = LangObject.getString(LangID, "SDE_DNS_NAME"); break;
                case "p_ipAddress": colname = LangObject.getString(LangID, "SDE_IP_ADDRESS"); break;
                // The last known address has its own heading, separate from the current
                // p_ipAddress column above it.
                case "p_lastIPAddress": colname = LangObject.getString(LangID, "SDE_LAST_KNOWN_IP"); break;
                // The IPv4 change flag has its own resource key. p_ipAddressChanged and
                // p2_IPv6AddressChanged never share a heading.
                case "p_ipAddressChanged": colname = LangObject.getString(LangID, "SDE_IPIPV4_ADDRESS_CHANGED"); break;
                case "p_subnetAddress": colname = LangObject.getString(LangID, "SDE_SUBNET_ADDRESS"); break;
                case "p_subnetMask": colname = LangObject.getString(LangID, "SDE_SUBNET_MASK"); break;
                case "p_ipGateway": colname = LangObject.getString(LangID, "SDE_DEFAULT_GATEWAY"); break;
                case "p_macAddress": colname = LangObject.getString(LangID, "SDE_MAC_ADDRESS"); break;
                case "p_location": colname = LangObject.getString(LangID, "SDE_PRINTER_LOCATION"); break;
                // Model columns use three different resources: p_model uses SDE_PRINTER_MODEL,
                // ndi_model uses SDE_PRINTER_MODEL2, and puf_model and pcf_model use SDE_MODEL.
                // Changing one of these headings leaves the others as they are.
                case "p_model": colname = LangObject.getString(LangID, "SDE_PRINTER_MODEL"); break;
                case "m_manufacturerName": colname = LangObject.getString(LangID, "SDE_MANUFACTURER"); break;
                case "p_colorCapable": colname = LangObject.getString(LangID, "SDE_COLOR_CAPABLE1"); break;
                // The HTTPS columns (p_HttpsConfigured, p_HttpCertificateName,
                // p_HttpsCertificateExpiratrion) start with a capital H. Because matching is
                // case-sensitive, a lowercase "p_httpsConfigured" would fall to default.
                case "p_HttpsConfigured": colname = LangObject.getString(LangID, "SDE_HTTPS_CONFIGURED"); break;
                case "p_HttpCertificateName": colname = LangObject.getString(LangID, "SDE_HTTP_CERTIFICATE_NAME"); break;
                case "p_LastCertificateOperation": colname = LangObject.getString(LangID, "SDE_LAST_CERTIFICATE_OPERATION"); break;
                // The general certificate operation key and the 802.1X one are separate keys with
                // separate headings, one directly after the other.
                case "p_Last802Dot1xCertificateOperation": colname = LangObject.getString(LangID, "SDE_LAST_8021X_CERTIFICATE"); break;
                case "p_cardReaderAttached": colname = LangObject.getString(LangID, "SDE_CARD_READER_ATTACHED"); break;
                case "p_802Dot1xConfigured": colname = LangObject.getString(LangID, "SDE_IS_8021X_CONFIGURED"); break;
                case "p_802Dot1xCertificateName": colname = LangObject.getString(LangID, "SDE_8021X_CERTIFICATE_NAME"); break;
                // A case label must match the caller's column name character for character. If the
                // two differ by even one letter, the column falls to default and shows as "[#",
                // the name, then "#]".
                case "p_802Dot1xCertificateExpiratrion": colname = LangObject.getString(LangID, "SDE_8021X_CERTIFICATE_EXPIRATION"); break;
                case "p_HttpsCertificateExpiratrion": colname = LangObject.getString(LangID, "SDE_HTTPS_CERTIFICATE_EXPIRATION"); break;
                // The capability flags (duplex, color, finishing) each have a fixed heading that
                // does not depend on the grid mode.
                case "p_duplexCapable": colname = LangObject.getString(LangID, "SDE_DUPLEX_CAPABLE"); break;
                case "p_finishingCap": colname = LangObject.getString(LangID, "SDE_FINISHING_OPTIONS"); break;
                // p_advertisedPPM is headed as the black rated speed, and p_colorPPM on the next
                // line as the color rated speed.
                case "p_advertisedPPM": colname = LangObject.getString(LangID, "SDE_BLACK_RATED_PPM"); break;
                case "p_colorPPM": colname = LangObject.getString(LangID, "SDE_COLOR_RATED_PPM"); break;
                case "p_firmware": colname = LangObject.getString(LangID, "SDE_FIRMWARE_LEVEL"); break;
                // p_firmwarePatchVersion and pufp_firmwarePatchVersion share a suffix but not a
                // heading. Here it is the printer's current patch level, and near the end of the
                // switch it is the target patch version.
                case "p_firmwarePatchVersion": colname = LangObject.getString(LangID, "SDE_FIRMWARE_PATCH_LEVEL"); break;
                case "p_serialNumber": colname = LangObject.getString(LangID, "SDE_SERIAL_NUMBER"); break;
                // p_discoveryDate shares SDE_INITIAL_DISCOVERY_DATE with c_DiscoveryDate.
                // p_discoveryType shares SDE_LAST_DISCOVERY_TYPE with c_HowFirstDiscovered.
                // Printer and computer grids therefore label their discovery columns alike.
                case "p_discoveryDate": colname = LangObject.getString(LangID, "SDE_INITIAL_DISCOVERY_DATE"); break;
                case "p_discoveryMethod": colname = LangObject.getString(LangID, "SDE_LAST_DISCOVERY_METHOD"); break;
                case "p_discoveryType": colname = LangObject.getString(LangID, "SDE_LAST_DISCOVERY_TYPE"); break;
                // c_agentLastMonitorTime also uses SDE_STATUS_DATE, with the literal "Print Agent
                // " in front. Editing this resource changes both headings.
                case "p_lastComm": colname = LangObject.getString(LangID, "SDE_STATUS_DATE"); break;
                case "p_lastCommAttempt": colname = LangObject.getString(LangID, "SDE_LAST_STATUS_ATTEMPT"); break;
                // calc_statusAge and calc_queueStatusAge are separate keys with separate
                // resources, one for printer status age and one for queue status age.
                case "calc_statusAge": colname = LangObject.getString(LangID, "SDE_STATUS_AGE"); break;
                // p_statusStringID gets the printer status heading and q_statusStringID gets the
                // queue status heading, even though both keys end in the same suffix.
                case "p_statusStringID": colname = LangObject.getString(LangID, "SDE_PRINTER_STATUS1"); break;
                case "c_Name":
                    // "c_Name" is shared by the computer and server grids. These five modes get
                    // the computer heading, and every other mode, including the default
                    // dt_printers, gets the print server heading.
                    if (mode == GridModes.dt_computers || mode == GridModes.dt_pservers || mode == GridModes.dt_qservers
                        || mode == GridModes.dt_ecsascomputers || mode == GridModes.dt_c_ecsecs)
                        colname = LangObject.getString(LangID, "SDE_COMPUTER_NAME");
                    else
                        colname = LangObject.getString(LangID, "SDE_PRINT_SERVER");
                    // This break ends the c_Name case after either branch. Without it the C#
                    // compiler rejects the fall-through into q_shareName.
                    break;
                case "q_shareName": colname = LangObject.getString(LangID, "SDE_SHARE_NAME"); break;
                case "q_queueName": colname = LangObject.getString(LangID, "SDE_QUEUE_NAME"); break;
                // q_accounting maps to the numbered resource SDE_JOB_ACCOUNTING_QUEUE1. It has no
                // mode check.
                case "q_accounting": colname = LangObject.getString(LangID, "SDE_JOB_ACCOUNTING_QUEUE1"); break;
                case "q_statusStringID": colname = LangObject.getString(LangID, "SDE_QUEUE_STATUS"); break;
                // Four location keys use different resources. q_location gets the queue location,
                // p_location the printer location, cs_ownerLocation SDE_LOCATION, and Location
                // SDE_PATH.
                case "q_location": colname = LangObject.getString(LangID, "SDE_QUEUE_LOCATION"); break;
                case "q_shared": colname = LangObject.getString(LangID, "SDE_QUEUE_SHARED"); break;
                case "q_published": colname = LangObject.getString(LangID, "SDE_QUEUE_PUBLISHED"); break;
                // The queue status date, the attempt date and calc_queueStatusAge each use their
                // own queue resource rather than reusing the p_ ones.
                case "q_lastComm": colname = LangObject.getString(LangID, "SDE_QUEUE_STATUS_DATE"); break;
                case "q_lastCommAttempt": colname = LangObject.getString(LangID, "SDE_LAST_QUEUE_STATUS"); break;
                case "calc_queueStatusAge": colname = LangObject.getString(LangID, "SDE_QUEUE_STATUS_AGE"); break;
                // The driver and port columns of the queue grid each map one to one, with no mode
                // check.
                case "q_driverName": colname = LangObject.getString(LangID, "SDE_PRINTER_DRIVER"); break;
                case "q_portName": colname = LangObject.getString(LangID, "SDE_PORT_NAME"); break;
                case "q_portMonitorName": colname = LangObject.getString(LangID, "SDE_PORT_MONITOR_NAME"); break;
                case "q_networkAddress": colname = LangObject.getString(LangID, "SDE_PORT_NETWORK_ADDRESS"); break;
                // q_ipAddress is headed as the port's address, which is a different resource from
                // the device address used by p_ipAddress and c_IPAddress.
                case "q_ipAddress": colname = LangObject.getString(LangID, "SDE_PORT_IP_ADDRESS"); break;
                case "q_portType": colname = LangObject.getString(LangID, "SDE_PORT_TYPE"); break;
                // pcc_Cust1 to pcc_Cust5 map to SDE_CUSTPROP_1 to SDE_CUSTPROP_5 in order. A sixth
                // property would need its own case, or it would show as "[#pcc_Cust6#]".
                case "pcc_Cust1": colname = LangObject.getString(LangID, "SDE_CUSTPROP_1"); break;
                case "pcc_Cust2": colname = LangObject.getString(LangID, "SDE_CUSTPROP_2"); break;
                case "pcc_Cust3": colname = LangObject.getString(LangID, "SDE_CUSTPROP_3"); break;
                case "pcc_Cust4": colname = LangObject.getString(LangID, "SDE_CUSTPROP_4"); break;
                case "pcc_Cust5": colname = LangObject.getString(LangID, "SDE_CUSTPROP_5"); break;
                // The three IPX columns are single p_ keys, and none of them has a pmh_ partner.
                case "p_ipxAddress": colname = LangObject.getString(LangID, "SDE_IPX_ADDRESS"); break;
                case "p_ipxNetwork": colname = LangObject.getString(LangID, "SDE_IPX_NETWORK"); break;
                case "p_ipxServerName": colname = LangObject.getString(LangID, "SDE_IPX_PRINT_SERVER"); break;
                // Current printer counters (p_) and meter history counters (pmh_) share one case
                // each, so both columns always get the same heading. Keep each pair together when
                // adding or renaming a counter.
                case "p_pageCount": case "pmh_pageCount": colname = LangObject.getString(LangID, "SDE_PAGE_COUNT"); break;
                // For example, p_pageCountColor and pmh_pageCountColor both produce the
                // SDE_COLOR_IMPRESSIONS text, which ColorImpressions also gets further down.
                case "p_pageCountColor": case "pmh_pageCountColor": colname = LangObject.getString(LangID, "SDE_COLOR_IMPRESSIONS"); break;
                case "p_pageCountMono": case "pmh_pageCountMono": colname = LangObject.getString(LangID, "SDE_BLACK_IMPRESSIONS"); break;
                case "p_pageCountDuplex": case "pmh_pageCountDuplex": colname = LangObject.getString(LangID, "SDE_2_SIDED_SHEETS"); break;
                // Derived values such as target volume, utilization and duplex percentage are
                // mapped exactly like raw counters. The code only picks the heading text and does
                // not compute or format the value.
                case "p_targetVolume": case "pmh_targetVolume": colname = LangObject.getString(LangID, "SDE_TARGET_VOLUME_PER"); break;
                case "p_utilizationRate": case "pmh_utilizationRate": colname = LangObject.getString(LangID, "SDE_UTILIZATION_PERCENTAGE"); break;
                case "p_duplexPct": case "pmh_duplexPct": colname = LangObject.getString(LangID, "SDE_DUPLEX_PERCENTAGE"); break;
                case "p_printCount": case "pmh_printCount": colname = LangObject.getString(LangID, "SDE_PRINTED_IMPRESSIONS"); break;
                case "p_printCountColor": case "pmh_printCountColor": colname = LangObject.getString(LangID, "SDE_COLOR_PRINTED_IMPRESSIONS"); break;
                case "p_printCountMono": case "pmh_printCountMono": colname = LangObject.getString(LangID, "SDE_BLACK_PRINTED_IMPRESSIONS"); break;
                case "p_printCountDuplex": case "pmh_printCountDuplex": colname = LangObject.getString(LangID, "SDE_PRINTED_2_SIDED1"); break;
                case "p_copyCount": case "pmh_copyCount": colname = LangObject.getString(LangID, "SDE_COPIED_IMPRESSIONS"); break;
                case "p_copyCountColor": case "pmh_copyCountColor": colname = LangObject.getString(LangID, "SDE_COLOR_COPIED_IMPRESSIONS"); break;
                case "p_copyCountMono": case "pmh_copyCountMono": colname = LangObject.getString(LangID, "SDE_BLACK_COPIED_IMPRESSIONS"); break;
                // The copy counters follow the same order as the print counters above: total,
                // color, mono, then two-sided.
                case "p_copyCountDuplex": case "pmh_copyCountDuplex": colname = LangObject.getString(LangID, "SDE_COPIED_2_SIDED"); break;
                // Three source keys, including the p2_ variant, map to the same fax impressions
                // heading.
                case "p_faxCount": case "p2_FaxImpressions": case "pmh_faxImpressions": colname = LangObject.getString(LangID, "SDE_FAX_IMPRESSIONS"); break;
                // p_faxSentCount uses SDE_EMBEDDED_FAX_IMAGES, and p_faxRecvCount two cases down
                // uses SDE_EMBEDDED_FAX_IMPRESSIONS. The two resource keys differ only in their
                // last word.
                case "p_faxSentCount": case "pmh_faxSentCount": colname = LangObject.getString(LangID, "SDE_EMBEDDED_FAX_IMAGES"); break;
                // Here too, the p2_ key shares the embedded fax impressions heading with the p_
                // and pmh_ keys.
                case "p_faxRecvCount": case "p2_EmbeddedFaxImpressions": case "pmh_faxRecvCount": colname = LangObject.getString(LangID, "SDE_EMBEDDED_FAX_IMPRESSIONS"); break;
                // The scan counters pair p_ and pmh_ keys too. p_scanCount gets SDE_IMAGES_SENT,
                // and each scan destination gets its own resource.
                case "p_scanCount": case "pmh_scanCount": colname = LangObject.getString(LangID, "SDE_IMAGES_SENT"); break;
                case "p_scanToFileCount": case "pmh_scanToFileCount": colname = LangObject.getString(LangID, "SDE_NETWORK_SCANNING_IMAGES"); break;
                case "p_scanToEmailCount": case "pmh_scanToEmailCount": colname = LangObject.getString(LangID, "SDE_EMAIL_IMAGES_SENT"); break;
                case "p_scanToFaxCount": case "pmh_scanToFaxCount": colname = LangObject.getString(LangID, "SDE_SERVER_FAX_IMAGES"); break;
                case "p_scanToIFaxCount": case "pmh_scanToIFaxCount": colname = LangObject.getString(LangID, "SDE_INTERNET_FAX_IMAGES"); break;
                // p2_IPv6 and p2_IPv4 are single keys with no pmh_ partner, unlike the counters
                // above.
                case "p2_IPv6": colname = LangObject.getString(LangID, "SDE_IPV6_ADDRESS"); break;
                case "p2_IPv4": colname = LangObject.getString(LangID, "SDE_IPV4_ADDRESS"); break;
                case "p2_IPv6AddressChanged": colname = LangObject.getString(LangID, "SDE_IPV6_ADDRESS_CHANGED"); break;
                // The large-format counters pair a p2_ key with a pmh_ key, not a p_ key. A p_
                // version of one of these columns would fall to default unless it were added as a
                // further label on the matching case.
                case "p2_largePageCount": case "pmh_largePageCount": colname = LangObject.getString(LangID, "SDE_LARGE_IMPRESSIONS"); break;
                case "p2_largePageCountColor": case "pmh_largePageCountColor": colname = LangObject.getString(LangID, "SDE_COLOR_LARGE_IMPRESSIONS"); break;
                case "p2_largePageCountMono": case "pmh_largePageCountMono": colname = LangObject.getString(LangID, "SDE_BLACK_LARGE_IMPRESSIONS"); break;
                case "p2_largePrintCountColor": case "pmh_largePrintCountColor": colname = LangObject.getString(LangID, "SDE_COLOR_PRINTED_LARGE"); break;
                case "p2_largePrintCountMono": case "pmh_largePrintCountMono": colname = LangObject.getString(LangID, "SDE_BLACK_PRINTED_LARGE"); break;
                case "p2_largeCopyCountColor": case "pmh_largeCopyCountColor": colname = LangObject.getString(LangID, "SDE_COLOR_COPIED_LARGE"); break;
                case "p2_largeCopyCountMono": case "pmh_largeCopyCountMono": colname = LangObject.getString(LangID, "SDE_BLACK_COPIED_LARGE"); break;
                // p2_largeAnalogFaxCount uses the embedded fax large heading, which is a different
                // resource from p_faxCount and its partners.
                case "p2_largeAnalogFaxCount": case "pmh_largeAnalogFaxCount": colname = LangObject.getString(LangID, "SDE_EMBEDDED_FAX_LARGE"); break;
                // p_totalImpressionsCount and pmh_totalImpressionsCount share
                // SDE_TOTAL_IMPRESSIONS with the Impressions key further down.
                case "p_totalImpressionsCount": case "pmh_totalImpressionsCount": colname = LangObject.getString(LangID, "SDE_TOTAL_IMPRESSIONS"); break;
                // The device language and settings columns that follow are single p_ keys with no
                // history partner.
                case "p_prtMibLang": colname = LangObject.getString(LangID, "SDE_PRINTER_MIB_LANGUAGE"); break;
                case "p_prtConsoleLang": colname = LangObject.getString(LangID, "SDE_CONSOLE_LANGUAGE"); break;
                case "p_prtLUIKeyboardLang": colname = LangObject.getString(LangID, "SDE_LOCAL_UI_KEYBOARD"); break;
                case "p_prtAllowFeatureInstallationFile": colname = LangObject.getString(LangID, "SDE_ALLOW_PRINT_FILE"); break;
                case "p_prtMarkerMarkTech": colname = LangObject.getString(LangID, "SDE_MARKING_TECHNOLOGY"); break;
                // p_hrMemorySize uses a numbered resource. c_PhysMemTotalMB in the computer
                // columns has its own RAM heading.
                case "p_hrMemorySize": colname = LangObject.getString(LangID, "SDE_PHYSICAL_MEMORY_TOTAL1"); break;
                case "p_webEnabled": colname = LangObject.getString(LangID, "SDE_PRINTER_WEB_SERVER"); break;
                // p_scanInstalled and p_scanSupport are separate columns with separate headings,
                // and so are p_faxInstalled and p_faxCapable and p_trapsInstalled and
                // p_trapsCapable.
                case "p_scanInstalled": colname = LangObject.getString(LangID, "SDE_SCANNER_INSTALLED"); break;
                case "p_scanSupport": colname = LangObject.getString(LangID, "SDE_SCANNER_CAPABLE"); break;
                case "p_faxInstalled": colname = LangObject.getString(LangID, "SDE_ANALOG_FAX_MODEM"); break;
                case "p_faxCapable": colname = LangObject.getString(LangID, "SDE_ANALOG_FAX_CAPABLE"); break;
                case "p_trapsInstalled": colname = LangObject.getString(LangID, "SDE_TRAPS_ENABLED"); break;
                case "p_trapsCapable": colname = LangObject.getString(LangID, "SDE_TRAPS_SUPPORTED"); break;
                case "p_sysContact": colname = LangObject.getString(LangID, "SDE_SYSTEM_CONTACT"); break;
                // p_powerOnCount gets SDE_PAGE_COUNT_SINCE, which is a different resource from the
                // SDE_PAGE_COUNT heading of p_pageCount.
                case "p_powerOnCount": colname = LangObject.getString(LangID, "SDE_PAGE_COUNT_SINCE"); break;
                case "p_sysUpTime": colname = LangObject.getString(LangID, "SDE_MACHINE_UP_TIME"); break;
                case "p_deviceTimeZone": colname = LangObject.getString(LangID, "SDE_DEVICE_TIME_ZONE"); break;
                case "p_advFinisherInstalled": colname = LangObject.getString(LangID, "SDE_ADVANCED_FINISHING_SUPPORTED"); break;
                case "p_fixedDiskPresent": colname = LangObject.getString(LangID, "SDE_HARD_DISK_PRESENT"); break;
                case "p_fixedDiskSize": colname = LangObject.getString(LangID, "SDE_HARD_DISK_SIZE"); break;
                // The scan capability flags each use one resource. p_scanIFaxCapable points to a
                // numbered variant, SDE_SCAN_INTERNET_FAX2.
                case "p_scanFileCapable": colname = LangObject.getString(LangID, "SDE_SCAN_FILE_CAPABLE"); break;
                case "p_scanEmailCapable": colname = LangObject.getString(LangID, "SDE_SCAN_EMAIL_CAPABLE"); break;
                case "p_scanLanFaxCapable": colname = LangObject.getString(LangID, "SDE_SCAN_LAN_FAX"); break;
                case "p_scanIFaxCapable": colname = LangObject.getString(LangID, "SDE_SCAN_INTERNET_FAX2"); break;
                // The fax phone columns p_faxPhoneNumber and p_faxPhoneNumber2 use the numbered
                // resources SDE_ANALOG_FAX_PHONE1 and SDE_ANALOG_FAX_PHONE2.
                case "p_faxStatusStringID": colname = LangObject.getString(LangID, "SDE_ANALOG_FAX_STATUS"); break;
                case "p_faxDescr": colname = LangObject.getString(LangID, "SDE_ANALOG_FAX_DESCRIPTION"); break;
                case "p_faxPhoneNumber": colname = LangObject.getString(LangID, "SDE_ANALOG_FAX_PHONE1"); break;
                case "p_faxPhoneNumber2": colname = LangObject.getString(LangID, "SDE_ANALOG_FAX_PHONE2"); break;
                case "p_scannerDescr": colname = LangObject.getString(LangID, "SDE_SCANNER_DESCRIPTION"); break;
                case "p_scannerStatusStringID": colname = LangObject.getString(LangID, "SDE_SCANNER_STATUS"); break;
                // p2_discoveryProtocol is headed as a protocol version. The heading comes only
                // from this mapping.
                case "p2_discoveryProtocol": colname = LangObject.getString(LangID, "SDE_PROTOCOL_VERSION"); break;
                case "p2_IPAddressSource": colname = LangObject.getString(LangID, "SDE_IP_SOURCE"); break;
                case "p2_EipEnabled": colname = LangObject.getString(LangID, "SDE_EIP_ENABLED"); break;
                // c_OSTypeStringID always gets SDE_PRINT_SERVER_OS, whatever the mode. Only
                // c_OSTypeEXStringID further down switches to SDE_OS_TYPE for the computers and
                // print servers grids.
                case "c_OSTypeStringID": colname = LangObject.getString(LangID, "SDE_PRINT_SERVER_OS"); break;
                // c_DomainsID always uses SDE_ACTIVE_DIRECTORY. do_FQDN gets the same text in
                // dt_computers mode, so both columns share a heading in that grid.
                case "c_DomainsID": colname = LangObject.getString(LangID, "SDE_ACTIVE_DIRECTORY"); break;
                case "q_comment": colname = LangObject.getString(LangID, "SDE_QUEUE_COMMENT"); break;
                // The two device accounting columns have fixed headings in every mode.
                case "da_state": colname = LangObject.getString(LangID, "SDE_DEVICEACCOUNTINGSTATE"); break;
                case "da_validationServer": colname = LangObject.getString(LangID, "SDE_VALIDATIONSERVER"); break;
                // PrintPolicyPlanName and PrintPolicyPlan both use SDE_PRINT_POLICY_PLAN1, so two
                // different source columns show the same heading.
                case "PrintPolicyPlanName": colname = LangObject.getString(LangID, "SDE_PRINT_POLICY_PLAN1"); break;
                // The mono price uses the resource with a trailing 1 and the color price uses the
                // one without. Swapping the two keys would swap the headings.
                case "p2_ChargebackPriceMono": colname = LangObject.getString(LangID, "SDE_CHARGEBACK_PRICE_PER1"); break;
                case "p2_ChargebackPriceColor": colname = LangObject.getString(LangID, "SDE_CHARGEBACK_PRICE_PER"); break;
                case "p2_ExtraLongImpressionsCount": colname = LangObject.getString(LangID, "SDE_EXTRA_LONG_IMPRESSIONS"); break;
                case "p2_ColorExtraLongImpressionsCount": colname = LangObject.getString(LangID, "SDE_COLOR_EXTRA_LONG2"); break;
                case "p2_BlackExtraLongImpressionsCount": colname = LangObject.getString(LangID, "SDE_BLACK_EXTRA_LONG2"); break;
                // The pss_ columns that follow each map to their own resource, with no mode check.
                case "pss_pop3Enabled": colname = LangObject.getString(LangID, "SDE_POP3_ENABLED"); break;
                case "pss_httpStatus": colname = LangObject.getString(LangID, "SDE_HTTP"); break;
                case "pss_httpsStatus": colname = LangObject.getString(LangID, "SDE_HTTPS"); break;
                case "pss_authentication": colname = LangObject.getString(LangID, "SDE_AUTHENTICATION_MODE_2"); break;
                case "pss_pop3HostnameOrIpAddress": colname = LangObject.getString(LangID, "SDE_POP3_SERVER"); break;
                // bni_id is headed with the security events resource. Nothing in the key's name
                // carries that meaning; it comes only from this case.
                case "bni_id": colname = LangObject.getString(LangID, "SDE_SECURITY_EVENTS"); break;
                case "pss_imageOverwriteFull": colname = LangObject.getString(LangID, "SDE_FULL_JOB_DATA"); break;
                case "pss_imageOverwriteImmediate": colname = LangObject.getString(LangID, "SDE_IMMEDIATE_IMAGE_OVERWRITE"); break;
                case "pss_imageOverwriteStandard": colname = LangObject.getString(LangID, "SDE_STANDARD_JOB_DATA"); break;
                // p2_displayLowTonerWarningsMsg uses the numbered resource
                // SDE_DISPLAY_LOW_SUPPLY1.
                case "p2_displayLowTonerWarningsMsg": colname = LangObject.getString(LangID, "SDE_DISPLAY_LOW_SUPPLY1"); break;
                case "p2_IsAndroidDeviceConnected": colname = LangObject.getString(LangID, "SDE_ANDROID_DEVICE"); break;
                case "p2_AndroidSoftwareLevel": colname = LangObject.getString(LangID, "SDE_ANDROID_FIRMWARE"); break;
                // FirmwareCompliance gets its own heading. puac_inCompliance near the end of the
                // switch uses SDE_FIRMWARE_COMPLIANT, a different resource.
                case "FirmwareCompliance": colname = LangObject.getString(LangID, "SDE_FIRMWARE_COMPLIANCE"); break;
                case "PolicyCompliance": colname = LangObject.getString(LangID, "SDE_POLICY_COMPLIANCE"); break;
                case "FIKIndicator": colname = LangObject.getString(LangID, "SDE_FIK_INDICATOR"); break;
                case "LastFIKPushDate": colname = LangObject.getString(LangID, "SDE_LAST_PUSHED_DEVICE"); break;
                // The poll date of a meter history row is a single key with no p_ partner.
                case "pmh_pollDate":colname = LangObject.getString(LangID, "SDE_POLL_DATE");break;

                // Both report type keys share the SDE_TYPE heading.
                case "ReportTypeString":
                // ReportTypeString has no statement of its own, so it falls into this r_type
                // branch and gets SDE_TYPE.
                case "r_type": colname = LangObject.getString(LangID, "SDE_TYPE"); break;
                // SDE_NAME is the shared name heading. r_reportName, dt_Name, pct_name,
                // MethodName, pt_name and SAUT_name all use it, and so does Name in any mode its
                // case does not list.
                case "r_reportName": colname = LangObject.getString(LangID, "SDE_NAME"); break;
                case "r_reportStyle": colname = LangObject.getString(LangID, "SDE_CATEGORY"); break;
                // r_comment, cs_comment and Comment all use the SDE_COMMENT resource.
                case "r_comment": colname = LangObject.getString(LangID, "SDE_COMMENT"); break;

                // The cs_ columns map one to one. cs_ownerURL and ndi_uri share SDE_URL, and
                // cs_ownerEmail and Email share SDE_EMAIL.
                case "cs_name": colname = LangObject.getString(LangID, "SDE_SET_NAME"); break;
                case "cs_ownerName": colname = LangObject.getString(LangID, "SDE_OWNER"); break;
                case "cs_ownerURL": colname = LangObject.getString(LangID, "SDE_URL"); break;
                case "cs_ownerEmail": colname = LangObject.getString(LangID, "SDE_EMAIL"); break;
                case "cs_ownerPhone": colname = LangObject.getString(LangID, "SDE_PHONE"); break;
                case "cs_ownerLocation": colname = LangObject.getString(LangID, "SDE_LOCATION"); break;
                case "cs_comment": colname = LangObject.getString(LangID, "SDE_COMMENT"); break;

                // The cst_ task columns have fixed headings with no mode check.
                case "cst_status": colname = LangObject.getString(LangID, "SDE_TASK_STATUS"); break;
                case "cst_name": colname = LangObject.getString(LangID, "SDE_TASK_NAME"); break;
                case "cst_taskorder": colname = LangObject.getString(LangID, "SDE_ORDER"); break;
                case "cst_enabled": colname = LangObject.getString(LangID, "SDE_ENABLED"); break;
                // cst_startTime and cst_endTime use the last start and last end date resources
                // that StartDate and EndDate get only in n_disctasks mode.
                case "cst_startTime": colname = LangObject.getString(LangID, "SDE_LAST_START_DATE"); break;
                case "cst_description": colname = LangObject.getString(LangID, "SDE_DESCRIPTION"); break;
                case "cst_endTime": colname = LangObject.getString(LangID, "SDE_LAST_END_DATE"); break;

                // The ndi_ columns map one to one. ndi_model has its own numbered model resource.
                case "ndi_infdriver": colname = LangObject.getString(LangID, "SDE_DRIVER_NAME"); break;
                case "ndi_model": colname = LangObject.getString(LangID, "SDE_PRINTER_MODEL2"); break;
                case "ndi_downloaddate": colname = LangObject.getString(LangID, "SDE_DATE_DOWNLOADED"); break;
                case "ndi_ostype": colname = LangObject.getString(LangID, "SDE_OS_TYPE"); break;
                case "ndi_accept": colname = LangObject.getString(LangID, "SDE_ACCEPTED"); break;
                case "ndi_uri": colname = LangObject.getString(LangID, "SDE_URL"); break;

                // do_WindowsName and DomainName use two different resources, so the same kind of
                // value can carry different headings in different grids.
                case "do_WindowsName": colname = LangObject.getString(LangID, "SDE_WINDOWS_DOMAIN_NAME"); break;
                case "do_FQDN":
                    // In the computers grid this domain column is labelled as Active Directory.
                    // Every other grid shows it as the fully qualified domain name.
                    if (mode == GridModes.dt_computers) colname = LangObject.getString(LangID, "SDE_ACTIVE_DIRECTORY");
                    else colname = LangObject.getString(LangID, "SDE_FULLY_QUALIFIED_DOMAIN");
                    // This break ends the do_FQDN case after either branch.
                    break;
                // The previous domain name has its own heading and no mode check.
                case "c_DomainNamePrevious": colname = LangObject.getString(LangID, "SDE_PREVIOUS_DOMAIN_NAME"); break;

                case "c_DNSName": colname = LangObject.getString(LangID, "SDE_DNS_NAME"); break;
                case "c_IPAddress": colname = LangObject.getString(LangID, "SDE_IP_ADDRESS"); break;
                case "c_MACAddress": colname = LangObject.getString(LangID, "SDE_MAC_ADDRESS"); break;
                case "c_OSTypeEXStringID":
                    // Only the computers and print servers grids show the generic OS type heading.
                    // Other modes, such as the queue servers, label this column as the print
                    // server OS.
                    if (mode == GridModes.dt_computers || mode == GridModes.dt_pservers)
                        colname = LangObject.getString(LangID, "SDE_OS_TYPE");
                    else
                        colname = LangObject.getString(LangID, "SDE_PRINT_SERVER_OS");
                    // This break ends the c_OSTypeEXStringID case after either branch.
                    break;

                // The OS detail columns map one to one to SDE_OS_ resources, with no mode check.
                case "c_OSVersion": colname = LangObject.getString(LangID, "SDE_OS_VERSION"); break;
                case "c_OSBuildNumber": colname = LangObject.getString(LangID, "SDE_OS_BUILD_NUMBER"); break;
                case "c_OSComment": colname = LangObject.getString(LangID, "SDE_OS_COMMENT"); break;
                case "c_OSManufacturer": colname = LangObject.getString(LangID, "SDE_OS_MANUFACTURER"); break;
                case "c_OSSerialNumber": colname = LangObject.getString(LangID, "SDE_OS_SERIAL_NUMBER"); break;
                case "c_OSServicePackLevel": colname = LangObject.getString(LangID, "SDE_OS_SERVICE_PACK"); break;
                case "c_OSOwnerName": colname = LangObject.getString(LangID, "SDE_OS_OWNER_NAME"); break;
                case "c_OSTimeZone": colname = LangObject.getString(LangID, "SDE_OS_TIME_ZONE"); break;
                case "c_CPUProcessors": colname = LangObject.getString(LangID, "SDE_CPU_PROCESSORS"); break;
                case "c_CPUType": colname = LangObject.getString(LangID, "SDE_CPU_TYPE"); break;
                // The code adds no unit to any heading. For c_CPUSpeedMHz, c_PhysMemTotalMB and
                // the disk columns, any unit shown has to come from the resource text.
                case "c_CPUSpeedMHz": colname = LangObject.getString(LangID, "SDE_CPU_SPEED"); break;
                case "c_CPULoadPercent": colname = LangObject.getString(LangID, "SDE_CPU_LOAD"); break;
                case "c_DevType": colname = LangObject.getString(LangID, "SDE_DEVICE_TYPE"); break;
                case "c_DevSerialNumber": colname = LangObject.getString(LangID, "SDE_DEVICE_SERIAL_NUMBER"); break;
                case "c_DevManufacturer": colname = LangObject.getString(LangID, "SDE_DEVICE_MANUFACTURER"); break;
                case "c_DevModel": colname = LangObject.getString(LangID, "SDE_DEVICE_MODEL"); break;
                case "c_DevChassisType": colname = LangObject.getString(LangID, "SDE_DEVICE_CHASSIS_TYPE"); break;
                case "c_DevBIOSVersion": colname = LangObject.getString(LangID, "SDE_DEVICE_BIOS_VERSION"); break;
                case "c_PhysMemTotalMB": colname = LangObject.getString(LangID, "SDE_RAM_TOTAL"); break;
                case "c_PhysMemFreeMB": colname = LangObject.getString(LangID, "SDE_RAM_FREE"); break;
                case "c_HDiskTotalMB": colname = LangObject.getString(LangID, "SDE_HD_TOTAL"); break;
                case "c_HDiskFreeMB": colname = LangObject.getString(LangID, "SDE_HD_FREE"); break;
                // c_HDiskSpoolerFreeMB has its own spooler heading, separate from the general free
                // disk column above it.
                case "c_HDiskSpoolerFreeMB": colname = LangObject.getString(LangID, "SDE_HD_SPOOLER_FREE"); break;
                // c_XrxPCMInstalled and c_XrxPCMVersion use SDE_OBREFEN_PRINT_CLIENT and
                // SDE_OBREFEN_PRINT_CLIENT1, two separate entries.
                case "c_XrxAcctAgent": colname = LangObject.getString(LangID, "SDE_PRINT_AGENT_INSTALLED"); break;
                case "c_XrxPCMInstalled": colname = LangObject.getString(LangID, "SDE_OBREFEN_PRINT_CLIENT"); break;
                case "c_XrxPCMVersion": colname = LangObject.getString(LangID, "SDE_OBREFEN_PRINT_CLIENT1"); break;

                case "c_DiscoveryDate": colname = LangObject.getString(LangID, "SDE_INITIAL_DISCOVERY_DATE"); break;
                case "c_HowFirstDiscovered": colname = LangObject.getString(LangID, "SDE_LAST_DISCOVERY_TYPE"); break;

                // Fetch dates and attempt dates of basic and detailed status use four distinct
                // resources.
                case "c_BasicFetchDate": colname = LangObject.getString(LangID, "SDE_BASIC_STATUS_DATE"); break;
                case "c_BasicAttemptDate": colname = LangObject.getString(LangID, "SDE_BASIC_STATUS_ATTEMPT"); break;
                case "c_DetailedFetchDate": colname = LangObject.getString(LangID, "SDE_DETAILED_STATUS_DATE"); break;
                case "c_DetailedAttemptDate": colname = LangObject.getString(LangID, "SDE_DETAILED_STATUS_ATTEMPT"); break;

                case "c_CombinedStatusCodeStringID": colname = LangObject.getString(LangID, "SDE_COMPUTER_STATUS"); break;
                // c_Icon and p_icon share SDE_ICON. The two keys differ only in letter case, and
                // matching is case-sensitive, so each needs its own label.
                case "c_Icon": colname = LangObject.getString(LangID, "SDE_ICON"); break;

                // These headings are built from the literal prefix "Print Agent " plus a localized
                // word. Only the suffix follows LangID, so the prefix is the same in every
                // language.
                case "c_agentProductVersion": colname = "Print Agent " + LangObject.getString(LangID, "SDE_VERSION"); break;
                // The heading is the prefix, a space, then the localized word. For example,
                // c_agentProductVersion becomes "Print Agent " followed by the SDE_VERSION text.
                case "c_agentReportingServer": colname = "Print Agent " + LangObject.getString(LangID, "SDE_REPORTING_SERVER"); break;
                case "c_agentCurrentStatus": colname = "Print Agent " + LangObject.getString(LangID, "SDE_STATUS"); break;
                // The monitor time uses SDE_STATUS_DATE, the same resource as p_lastComm, behind
                // the literal prefix.
                case "c_agentLastMonitorTime": colname = "Print Agent " + LangObject.getString(LangID, "SDE_STATUS_DATE"); break;
                // Unlike the keys above, these two headings are fully localized and have no
                // literal prefix.
                case "c_agentLastCommunicationTime": colname = LangObject.getString(LangID, "SDE_LAST_AGENT_COMMUNICATION"); break;
                case "c_agentPropertiesModified": colname = LangObject.getString(LangID, "SDE_UPDATE_PENDING"); break;

                // The ps_ metering columns have fixed headings. ps_ASRLastPublishDate and
                // ps_RMRDLastPublishDate use SDE_PCT_SENT_DATE and SDE_PCT_SENT_DATE1.
                case "ps_InGroup": colname = LangObject.getString(LangID, "SDE_METERING_GROUP_MEMBER"); break;
                case "ps_RegistrationStatus": colname = LangObject.getString(LangID, "SDE_METERING_REGISTRATION_STATUS"); break;
                case "ps_AMRTotalMeterSentDate": colname = LangObject.getString(LangID, "SDE_METER_SENT_DATE"); break;
                case "ps_ASRLastPublishDate": colname = LangObject.getString(LangID, "SDE_PCT_SENT_DATE"); break;
                case "ps_RMRDLastPublishDate": colname = LangObject.getString(LangID, "SDE_PCT_SENT_DATE1"); break;

                // atl_severity is headed SDE_TYPE, the same text as r_type, MessageBehavior and
                // dt_systemType.
                case "atl_severity": colname = LangObject.getString(LangID, "SDE_TYPE"); break;
                case "atl_date": colname = LangObject.getString(LangID, "SDE_DATE"); break;
                case "atl_category": colname = LangObject.getString(LangID, "SDE_CATEGORY"); break;
                // atl_description, cst_description, Description, bu_Description and the puf_ and
                // auf_ descriptions all use SDE_DESCRIPTION.
                case "atl_description": colname = LangObject.getString(LangID, "SDE_DESCRIPTION"); break;

                // The discovery tasks grid (n_disctasks) describes its last run, so several shared
                // keys below get "last" or type wording there. Every other grid gets the plain
                // operation, status, date and duration headings.
                case "MethodTypeStringID": colname = mode == GridModes.n_disctasks ? LangObject.getString(LangID, "SDE_TYPE") : LangObject.getString(LangID, "SDE_OPERATION"); break;
                // MethodName, Comment and Period have no mode check, unlike MethodTypeStringID and
                // StatusCodeStringID beside them.
                case "MethodName": colname = LangObject.getString(LangID, "SDE_NAME"); break;
                case "Comment": colname = LangObject.getString(LangID, "SDE_COMMENT"); break;
                case "Period": colname = LangObject.getString(LangID, "SDE_PERIOD"); break;
                // The discovery tasks grid shows this status as the last status. Other grids show
                // the current status.
                case "StatusCodeStringID": colname = mode == GridModes.n_disctasks ? LangObject.getString(LangID, "SDE_LAST_STATUS") : LangObject.getString(LangID, "SDE_STATUS"); break;
                // e_nextScheduledTime has a fixed heading even in n_disctasks mode.
                case "e_nextScheduledTime": colname = LangObject.getString(LangID, "SDE_NEXT_SCHEDULED"); break;
                case "StartDate":
                case "es_startDate":
                    // StartDate and es_startDate run the same mode check. For example,
                    // es_startDate in n_disctasks gives SDE_LAST_START_DATE, and in any other mode
                    // it gives SDE_START_DATE.
                    colname = mode == GridModes.n_disctasks ? LangObject.getString(LangID, "SDE_LAST_START_DATE") : LangObject.getString(LangID, "SDE_START_DATE");
                    break;
                case "EndDate":
                case "es_endDate":
                    // For example, EndDate with mode n_disctasks gives SDE_LAST_END_DATE, and with
                    // dt_printers it gives SDE_END_DATE.
                    colname = mode == GridModes.n_disctasks ? LangObject.getString(LangID, "SDE_LAST_END_DATE") : LangObject.getString(LangID, "SDE_END_DATE");
                    break;
                case "Duration":
                    // Duration has no es_ partner, so only this one key switches to the last
                    // duration heading.
                    colname = mode == GridModes.n_disctasks ? LangObject.getString(LangID, "SDE_LAST_DURATION") : LangObject.getString(LangID, "SDE_DURATION");
                    break;
                // cntAttempted and es_attempted share one branch, so both take the mode check
                // below.
                case "cntAttempted":
                case "es_attempted":
                    // In the discovery tasks grid this count is labelled as addresses scanned.
                    // Elsewhere it is labelled as devices attempted.
                    colname = mode == GridModes.n_disctasks ? LangObject.getString(LangID, "SDE_ADDRESSES_SCANNED") : LangObject.getString(LangID, "SDE_DEVICES_ATTEMPTED");
                    break;
                // cntDevicesFound and es_answered share SDE_DEVICES_ANSWERED with no mode check,
                // unlike the attempted count just above.
                case "cntDevicesFound":
                case "es_answered": colname = LangObject.getString(LangID, "SDE_DEVICES_ANSWERED"); break;

                // The new and found counts each have separate printer and computer resources.
                case "cntNewPrinters": colname = LangObject.getString(LangID, "SDE_NEW_PRINTERS"); break;
                case "cntNewComputers": colname = LangObject.getString(LangID, "SDE_NEW_COMPUTERS"); break;

                case "cntPrintersFound": colname = LangObject.getString(LangID, "SDE_PRINTERS_FOUND"); break;
                case "cntComputersFound": colname = LangObject.getString(LangID, "SDE_COMPUTERS_FOUND"); break;

                // The basic and detailed fetch counts map one to one.
                case "cntBasicComputerFetches": colname = LangObject.getString(LangID, "SDE_BASIC_FETCHES"); break;
                case "cntDetailedComputerFetches": colname = LangObject.getString(LangID, "SDE_DETAILED_FETCHES"); break;

                // These Current keys have fixed headings in every mode, unlike StartDate and
                // StatusCodeStringID above.
                case "PercentComplete": colname = LangObject.getString(LangID, "SDE_CURRENT_PCTCOMPLETE"); break;
                case "CurrentStartDate": colname = LangObject.getString(LangID, "SDE_CURRENT_START_DATE"); break;
                case "CurrentStatusCodeStringID": colname = LangObject.getString(LangID, "SDE_CURRENT_STATUS"); break;

                // puf_model, puf_exact and puf_nicModel have no auf_ partner, so they map alone.
                case "puf_model": colname = LangObject.getString(LangID, "SDE_MODEL"); break;
                case "puf_exact": colname = LangObject.getString(LangID, "SDE_EXACT_MODEL"); break;
                case "puf_nicModel": colname = LangObject.getString(LangID, "SDE_NETWORK_INTERFACE_CARD"); break;
                // From here each puf_ key shares a branch with the auf_ key of the same suffix, so
                // both upgrade file grids get identical headings. A new column added to one grid
                // also needs a label for the other.
                case "puf_filename":
                case "auf_filename": colname = LangObject.getString(LangID, "SDE_UPGRADE_FILE"); break;
                case "puf_dateUploaded":
                case "auf_dateUploaded": colname = LangObject.getString(LangID, "SDE_DATE_UPLOADED"); break;
                case "puf_attachedFileName":
                case "auf_attachedFileName": colname = LangObject.getString(LangID, "SDE_ATTACHMENT"); break;
                case "puf_filesize":
                case "auf_filesize": colname = LangObject.getString(LangID, "SDE_FILE_SIZE_KB"); break;
                case "puf_description":
                case "auf_description": colname = LangObject.getString(LangID, "SDE_DESCRIPTION"); break;
                case "puf_upgradeType":
                case "auf_upgradeType": colname = LangObject.getString(LangID, "SDE_UPGRADE_TYPE"); break;

                // pt_name and SAUT_name share SDE_NAME, and pt_status and SAUT_upgradeStatus share
                // SDE_STATUS. The start times differ: pt_originalStartDate, pt_startTime and
                // SAUT_upgradeStartTime each use their own resource.
                case "pt_name":
                case "SAUT_name": colname = LangObject.getString(LangID, "SDE_NAME"); break;
                case "pt_status":
                case "SAUT_upgradeStatus": colname = LangObject.getString(LangID, "SDE_STATUS"); break;
                case "pt_originalStartDate": colname = LangObject.getString(LangID, "SDE_TASK_START_DATE"); break;
                case "pt_startTime": colname = LangObject.getString(LangID, "SDE_LAST_RUN_DATE1"); break;
                case "SAUT_upgradeStartTime": colname = LangObject.getString(LangID, "SDE_START_DATE"); break;
                // SAUT_scheduledTime has no pt_ partner.
                case "SAUT_scheduledTime": colname = LangObject.getString(LangID, "SDE_SCHEDULED_DATE"); break;
                case "pt_endTime":
                // pt_endTime and SAUT_upgradeEndTime share SDE_END_DATE, even though their start
                // times do not share a heading.
                case "SAUT_upgradeEndTime": colname = LangObject.getString(LangID, "SDE_END_DATE"); break;
                // The passed, failed and warning counts map one to one.
                case "pt_numPassed": colname = LangObject.getString(LangID, "SDE_PASSED"); break;
                case "pt_numFailed": colname = LangObject.getString(LangID, "SDE_FAILED"); break;
                case "pt_numWarnings": colname = LangObject.getString(LangID, "SDE_WARNINGS"); break;
                #region Scheduled Folder Task Columns
                case "UserID": colname = LangObject.getString(LangID, "SDE_USER_ID"); break;
                // IsEnabled, AccountEnabled, Enabled and cst_enabled all use SDE_ENABLED.
                case "IsEnabled":
                case "AccountEnabled": colname = LangObject.getString(LangID, "SDE_ENABLED"); break;
                case "AccountingUserName": colname = LangObject.getString(LangID, "SDE_ACCOUNTING_USER_NAME"); break;
                case "FirstName": colname = LangObject.getString(LangID, "SDE_FIRST_NAME"); break;
                case "Language": colname = LangObject.getString(LangID, "SDE_LANGUAGE"); break;
                // DomainName uses SDE_DOMAIN_NAME, a different resource from do_WindowsName.
                case "DomainName": colname = LangObject.getString(LangID, "SDE_DOMAIN_NAME"); break;
                // GroupName, GroupNameUser and Name in dt_Group mode all show SDE_GROUP_NAME.
                case "GroupName": colname = LangObject.getString(LangID, "SDE_GROUP_NAME"); break;
                // In these grids the "Location" key holds a path, so it takes the SDE_PATH heading
                // rather than a location heading.
                case "Location": colname = LangObject.getString(LangID, "SDE_PATH"); break;
                case "LastName": colname = LangObject.getString(LangID, "SDE_LAST_NAME"); break;
                case "NetworkUserName": colname = LangObject.getString(LangID, "SDE_NETWORK_USER_NAME"); break;
                case "Email": colname = LangObject.getString(LangID, "SDE_EMAIL"); break;
                // ChargebackPINs and ChargebackPIN differ only by the trailing s and get two
                // different resources.
                case "ChargebackPINs": colname = LangObject.getString(LangID, "SDE_CHARGEBACK_PINS"); break;
                case "FileStore": colname = LangObject.getString(LangID, "SDE_FILE_STORE"); break;
                // The restricted-user flag is headed as a usage mode. The heading comes only from
                // this mapping.
                case "IsChargebackEntryRestrictedUser": colname = LangObject.getString(LangID, "SDE_CHARGEBACK_USAGE_MODE"); break;
                case "DirectPrintingJobHoldStatus": colname = LangObject.getString(LangID, "SDE_HOLD_RELEASE_WORKFLOW"); break;
                case "GroupNameUser": colname = LangObject.getString(LangID, "SDE_GROUP_NAME"); break;
                // Each limit, used and remaining group uses one base resource with a different
                // ending. The total impressions keys end in 1, 2 and 3, and the color impressions
                // keys end in nothing, 1 and 2.
                case "CurrentTotalImpressionsLimit": colname = LangObject.getString(LangID, "SDE_CURRENT_TOTAL_IMPRESSIONS1"); break;
                case "CurrentTotalImpressionsUsed": colname = LangObject.getString(LangID, "SDE_CURRENT_TOTAL_IMPRESSIONS2"); break;
                case "CurrentTotalImpressionsRemaining": colname = LangObject.getString(LangID, "SDE_CURRENT_TOTAL_IMPRESSIONS3"); break;
                case "CurrentColorImpressionsLimit": colname = LangObject.getString(LangID, "SDE_CURRENT_COLOR_IMPRESSIONS"); break;
                case "CurrentColorImpressionsUsed": colname = LangObject.getString(LangID, "SDE_CURRENT_COLOR_IMPRESSIONS1"); break;
                case "CurrentColorImpressionsRemaining": colname = LangObject.getString(LangID, "SDE_CURRENT_COLOR_IMPRESSIONS2"); break;
                // The price limit, used and remaining columns use three separately named
                // resources.
                case "CurrentPriceLimitUser": colname = LangObject.getString(LangID, "SDE_CURRENT_PRICE_LIMIT"); break;
                case "CurrentPriceUsedUser": colname = LangObject.getString(LangID, "SDE_CURRENT_PRICE_USED"); break;
                case "CurrentPriceRemainingUser": colname = LangObject.getString(LangID, "SDE_CURRENT_PRICE_REMAINING"); break;
                case "ChargebackPIN": colname = LangObject.getString(LangID, "SDE_CHARGEBACK_PIN"); break;
                // Description and bu_Description share one branch.
                case "Description": 
                case "bu_Description": colname = LangObject.getString(LangID, "SDE_DESCRIPTION"); break;
                case "ChargebackCodes": colname = LangObject.getString(LangID, "SDE_CHARGEBACK"); break;
                case "Name":
                    // The same key "Name" belongs to several grids. These checks run in order and
                    // the first matching mode wins. Any mode not listed falls back to the generic
                    // SDE_NAME heading.
                    if (mode == GridModes.er_AccountPricingPlans)
                    {
                        // For example, Name in er_AccountPricingPlans gives SDE_PLAN_NAME1.
                        // dt_AccountPricingPlans is a different mode, is not checked here, and so
                        // gets SDE_NAME.
                        colname = LangObject.getString(LangID, "SDE_PLAN_NAME1");
                    }
                    else if (mode == GridModes.dt_Group)
                    {
                        // dt_Group uses the group name resource that GroupName also uses.
                        colname = LangObject.getString(LangID, "SDE_GROUP_NAME");
                    }
                    else if ((mode == GridModes.dt_ChargebackCodes) || (mode == GridModes.dt_ChargebackCodesGroups) || (mode == GridModes.ec_ChargebackCodesGroups))
                    {
                        // Any of the three chargeback code modes gives SDE_CHARGEBACK_NAME. Each
                        // branch tests different modes, so order would only matter if one mode
                        // were added to two branches.
                        colname = LangObject.getString(LangID, "SDE_CHARGEBACK_NAME");
                    }
                    else colname = LangObject.getString(LangID, "SDE_NAME");

                    // This break ends the Name case after whichever branch was taken.
                    break;
                // PrintControlRule is headed as a rule name. PrintControlRules, which differs only
                // by the trailing s, gets SDE_PRINT_POLICY_RULE further down.
                case "PrintControlRule": colname = LangObject.getString(LangID, "SDE_RULE_NAME"); break;
                case "Enabled": colname = LangObject.getString(LangID, "SDE_ENABLED"); break;
                // Impressions and ColorImpressions reuse the counter resources
                // SDE_TOTAL_IMPRESSIONS and SDE_COLOR_IMPRESSIONS.
                case "Impressions": colname = LangObject.getString(LangID, "SDE_TOTAL_IMPRESSIONS"); break;
                case "ColorImpressions": colname = LangObject.getString(LangID, "SDE_COLOR_IMPRESSIONS"); break;
                case "ChargebackPrice":
                    // Only these two grids get a heading for this key. In every other mode colname
                    // keeps its initial "" and the column has an empty heading.
                    if (mode == GridModes.dt_AccountPriceRules)
                    {
                        // For example, ChargebackPrice in dt_AccountPriceRules gives
                        // SDE_CHARGEBACK_PRICE and in dt_AccountPricingPlans gives
                        // SDE_PRICE_TOTAL1. In er_AccountPricingPlans it leaves the empty heading.
                        colname = LangObject.getString(LangID, "SDE_CHARGEBACK_PRICE");
                    }
                    else if (mode == GridModes.dt_AccountPricingPlans)
                    {
                        colname = LangObject.getString(LangID, "SDE_PRICE_TOTAL1");
                    }
                    // If neither mode matched, this break leaves colname at "", and that empty
                    // string is returned.
                    break;
                // The black and color price keys have no mode check, unlike ChargebackPrice above.
                case "ChargebackPriceBlack": colname = LangObject.getString(LangID, "SDE_PRICE_BLACK_IMPRESSIONS"); break;
                case "ChargebackPriceColor": colname = LangObject.getString(LangID, "SDE_PRICE_COLOR_IMPRESSIONS"); break;
                // OneSided and OneSidedSelected share SDE_SIDES.
                case "OneSided":
                case "OneSidedSelected": colname = LangObject.getString(LangID, "SDE_SIDES"); break;
                case "ColorMode": colname = LangObject.getString(LangID, "SDE_COLOR"); break;
                case "ChargebackPriceSavings": colname = LangObject.getString(LangID, "SDE_CHARGEBACK_PRICE_SAVINGS"); break;
                case "DateLastEdited": colname = LangObject.getString(LangID, "SDE_DATE_LAST_EDITED"); break;
                // ResponseTime is headed as a plain date, the same SDE_DATE text as atl_date.
                case "ResponseTime": colname = LangObject.getString(LangID, "SDE_DATE"); break;
                case "DocumentName": colname = LangObject.getString(LangID, "SDE_DOCUMENT"); break;
                case "UserName": colname = LangObject.getString(LangID, "SDE_USER_NAME"); break;
                case "PrinterName": colname = LangObject.getString(LangID, "SDE_PRINTER"); break;
                // ServerName always gives SDE_PRINT_SERVER, the heading c_Name gets outside its
                // five listed modes.
                case "ServerName": colname = LangObject.getString(LangID, "SDE_PRINT_SERVER"); break;
                case "ClientMachine": colname = LangObject.getString(LangID, "SDE_CLIENT_MACHINE"); break;
                // MessageBehavior is headed SDE_TYPE, while BehaviorType a few lines down gets
                // SDE_BEHAVIOR.
                case "MessageBehavior": colname = LangObject.getString(LangID, "SDE_TYPE"); break;
                case "ActionNew": colname = LangObject.getString(LangID, "SDE_ACTION_IMPEXP"); break;
                case "ClientNotification": colname = LangObject.getString(LangID, "SDE_CUSTOMER_NOTIFIED"); break;
                case "Message": colname = LangObject.getString(LangID, "SDE_MESSAGE"); break;
                // PrintPolicyPlan matches PrintPolicyPlanName's heading, as noted at that key.
                case "PrintPolicyPlan": colname = LangObject.getString(LangID, "SDE_PRINT_POLICY_PLAN1"); break;
                case "PrintControlRules": colname = LangObject.getString(LangID, "SDE_PRINT_POLICY_RULE"); break;
                case "LastEditedBy": colname = LangObject.getString(LangID, "SDE_LAST_EDITED_BY"); break;
                case "BehaviorType": colname = LangObject.getString(LangID, "SDE_BEHAVIOR"); break;
                case "AllowSpecifiedSubmissionTimes": colname = LangObject.getString(LangID, "SDE_SUBMISSION_TIME"); break;
                case "AllowSpecifiedDocumentTypes": colname = LangObject.getString(LangID, "SDE_DOCUMENT_TYPES"); break;
                case "AllowSpecifiedCustomerGroups": colname = LangObject.getString(LangID, "SDE_CUSTOMER_GROUPS"); break;
                #endregion
                // dt_Name and dt_systemType reuse the generic name and type resources.
                case "dt_Name": colname = LangObject.getString(LangID, "SDE_NAME"); break;
                case "dt_systemType": colname = LangObject.getString(LangID, "SDE_TYPE"); break;

                // The pct_ columns map one to one. pct_createdByUserName and pcf_user share
                // SDE_USER.
                case "pct_name": colname = LangObject.getString(LangID, "SDE_NAME"); break;
                case "pct_status": colname = LangObject.getString(LangID, "SDE_STATUS"); break;
                case "pct_createdDate": colname = LangObject.getString(LangID, "SDE_DATE_CREATED"); break;
                case "pct_lastRunDate": colname = LangObject.getString(LangID, "SDE_LAST_DATE_RUN"); break;
                case "pct_createdByUserName": colname = LangObject.getString(LangID, "SDE_USER"); break;
                case "pct_deleted": colname = LangObject.getString(LangID, "SDE_DELETED"); break;
                // pcf_filename gets SDE_UPLOADED_FILE, a different heading from the
                // SDE_UPGRADE_FILE of puf_filename.
                case "pcf_filename": colname = LangObject.getString(LangID, "SDE_UPLOADED_FILE"); break;
                case "pcf_model": colname = LangObject.getString(LangID, "SDE_MODEL"); break;
                case "pcf_dateUploaded": colname = LangObject.getString(LangID, "SDE_DATE_UPLOADED"); break;
                case "pcf_user": colname = LangObject.getString(LangID, "SDE_USER"); break;
                case "pcf_deleted": colname = LangObject.getString(LangID, "SDE_DELETED"); break;
                // pcf_attachedFileName uses its own resource rather than the SDE_ATTACHMENT of the
                // puf_ and auf_ keys.
                case "pcf_attachedFileName": colname = LangObject.getString(LangID, "SDE_UPLOADED_ATTACHMENT"); break;

                #region FU
                // The firmware policy columns map one to one with no mode check.
                case "pufp_policyName": colname = LangObject.getString(LangID, "SDE_POLICY_NAME"); break;
                case "puac_inCompliance": colname = LangObject.getString(LangID, "SDE_FIRMWARE_COMPLIANT"); break;
                case "pufp_matchType": colname = LangObject.getString(LangID, "SDE_MATCH_TYPE"); break;
                // pufp_complianceVersion is headed as the target firmware version.
                case "pufp_complianceVersion": colname = LangObject.getString(LangID, "SDE_TARGET_FIRMWARE_VERSION"); break;
                case "pufp_firmwarePatchVersion": colname = LangObject.getString(LangID, "SDE_TARGET_PATCH_VERSION"); break;

                    #endregion

                // Any key not listed comes back wrapped as "[#key#]", so "foo" shows as the
                // heading "[#foo#]". An unmapped column stays visible in the grid and is easy to
                // spot, rather than getting a blank or misleading heading.
                default: colname = "[#" + col_str + "#]"; break;
            }

            // Every path reaches this single return with colname set by at most one branch. The
            // method does no trimming or escaping, so the text is returned exactly as built.
            return colname;
        }

        /// <summary>
        /// Returns the tooltip for the select-all checkbox. One text is used when selection covers
        /// all pages, and another when it covers the current page only.
        /// </summary>
        public static String translateSelectAllToolTip(LanguageDictionary LangObject, string LangID, bool IsSelectAllOnAllPage)
        {
            // Both branches below overwrite title, so this initial "" is never returned.
            String title = ""; // default    
            // True selects the all-pages text and false the current-page text. There is no other
            // case.
            if (IsSelectAllOnAllPage)
            {
                // The all-pages text uses the separate numbered resource SDE_SELECT_ALL_ALL1.
                title = LangObject.getString(LangID, "SDE_SELECT_ALL_ALL1");
            }
            else
            {
                // SDE_SELECT_ALL is the tooltip used when selection covers the current page only.
                title = LangObject.getString(LangID, "SDE_SELECT_ALL");
            }

            // The tooltip is returned as getString produced it, with no further processing.
            return title;
        }
    }
}
