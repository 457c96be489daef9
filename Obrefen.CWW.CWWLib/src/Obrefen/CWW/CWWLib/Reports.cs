/*
 * Builds, writes, mails and exports reports over printer, queue, computer, job and audit data. For
 * each report type a builder produces a table from column key to localized caption.
 * Construct_AllItemsSortedList turns that table into the caption-ordered list users pick columns
 * from, and writeReports hands it to ReportWriter so the writer can label its headers.
 * writeReports is the core path: it switches language and thread culture to the report's culture,
 * resolves the date range, rewrites the column string, fetches rows through ReportDB per type,
 * reshapes some results, writes each requested format and restores the culture. sendReport and
 * exportReport check arguments, map each format to a file under the data path and run
 * writeReports, then mail the files or return their paths, while viewReport writes HTML alone to a
 * temporary file. The fields _LangID, _baseURL and fileName are instance state that these calls
 * overwrite, so calls made on one instance affect each other.
 */
using Microsoft.Practices.Unity;
using Unity;
using System;
using System.Linq;
using System.IO;
using System.Data;
using System.Text;
using System.ComponentModel;
using System.Collections;
using System.Globalization;
using System.Threading;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections.Specialized;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.EnterpriseServices;
using MimeZo.SecurityProvider;
using Obrefen.CWW.Discovery.ConfigSet;
using Obrefen.CWW.CWWLib.Entities;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Summary description for Report.
    /// </summary>
    [Transaction(TransactionOption.NotSupported, Isolation = TransactionIsolationLevel.ReadCommitted)]
    public class Reports : Base
    {
        #region Class Members

        #region Local Declarations
        /// <summary>
        /// Dictionary behind every caption lookup in this class. Both public constructors refuse
        /// null here, but the obsolete parameterless constructor leaves it unset. Every builder,
        /// title and mail method dereferences it without a check.
        /// </summary>
        private LanguageDictionary _LangObject;
        /// <summary>
        /// Language ID passed to every getString call. Only the three-argument constructor sets it.
        /// With the two-argument constructor it stays null until setReportLanguageCulture swaps in
        /// a report's language, and resetCurrentLanguageCulture later puts the earlier value back.
        /// </summary>
        private string _LangID;
        /// <summary>
        /// Copied from the site-name setting at the start of each send or export.
        /// </summary>
        private string _SiteName;
        /// <summary>
        /// Copied from the local server name setting at the start of each send or export. The mail
        /// bodies take the server name from Base.LocalServerDNSName instead.
        /// </summary>
        private string _ServerName;
        /// <summary>
        /// Prefix for the /data/ links written into mail bodies when the files cannot be attached.
        /// sendReportNow stores the given URL as is, and exportReportNow stores it cut back before
        /// its last slash. Both set it only when sendURLs is true, so otherwise it keeps whatever
        /// an earlier call on this instance left.
        /// </summary>
        private string _baseURL;
        /// <summary>
        /// Last file path chosen by exportReportNow, read back by exportReport to produce the
        /// returned name. sendReportNow declares a local of the same name and never touches this
        /// field.
        /// </summary>
        private string fileName = "";

        #region Constants
        // The built-in report types run 0 to CertificateManagementReport; the types added after
        // them (other report sets, names from the web pages) are not built-in reports.
        public static int ReportTypesCount = (int)ReportType.CertificateManagementReport + 1;

        //*************** REPORT FORMAT ***************
        private const int REPORT_FORMAT_ALL = 0;
        /// <summary>
        /// Format codes stored in report.iFormat and used as keys in the format-to-file map. 0 asks
        /// for every format the type supports. Any value outside 0..3 matches none of the format
        /// checks in writeReports, so nothing is written and OK is returned.
        /// </summary>
        private const int REPORT_FORMAT_HTML = 1;
        private const int REPORT_FORMAT_CSV = 2;
        private const int REPORT_FORMAT_XML = 3;
        #endregion

        #region Local Members
        /// <summary>
        /// Language ID saved before a report culture is applied. It also acts as the flag that a
        /// switch is active: non-null means setReportLanguageCulture ran and
        /// resetCurrentLanguageCulture has not yet restored it.
        /// </summary>
        private string _currentLangID;
        /// <summary>
        /// Thread culture name saved alongside _currentLangID. Both must be non-null before
        /// resetCurrentLanguageCulture restores anything.
        /// </summary>
        private string _currentCultureName;
        #endregion

        #endregion

        #endregion

        #region Class Constructors
       
        /// <summary>
        /// Leaves _LangObject and _LangID unset. Any caption builder, title or mail method called
        /// on an object built this way dereferences a null dictionary.
        /// </summary>
        [Obsolete("Don't use Reports(); use Reports( GlobalSettings GS ) instead")]
        public Reports()
            : base()
        {
        }

       
        /// <summary>
        /// _LangID stays null with this constructor. Captions built before a report culture is
        /// applied are therefore looked up with a null language ID, which is passed to getString
        /// unchanged.
        /// </summary>
        public Reports(IGlobalSettings GS, LanguageDictionary LangObject)
            : base(GS)
        {
            // The exception carries no parameter name, unlike the argument checks in the public
            // report methods further down.
            if (LangObject == null)
                throw new ArgumentNullException();

            // The dictionary is stored by reference and shared with every ReportWriter that
            // writeReports creates.
            _LangObject = LangObject;
        }

        
        /// <summary>
        /// Same as the two-argument constructor, but this one also fixes the language ID used for
        /// captions whenever no report culture switch is active.
        /// </summary>
        public Reports(IGlobalSettings GS, LanguageDictionary LangObject, string LangID)
            : base(GS)
        {
            if (LangObject == null)
                throw new ArgumentNullException();

            _LangObject = LangObject;
            // The language ID is not validated. A null or empty value is passed on to getString as
            // given.
            _LangID = LangID;
        }
        #endregion

        #region Local Methods
        /// <summary>
        /// This builds a table with one column per public property of T, using the underlying type
        /// for nullable properties. Null values are stored as DBNull, so for example an int?
        /// property gives an int column holding DBNull for null.
        /// </summary>
        public DataTable ConvertObjectToTable<T>(IList<T> data)
        {
            // The same descriptor collection drives the column definitions and the per-row values,
            // so column order matches the order in which TypeDescriptor reports the properties.
            PropertyDescriptorCollection properties =
            TypeDescriptor.GetProperties(typeof(T));
            // The table has no name and no primary key, so duplicate items in the list produce
            // duplicate rows.
            DataTable table = new DataTable();
            foreach (PropertyDescriptor prop in properties)
                table.Columns.Add(prop.Name, Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType);
            // An empty list gives a table with all the columns and no rows. A null list throws as
            // soon as the loop starts.
            foreach (T item in data)
            {
                DataRow row = table.NewRow();
                foreach (PropertyDescriptor prop in properties)
                    row[prop.Name] = prop.GetValue(item) ?? DBNull.Value;
                // Rows are added in list order, so the table keeps the caller's ordering.
                table.Rows.Add(row);
            }
            return table;
        }

        /// <summary>
        /// This returns column key to localized caption for a report type. Types not listed get an
        /// empty table, which leaves them with no selectable columns.
        /// </summary>
        public Hashtable Construct_AllItemsHashTable(ReportType reportType)
        {
            // Starting from an empty table means that every report type without a case below, for
            // example enterpriseSummary or xdmConfiguration, returns it unchanged.
            Hashtable allItems = new Hashtable();

            switch (reportType)
            {
                case ReportType.plugin:
                    {
                        allItems = Construct_PluginItemsHashTable();
                        break;
                    }
                case ReportType.jobAccounting:
                    {
                        allItems = Construct_AllJobItemsHashTable();
                        break;
                    }
                case ReportType.userSummary:
                    {
                        allItems = Construct_AllUserItemsHashTable();
                        break;
                    }
                case ReportType.volumeBreakdown:
                    {
                        allItems = Construct_VolumeBreakdownItemsHashTable();
                        break;
                    }
                case ReportType.computerAsset:
                    {
                        allItems = Construct_AllComputerItemsHashTable();
                        break;
                    }
                // Both queue report types share one builder. It adds the printer columns only for
                // networkPrinting, so directPrinting gets the queue and server columns alone.
                case ReportType.directPrinting:
                case ReportType.networkPrinting:
                    {
                        allItems = Construct_AllQueueItemsHashTable(reportType);
                        break;
                    }
                case ReportType.ADDeadEntries:
                    {
                        // Active-directory and firmware-upgrade columns come from a key to
                        // string-ID table supplied elsewhere. Each ID is localized here.
                        allItems = Construct_ADQueueItemsHashTable(MimeZo.SecurityProvider.SecurityCommonDb.AllItemsADDeadEntries());
                        break;
                    }
                // These six types share the printer builder. It adds a common block, then a block
                // chosen by reportType, and then the enabled custom columns.
                case ReportType.asset:
                case ReportType.status:
                case ReportType.pageCountHist:
                case ReportType.statusHist:
                case ReportType.alert:
                case ReportType.GalleryAppDistributionReport:
                    {
                        allItems = Construct_AllPrinterItemsHashTable(reportType);
                        break;
                    }
                case ReportType.changeHistory:
                    {
                        // Change history uses the identification columns plus six change-record
                        // columns. writeReports later reshapes its rows with
                        // DevicePropertyHistoryHelper before writing.
                        allItems = Construct_AllPrinterIdentificationHashTable();
                        break;
                    }
                case ReportType.securityAudit:
                    {
                        allItems = Construct_AllSecurityAuditItemsHashTable();
                        break;
                    }
                case ReportType.firmwareUpgrade:
                    {
                        // The firmware table is translated the same way as the Active Directory
                        // one, but it also receives the enabled custom columns at the end.
                        allItems = Construct_AllFirmwareUpgradeItemsHashTable(MimeZo.SecurityProvider.SecurityCommonDb.AllItemsFirwareUpgrade());
                        break;
                    }
                case ReportType.auditCheck:
                    {
                        allItems = Construct_AllAuditCheckItemsHashTable();
                        break;
                    }
                case ReportType.FleetSecurity:
                    {
                        allItems = Construct_FleetSecuritykItemsHashTable();
                        break;
                    }
                case ReportType.McAfeeEnhancedSecurity:
                    {
                        allItems = Construct_McafeeSecuritykItemsHashTable();
                        break;
                    }
                case ReportType.SupplyReport:
                    {
                        allItems = Construct_SupplyItemsHashTable();
                        break;
                    }
                case ReportType.PasswordReport:
                    {
                        allItems = Construct_PasswordAuditItemsHashTable();
                        break;
                    }
            }

            // Each call builds a new table. Callers may therefore add keys to the result, as
            // writeReports does with the non-selectable captions, without affecting later calls.
            return allItems;
        }
        /// <summary>
        /// Supply-report columns: printer identification, capability and status columns plus four
        /// s_ supply columns. writeReports adds the capacity, level and serial columns itself when
        /// they are missing, because it needs them to compute the display text.
        /// </summary>
        private Hashtable Construct_SupplyItemsHashTable()
        {
            Hashtable allItems = new Hashtable();
            // Each key is a column name as it appears in a saved column string. Each value is the
            // caption in the current _LangID, looked up once when the table is built.
            allItems.Add("p_printerName", _LangObject.getString(_LangID, "SDE_SYSTEM_NAME"));
            allItems.Add("p_customerAssetNumber", _LangObject.getString(_LangID, "SDE_CUSTOMER_ASSET_NUMBER"));
            allItems.Add("p_dnsName", _LangObject.getString(_LangID, "SDE_DNS_NAME"));
            allItems.Add("p_ipAddress", _LangObject.getString(_LangID, "SDE_IP_ADDRESS"));
            allItems.Add("p_lastIpAddress", _LangObject.getString(_LangID, "SDE_LAST_KNOWN_IP"));
            allItems.Add("p_prtLUIKeyboardLang", _LangObject.getString(_LangID, "SDE_LOCAL_UI_KEYBOARD"));
            allItems.Add("p_prtAllowFeatureInstallationFile", _LangObject.getString(_LangID, "SDE_ALLOW_PRINT_FILE"));
            // These columns are offered only with Pro licensing. Saved reports that use them on a
            // non-Pro system find no caption for them.
            if (CWWPro)
            {
                allItems.Add("p_ipAddressChanged", _LangObject.getString(_LangID, "SDE_IPIPV4_ADDRESS_CHANGED"));
                allItems.Add("p_obrefenAssetNumber", _LangObject.getString(_LangID, "SDE_OBREFEN_ASSET_NUMBER"));
            }
            allItems.Add("p_subnetAddress", _LangObject.getString(_LangID, "SDE_SUBNET_ADDRESS"));
            allItems.Add("p_macAddress", _LangObject.getString(_LangID, "SDE_MAC_ADDRESS"));
            allItems.Add("p_location", _LangObject.getString(_LangID, "SDE_PRINTER_LOCATION"));
            allItems.Add("p_model", _LangObject.getString(_LangID, "SDE_PRINTER_MODEL"));
            allItems.Add("p_colorCapable", _LangObject.getString(_LangID, "SDE_COLOR_CAPABLE"));
            allItems.Add("p_duplexCapable", _LangObject.getString(_LangID, "SDE_DUPLEX_CAPABLE"));
            allItems.Add("p_finishingCap", _LangObject.getString(_LangID, "SDE_FINISHING_OPTIONS"));
            allItems.Add("p_advertisedPPM", _LangObject.getString(_LangID, "SDE_BLACK_RATED_PPM"));
            allItems.Add("p_colorPPM", _LangObject.getString(_LangID, "SDE_COLOR_RATED_PPM"));
            allItems.Add("p_ipGateway", _LangObject.getString(_LangID, "SDE_DEFAULT_GATEWAY"));
            allItems.Add("p_subnetMask", _LangObject.getString(_LangID, "SDE_SUBNET_MASK"));
            allItems.Add("p_firmware", _LangObject.getString(_LangID, "SDE_FIRMWARE_LEVEL"));
            allItems.Add("p_serialNumber", _LangObject.getString(_LangID, "SDE_SERIAL_NUMBER"));
            allItems.Add("p_discoveryDate", _LangObject.getString(_LangID, "SDE_INITIAL_DISCOVERY_DATE"));
            allItems.Add("p_lastComm", _LangObject.getString(_LangID, "SDE_STATUS_DATE"));
            allItems.Add("p_lastCommAttempt", _LangObject.getString(_LangID, "SDE_LAST_STATUS_ATTEMPT"));
            allItems.Add("p_statusStringID", _LangObject.getString(_LangID, "SDE_PRINTER_STATUS1"));
            allItems.Add("p_ipxAddress", _LangObject.getString(_LangID, "SDE_IPX_ADDRESS"));
            allItems.Add("p_ipxNetwork", _LangObject.getString(_LangID, "SDE_IPX_NETWORK"));
            allItems.Add("p_ipxServerName", _LangObject.getString(_LangID, "SDE_IPX_PRINT_SERVER"));
            allItems.Add("p_prtMarkerMarkTech", _LangObject.getString(_LangID, "SDE_MARKING_TECHNOLOGY"));
            allItems.Add("p_hrMemorySize", _LangObject.getString(_LangID, "SDE_PHYSICAL_MEMORY_TOTAL"));
            allItems.Add("p_webEnabled", _LangObject.getString(_LangID, "SDE_PRINTER_WEB_SERVER"));
            allItems.Add("p_scanInstalled", _LangObject.getString(_LangID, "SDE_SCANNER_INSTALLED"));
            allItems.Add("p_faxInstalled", _LangObject.getString(_LangID, "SDE_ANALOG_FAX_MODEM"));
            allItems.Add("p_faxCapable", _LangObject.getString(_LangID, "SDE_ANALOG_FAX_CAPABLE"));
            allItems.Add("p_trapsInstalled", _LangObject.getString(_LangID, "SDE_TRAPS_ENABLED"));
            allItems.Add("p_trapsCapable", _LangObject.getString(_LangID, "SDE_TRAPS_SUPPORTED"));
            allItems.Add("p_sysContact", _LangObject.getString(_LangID, "SDE_SYSTEM_CONTACT"));
            allItems.Add("p_powerOnCount", _LangObject.getString(_LangID, "SDE_PAGE_COUNT_SINCE"));
            allItems.Add("p_sysUpTime", _LangObject.getString(_LangID, "SDE_MACHINE_UP_TIME"));
            allItems.Add("p_advFinisherInstalled", _LangObject.getString(_LangID, "SDE_ADVANCED_FINISHING_SUPPORTED"));
            allItems.Add("p_fixedDiskPresent", _LangObject.getString(_LangID, "SDE_HARD_DISK_PRESENT"));
            allItems.Add("p_fixedDiskSize", _LangObject.getString(_LangID, "SDE_HARD_DISK_SIZE"));
            allItems.Add("p_scanFileCapable", _LangObject.getString(_LangID, "SDE_SCAN_FILE_CAPABLE"));
            allItems.Add("p_scanEmailCapable", _LangObject.getString(_LangID, "SDE_SCAN_EMAIL_CAPABLE"));
            allItems.Add("p_scanLanFaxCapable", _LangObject.getString(_LangID, "SDE_SCAN_LAN_FAX"));
            allItems.Add("p_scanIFaxCapable", _LangObject.getString(_LangID, "SDE_SCAN_INTERNET_FAX2"));
            allItems.Add("p_type", _LangObject.getString(_LangID, "SDE_PRINTER_TYPE1"));
            allItems.Add("p_discoveryMethod", _LangObject.getString(_LangID, "SDE_LAST_DISCOVERY_METHOD"));
            allItems.Add("p_discoveryType", _LangObject.getString(_LangID, "SDE_LAST_DISCOVERY_TYPE"));
            allItems.Add("p_prtConsoleLang", _LangObject.getString(_LangID, "SDE_CONSOLE_LANGUAGE"));
            allItems.Add("p_prtMibLang", _LangObject.getString(_LangID, "SDE_PRINTER_MIB_LANGUAGE"));
            allItems.Add("p_faxPhoneNumber", _LangObject.getString(_LangID, "SDE_ANALOG_FAX_PHONE"));
            allItems.Add("p_faxDescr", _LangObject.getString(_LangID, "SDE_ANALOG_FAX_DESCRIPTION"));
            allItems.Add("p_faxStatusStringID", _LangObject.getString(_LangID, "SDE_ANALOG_FAX_STATUS"));
            allItems.Add("p_scannerDescr", _LangObject.getString(_LangID, "SDE_SCANNER_DESCRIPTION"));
            allItems.Add("p_scannerStatusStringID", _LangObject.getString(_LangID, "SDE_SCANNER_STATUS"));
            allItems.Add("p2_IPAddressSource", _LangObject.getString(_LangID, "SDE_IP_SOURCE"));
            allItems.Add("p2_discoveryProtocol", _LangObject.getString(_LangID, "SDE_PROTOCOL_VERSION"));
            // The s_ keys are the columns writeReports rewrites per row. Capacity becomes text
            // with a unit, level becomes a percentage or a status text, and an empty serial number
            // becomes the N/A caption.
            allItems.Add("s_prtMarkersSuppliesDescription", _LangObject.getString(_LangID, "SDE_REPLACEABLE_UNIT"));
            allItems.Add("s_prtMarkersSuppliesMaxCapacity", _LangObject.getString(_LangID, "SDE_MAX_CAPACITY"));
            allItems.Add("s_prtMarkersSuppliesLevel", _LangObject.getString(_LangID, "SDE_PERCENT_REMAINING"));
            allItems.Add("s_TonerSerialNumber", _LangObject.getString(_LangID, "SDE_REPLACEABLE_UNIT_SERIAL"));
            return allItems;
        }
        /// <summary>
        /// Columns for the enhanced-security event report: eight printer identification columns and
        /// eight bni_ event columns. writeReports puts pss_printerID in front of the chosen columns
        /// for this type before querying.
        /// </summary>
        private Hashtable Construct_McafeeSecuritykItemsHashTable()
        {
            Hashtable allItems = new Hashtable();
            allItems.Add("p_ipAddress", _LangObject.getString(_LangID, "SDE_IP_ADDRESS"));
            allItems.Add("p_model", _LangObject.getString(_LangID, "SDE_PRINTER_MODEL"));
            allItems.Add("p_dnsName", _LangObject.getString(_LangID, "SDE_DNS_NAME"));
            allItems.Add("p_location", _LangObject.getString(_LangID, "SDE_PRINTER_LOCATION"));
            allItems.Add("p_serialNumber", _LangObject.getString(_LangID, "SDE_SERIAL_NUMBER"));
            allItems.Add("p_customerAssetNumber", _LangObject.getString(_LangID, "SDE_CUSTOMER_ASSET_NUMBER"));            
            allItems.Add("p_prtLUIKeyboardLang", _LangObject.getString(_LangID, "SDE_LOCAL_UI_KEYBOARD"));
            allItems.Add("p_prtAllowFeatureInstallationFile", _LangObject.getString(_LangID, "SDE_ALLOW_PRINT_FILE"));

            allItems.Add("bni_breachDateTime", _LangObject.getString(_LangID, "SDE_EVENT_DATE_TIME"));
            allItems.Add("bni_macAddress", _LangObject.getString(_LangID, "SDE_MAC_ADDRESS"));
            allItems.Add("bni_userName", _LangObject.getString(_LangID, "SDE_USER_NAME"));
            allItems.Add("bni_processName", _LangObject.getString(_LangID, "SDE_PROCESS_NAME"));
            allItems.Add("bni_objectTamperedWith", _LangObject.getString(_LangID, "SDE_OBJECT_TAMPERED_WITH"));
            allItems.Add("bni_tamperingType", _LangObject.getString(_LangID, "SDE_TAMPERING_TYPE"));
            allItems.Add("bni_dateInserted", _LangObject.getString(_LangID, "SDE_DATE_CREATED"));
            allItems.Add("bni_dateUpdated", _LangObject.getString(_LangID, "SDE_LAST_UPDATED"));                        
            return allItems;
        }
        /// <summary>
        /// Fleet-security columns: ten printer columns and sixteen pss_ security-setting columns.
        /// The MAC address column here uses the printer-MAC caption, the same one the
        /// identification builder uses.
        /// </summary>
        private Hashtable Construct_FleetSecuritykItemsHashTable()
        {
            Hashtable allItems = new Hashtable();            
            allItems.Add("p_ipAddress", _LangObject.getString(_LangID, "SDE_IP_ADDRESS"));
            allItems.Add("p_model", _LangObject.getString(_LangID, "SDE_PRINTER_MODEL"));
            allItems.Add("p_dnsName", _LangObject.getString(_LangID, "SDE_DNS_NAME"));
            allItems.Add("p_prtLUIKeyboardLang", _LangObject.getString(_LangID, "SDE_LOCAL_UI_KEYBOARD"));
            allItems.Add("p_prtAllowFeatureInstallationFile", _LangObject.getString(_LangID, "SDE_ALLOW_PRINT_FILE"));
            allItems.Add("p_location", _LangObject.getString(_LangID, "SDE_PRINTER_LOCATION"));
            allItems.Add("p_serialNumber", _LangObject.getString(_LangID, "SDE_SERIAL_NUMBER"));
            allItems.Add("p_macAddress", _LangObject.getString(_LangID, "SDE_PRINTER_MAC_ADDRESS"));
            allItems.Add("p_customerAssetNumber", _LangObject.getString(_LangID, "SDE_CUSTOMER_ASSET_NUMBER"));
            allItems.Add("p_firmware", _LangObject.getString(_LangID, "SDE_FIRMWARE_LEVEL"));
         
            // These pss_ keys carry the same captions as the security block of the asset builder,
            // except pss_lastSuccess, whose caption ID differs there.
            allItems.Add("pss_lastAttempt", _LangObject.getString(_LangID, "SDE_LAST_ATTEMPT"));
            allItems.Add("pss_lastSuccess", _LangObject.getString(_LangID, "SDE_LAST_SUCCESSFUL_COMMUNICATION"));
            allItems.Add("pss_httpPort", _LangObject.getString(_LangID, "SDE_HTTP_PORT"));
            allItems.Add("pss_httpStatus", _LangObject.getString(_LangID, "SDE_HTTP"));
            allItems.Add("pss_httpsPort", _LangObject.getString(_LangID, "SDE_HTTPS_PORT"));
            allItems.Add("pss_httpsStatus", _LangObject.getString(_LangID, "SDE_HTTPS"));
            allItems.Add("pss_pop3Enabled", _LangObject.getString(_LangID, "SDE_POP3_ENABLED"));
            allItems.Add("pss_pop3HostnameOrIpAddress", _LangObject.getString(_LangID, "SDE_POP3_SERVER"));
            allItems.Add("pss_imageOverwriteImmediate", _LangObject.getString(_LangID, "SDE_IMMEDIATE_IMAGE_OVERWRITE"));
            allItems.Add("pss_imageOverwriteStandard", _LangObject.getString(_LangID, "SDE_STANDARD_JOB_DATA"));
            allItems.Add("pss_imageOverwriteFull", _LangObject.getString(_LangID, "SDE_FULL_JOB_DATA"));
            allItems.Add("pss_imageOverwriteDayOfMonth", _LangObject.getString(_LangID, "SDE_JOB_DATA_REMOVAL"));
            allItems.Add("pss_imageOverwriteDayOfWeek", _LangObject.getString(_LangID, "SDE_JOB_DATA_REMOVAL1"));
            allItems.Add("pss_imageOverwriteTime", _LangObject.getString(_LangID, "SDE_JOB_DATA_REMOVAL2"));
            allItems.Add("pss_scheduledImageOverwriteFrequency", _LangObject.getString(_LangID, "SDE_JOB_DATA_REMOVAL3"));
            allItems.Add("pss_authentication", _LangObject.getString(_LangID, "SDE_AUTHENTICATION_MODE_2"));
            
            return allItems;
        }
        /// <summary>
        /// Audit-check columns: five printer columns. The first two captions are looked up under
        /// the IDs "IP ADDR" and "MODEL" rather than SDE_ IDs, and the password-audit builder uses
        /// the same two IDs.
        /// </summary>
        private Hashtable Construct_AllAuditCheckItemsHashTable()
        {
            Hashtable allItems = new Hashtable();
            allItems.Add("p_ipAddress", _LangObject.getString(_LangID, "IP ADDR"));
            allItems.Add("p_model", _LangObject.getString(_LangID, "MODEL"));
            allItems.Add("p_serialNumber", _LangObject.getString(_LangID, "SDE_SERIAL_NUMBER"));
            allItems.Add("p_prtLUIKeyboardLang", _LangObject.getString(_LangID, "SDE_LOCAL_UI_KEYBOARD"));
            allItems.Add("p_prtAllowFeatureInstallationFile", _LangObject.getString(_LangID, "SDE_ALLOW_PRINT_FILE"));
            return allItems;
        }

        /// <summary>
        /// The values of hashItems must be strings. They are treated as string IDs and localized.
        /// </summary>
        private Hashtable Construct_ADQueueItemsHashTable(Hashtable hashItems)
        {
            Hashtable allItems = new Hashtable();

            // Keys are copied unchanged, so this table has exactly the keys of hashItems. A value
            // that is not a string makes the cast throw InvalidCastException, and a null table
            // throws when the loop enumerates it.
            foreach (DictionaryEntry de in hashItems)
            {
                allItems.Add(de.Key, _LangObject.getString(_LangID, (string)de.Value));
            }

            return allItems;
        }
        /// <summary>
        /// Queue columns: fifteen q_ queue columns and two c_ print-server columns, shared by both
        /// queue report types.
        /// </summary>
        private Hashtable Construct_AllQueueItemsHashTable(ReportType reportType)
        {
            Hashtable allItems = new Hashtable();

            allItems.Add("q_queueName", _LangObject.getString(_LangID, "SDE_QUEUE_NAME"));
            allItems.Add("q_shareName", _LangObject.getString(_LangID, "SDE_SHARE_NAME"));
            allItems.Add("q_statusStringID", _LangObject.getString(_LangID, "SDE_QUEUE_STATUS"));
            allItems.Add("q_location", _LangObject.getString(_LangID, "SDE_QUEUE_LOCATION"));
            allItems.Add("q_shared", _LangObject.getString(_LangID, "SDE_QUEUE_SHARED"));
            allItems.Add("q_published", _LangObject.getString(_LangID, "SDE_QUEUE_PUBLISHED"));
            allItems.Add("q_lastComm", _LangObject.getString(_LangID, "SDE_QUEUE_STATUS_DATE"));
            allItems.Add("q_lastCommAttempt", _LangObject.getString(_LangID, "SDE_LAST_QUEUE_STATUS"));
            allItems.Add("q_driverName", _LangObject.getString(_LangID, "SDE_DRIVER_NAME"));
            allItems.Add("q_portName", _LangObject.getString(_LangID, "SDE_PORT_NAME"));
            allItems.Add("q_portType", _LangObject.getString(_LangID, "SDE_PORT_TYPE"));
            allItems.Add("q_networkAddress", _LangObject.getString(_LangID, "SDE_PORT_NETWORK_ADDRESS"));
            allItems.Add("q_ipAddress", _LangObject.getString(_LangID, "SDE_PORT_IP_ADDRESS"));
            allItems.Add("q_portMonitorName", _LangObject.getString(_LangID, "SDE_PORT_MONITOR"));
            allItems.Add("q_comment", _LangObject.getString(_LangID, "SDE_QUEUE_COMMENT"));
            allItems.Add("c_Name", _LangObject.getString(_LangID, "SDE_PRINT_SERVER"));
            allItems.Add("c_OSTypeEX", _LangObject.getString(_LangID, "SDE_OS_TYPE"));

            // Only the network-printing report joins printer data, so only it gets the p_, p2_ and
            // manufacturer columns. directPrinting keeps just the seventeen queue and server
            // columns.
            if (reportType == ReportType.networkPrinting)
            {
                allItems.Add("p_printerName", _LangObject.getString(_LangID, "SDE_SYSTEM_NAME"));
                allItems.Add("p_dnsName", _LangObject.getString(_LangID, "SDE_DNS_NAME"));
                allItems.Add("p_ipAddress", _LangObject.getString(_LangID, "SDE_IP_ADDRESS"));
                allItems.Add("p_lastIpAddress", _LangObject.getString(_LangID, "SDE_LAST_KNOWN_IP"));
                allItems.Add("p_ipAddressChanged", _LangObject.getString(_LangID, "SDE_IPIPV4_ADDRESS_CHANGED"));
                allItems.Add("p_subnetAddress", _LangObject.getString(_LangID, "SDE_SUBNET_ADDRESS"));
                allItems.Add("p_macAddress", _LangObject.getString(_LangID, "SDE_MAC_ADDRESS"));
                allItems.Add("p_location", _LangObject.getString(_LangID, "SDE_PRINTER_LOCATION"));
                allItems.Add("p_model", _LangObject.getString(_LangID, "SDE_PRINTER_MODEL"));
                allItems.Add("m_manufacturerName", _LangObject.getString(_LangID, "SDE_MANUFACTURER"));
                allItems.Add("p_colorCapable", _LangObject.getString(_LangID, "SDE_COLOR_CAPABLE"));
                allItems.Add("p_duplexCapable", _LangObject.getString(_LangID, "SDE_DUPLEX_CAPABLE"));
                allItems.Add("p_finishingCap", _LangObject.getString(_LangID, "SDE_FINISHING_OPTIONS"));
                allItems.Add("p_advertisedPPM", _LangObject.getString(_LangID, "SDE_BLACK_RATED_PPM"));
                allItems.Add("p_colorPPM", _LangObject.getString(_LangID, "SDE_COLOR_RATED_PPM"));
                allItems.Add("p_ipGateway", _LangObject.getString(_LangID, "SDE_DEFAULT_GATEWAY"));
                allItems.Add("p_subnetMask", _LangObject.getString(_LangID, "SDE_SUBNET_MASK"));
                allItems.Add("p_firmware", _LangObject.getString(_LangID, "SDE_FIRMWARE_LEVEL"));
                allItems.Add("p_serialNumber", _LangObject.getString(_LangID, "SDE_SERIAL_NUMBER"));
                allItems.Add("p_discoveryDate", _LangObject.getString(_LangID, "SDE_INITIAL_DISCOVERY_DATE"));
                allItems.Add("p_lastComm", _LangObject.getString(_LangID, "SDE_STATUS_DATE"));
                allItems.Add("p_lastCommAttempt", _LangObject.getString(_LangID, "SDE_LAST_STATUS_ATTEMPT"));
                allItems.Add("p_statusStringID", _LangObject.getString(_LangID, "SDE_PRINTER_STATUS1"));
                allItems.Add("p_discoveryType", _LangObject.getString(_LangID, "SDE_LAST_DISCOVERY_TYPE"));
                allItems.Add("p_discoveryMethod", _LangObject.getString(_LangID, "SDE_LAST_DISCOVERY_METHOD"));
                allItems.Add("p_prtLUIKeyboardLang", _LangObject.getString(_LangID, "SDE_LOCAL_UI_KEYBOARD"));
                allItems.Add("p_prtAllowFeatureInstallationFile", _LangObject.getString(_LangID, "SDE_ALLOW_PRINT_FILE"));
                allItems.Add("p_customerAssetNumber", _LangObject.getString(_LangID, "SDE_CUSTOMER_ASSET_NUMBER"));
                // The Pro-only asset-number column is offered here only when CWWPro is set, as in
                // the other printer builders.
                if (CWWPro)
                {
                    allItems.Add("p_obrefenAssetNumber", _LangObject.getString(_LangID, "SDE_OBREFEN_ASSET_NUMBER"));
                }

                allItems.Add("p2_IPAddressSource", _LangObject.getString(_LangID, "SDE_IP_SOURCE"));
                allItems.Add("p2_discoveryProtocol", _LangObject.getString(_LangID, "SDE_PROTOCOL_VERSION"));
                allItems.Add("p2_displayLowTonerWarningsMsg", _LangObject.getString(_LangID, "SDE_DISPLAY_LOW_SUPPLY1"));
            }

            return allItems;
        }
        /// <summary>
        /// Computer-asset columns: two do_ domain columns and c_ computer columns covering OS, CPU,
        /// device, memory, disk, discovery and status-date fields. The c_ prefix is shared with the
        /// print-server columns of other builders, but the captions here are computer-specific:
        /// c_Name reads as computer name, not print server.
        /// </summary>
        private Hashtable Construct_AllComputerItemsHashTable()
        {
            Hashtable allItems = new Hashtable();

            allItems.Add("do_WindowsName", _LangObject.getString(_LangID, "SDE_WINDOWS_DOMAIN_NAME"));
            allItems.Add("do_FQDN", _LangObject.getString(_LangID, "SDE_FULLY_QUALIFIED_DOMAIN"));

            allItems.Add("c_Name", _LangObject.getString(_LangID, "SDE_COMPUTER_NAME"));
            allItems.Add("c_DomainNamePrevious", _LangObject.getString(_LangID, "SDE_PREVIOUS_DOMAIN_NAME"));
            allItems.Add("c_ADName", _LangObject.getString(_LangID, "SDE_DIRECTORY_NAME1"));
            allItems.Add("c_DNSName", _LangObject.getString(_LangID, "SDE_DNS_NAME"));
            allItems.Add("c_IPAddress", _LangObject.getString(_LangID, "SDE_IP_ADDRESS"));
            allItems.Add("c_MACAddress", _LangObject.getString(_LangID, "SDE_MAC_ADDRESS"));
            allItems.Add("c_OSTypeEX", _LangObject.getString(_LangID, "SDE_OS_TYPE"));
            allItems.Add("c_OSVersion", _LangObject.getString(_LangID, "SDE_OS_VERSION"));
            allItems.Add("c_OSBuildNumber", _LangObject.getString(_LangID, "SDE_OS_BUILD_NUMBER"));
            allItems.Add("c_OSComment", _LangObject.getString(_LangID, "SDE_OS_COMMENT"));
            allItems.Add("c_OSManufacturer", _LangObject.getString(_LangID, "SDE_OS_MANUFACTURER"));
            allItems.Add("c_OSSerialNumber", _LangObject.getString(_LangID, "SDE_OS_SERIAL_NUMBER"));
            allItems.Add("c_OSServicePackLevel", _LangObject.getString(_LangID, "SDE_OS_SERVICE_PACK"));
            allItems.Add("c_OSOwnerName", _LangObject.getString(_LangID, "SDE_OS_OWNER_NAME"));
            allItems.Add("c_CPUProcessors", _LangObject.getString(_LangID, "SDE_CPU_PROCESSORS"));
            allItems.Add("c_CPUType", _LangObject.getString(_LangID, "SDE_CPU_TYPE"));
            allItems.Add("c_CPUSpeedMHz", _LangObject.getString(_LangID, "SDE_CPU_SPEED"));
            allItems.Add("c_CPULoadPercent", _LangObject.getString(_LangID, "SDE_CPU_LOAD"));
            allItems.Add("c_DevSerialNumber", _LangObject.getString(_LangID, "SDE_DEVICE_SERIAL_NUMBER"));
            allItems.Add("c_DevManufacturer", _LangObject.getString(_LangID, "SDE_DEVICE_MANUFACTURER"));
            allItems.Add("c_DevModel", _LangObject.getString(_LangID, "SDE_DEVICE_MODEL"));
            allItems.Add("c_DevChassisType", _LangObject.getString(_LangID, "SDE_DEVICE_CHASSIS_TYPE"));
            allItems.Add("c_DevBIOSVersion", _LangObject.getString(_LangID, "SDE_DEVICE_BIOS_VERSION"));
            allItems.Add("c_PhysMemTotalMB", _LangObject.getString(_LangID, "SDE_RAM_TOTAL"));
            allItems.Add("c_PhysMemFreeMB", _LangObject.getString(_LangID, "SDE_RAM_FREE"));
            allItems.Add("c_HDiskTotalMB", _LangObject.getString(_LangID, "SDE_HD_TOTAL"));
            allItems.Add("c_HDiskFreeMB", _LangObject.getString(_LangID, "SDE_HD_FREE"));
            allItems.Add("c_HDiskSpoolerFreeMB", _LangObject.getString(_LangID, "SDE_HD_SPOOLER_FREE"));

            allItems.Add("c_DiscoveryDate", _LangObject.getString(_LangID, "SDE_INITIAL_DISCOVERY_DATE"));

            allItems.Add("c_BasicFetchDate", _LangObject.getString(_LangID, "SDE_BASIC_STATUS_DATE"));
            allItems.Add("c_BasicAttemptDate", _LangObject.getString(_LangID, "SDE_BASIC_STATUS_ATTEMPT"));
            allItems.Add("c_DetailedFetchDate", _LangObject.getString(_LangID, "SDE_DETAILED_STATUS_DATE"));
            allItems.Add("c_DetailedAttemptDate", _LangObject.getString(_LangID, "SDE_DETAILED_STATUS_ATTEMPT"));
            allItems.Add("c_CombinedStatusCodeStringID", _LangObject.getString(_LangID, "SDE_COMPUTER_STATUS"));
            allItems.Add("c_HowFirstDiscovered", _LangObject.getString(_LangID, "SDE_LAST_DISCOVERY_TYPE"));

            return allItems;
        }
        /// <summary>
        /// Volume-breakdown columns. writeReports fetches no data for this type and passes the
        /// processed column string straight to WriteVolumeBreakdownHTML and
        /// WriteVolumeBreakDownCSV, so these keys are what those writers receive.
        /// </summary>
        private Hashtable Construct_VolumeBreakdownItemsHashTable()
        {
            Hashtable allItems = new Hashtable();
            allItems.Add("u_Name", _LangObject.getString(_LangID, "SDE_NETWORK_USER"));
            allItems.Add("u_totalPageCount", _LangObject.getString(_LangID, "SDE_TOTAL_PAGES_PRINTED"));
            allItems.Add("j_printServerName", _LangObject.getString(_LangID, "SDE_PRINT_SERVER_NAME"));
            allItems.Add("j_queueName", _LangObject.getString(_LangID, "SDE_QUEUE_NAME2"));
            allItems.Add("u_totaljobs", _LangObject.getString(_LangID, "SDE_TOTAL_JOBS"));

            return allItems;
        }
        /// <summary>
        /// The "columns" for the user report are the distinct non-empty printer locations that have
        /// jobs, keyed by the location itself. The text is not localized.
        /// </summary>
        private Hashtable Construct_AllUserItemsHashTable()
        {
            // The connection string comes from GS.Dsn. This is the only builder that reads the
            // database, so the user-report column list depends on the job data present at call
            // time.
            Hashtable allItems = new Hashtable();
            using (SqlConnection conn = new SqlConnection(GS.Dsn))
            {
                conn.Open();
                // The inner join keeps only printers whose IP address appears as some job's device
                // IP. The <> '' test drops empty locations, and because a NULL compared with <> is
                // never true in SQL, NULL locations are dropped as well.
                SqlCommand cmd = new SqlCommand("SELECT p_location from printer P inner join Job J on P.p_ipaddress = J.j_deviceip where p_location <> '' group by p_location", conn);      
                // CloseConnection makes disposing the reader close the connection. The outer using
                // disposes it again on exit, including when the query throws.
                using (IDataReader reader = cmd.ExecuteReader(CommandBehavior.CloseConnection))
                {
                    while (reader.Read())
                    {
                        // GROUP BY makes each location unique, so Add never sees a duplicate key
                        // here.
                        allItems.Add(Convert.ToString(reader["p_location"]), Convert.ToString(reader["p_location"]));
                    }
                }
            }
            // An empty result, such as no jobs or only empty locations, gives an empty table and
            // so no selectable columns.
            return allItems;
        }
        /// <summary>
        /// Nine identification columns shared by change history and security audit. Because both of
        /// those builders start from this table, any key they add afterwards must be absent here.
        /// </summary>
        private Hashtable Construct_AllPrinterIdentificationHashTableBasic()
        {
            Hashtable allItems = new Hashtable();
            allItems.Add("p_model", _LangObject.getString(_LangID, "SDE_PRINTER_MODEL"));
            allItems.Add("p_ipAddress", _LangObject.getString(_LangID, "SDE_IP_ADDRESS"));
            allItems.Add("p_dnsName", _LangObject.getString(_LangID, "SDE_DNS_NAME"));
            allItems.Add("p_macAddress", _LangObject.getString(_LangID, "SDE_PRINTER_MAC_ADDRESS"));
            allItems.Add("m_manufacturerName", _LangObject.getString(_LangID, "SDE_MANUFACTURER"));
            allItems.Add("p_location", _LangObject.getString(_LangID, "SDE_PRINTER_LOCATION"));
            allItems.Add("p_serialNumber", _LangObject.getString(_LangID, "SDE_SERIAL_NUMBER"));
            allItems.Add("p_prtLUIKeyboardLang", _LangObject.getString(_LangID, "SDE_LOCAL_UI_KEYBOARD"));
            allItems.Add("p_prtAllowFeatureInstallationFile", _LangObject.getString(_LangID, "SDE_ALLOW_PRINT_FILE"));
            return allItems;
        }
        /// <summary>
        /// Change-history columns: the identification set plus six unprefixed change-record keys
        /// (Date, ValueOld, ValueNew, Property, Source, User). No custom columns are added for this
        /// type.
        /// </summary>
        private Hashtable Construct_AllPrinterIdentificationHashTable()
        {
            // Change history and security audit start from the shared identification columns. Any
            // key added after that must not repeat one of them, or Hashtable.Add throws.
            Hashtable allItems = Construct_AllPrinterIdentificationHashTableBasic();
            allItems.Add("Date", _LangObject.getString(_LangID, "SDE_DATE"));
            allItems.Add("ValueOld", _LangObject.getString(_LangID, "SDE_OLD_VALUE"));
            allItems.Add("ValueNew", _LangObject.getString(_LangID, "SDE_NEW_VALUE"));
            allItems.Add("Property", _LangObject.getString(_LangID, "SDE_PROPERTY"));
            allItems.Add("Source", _LangObject.getString(_LangID, "SDE_SOURCE"));
            allItems.Add("User", _LangObject.getString(_LangID, "SDE_USER"));
            
            return allItems;
        }

        /// <summary>
        /// Job-accounting columns: j_ job fields, p_ fields of the printer that handled the job, c_
        /// fields of the print server and q_ fields of the queue. j_deviceIP carries the printer IP
        /// here, so p_ipAddress is not offered.
        /// </summary>
        private Hashtable Construct_AllJobItemsHashTable()
        {
            Hashtable allItems = new Hashtable();
            allItems.Add("j_clientMachineName", _LangObject.getString(_LangID, "SDE_CLIENT_MACHINE_NAME"));
            allItems.Add("j_colorPrint", _LangObject.getString(_LangID, "SDE_COLOR_PRINT"));
            allItems.Add("j_contentSize", _LangObject.getString(_LangID, "SDE_CONTENT_SIZE_BYTES"));
            allItems.Add("j_copiesPrinted", _LangObject.getString(_LangID, "SDE_COPIES_PRINTED"));
            allItems.Add("j_deviceIP", _LangObject.getString(_LangID, "SDE_PRINTER_IP_ADDRESS"));
            allItems.Add("p_macAddress", _LangObject.getString(_LangID, "SDE_PRINTER_MAC_ADDRESS"));
            allItems.Add("j_documentName", _LangObject.getString(_LangID, "SDE_DOCUMENT_NAME"));
            allItems.Add("j_duplexPrint", _LangObject.getString(_LangID, "SDE_DUPLEX_PRINT"));
            allItems.Add("j_jobCompletionTime", _LangObject.getString(_LangID, "SDE_JOB_COMPLETION_TIME"));
            allItems.Add("j_jobSubmissionTime", _LangObject.getString(_LangID, "SDE_JOB_SUBMISSION_TIME"));
            allItems.Add("j_mediaSize", _LangObject.getString(_LangID, "SDE_MEDIA_SIZE"));
            allItems.Add("j_ownerUser", _LangObject.getString(_LangID, "SDE_OWNER_USER"));
            allItems.Add("j_pageCount", _LangObject.getString(_LangID, "SDE_PAGE_COUNT1"));
            allItems.Add("j_nUp", _LangObject.getString(_LangID, "SDE_NUP"));
            allItems.Add("j_printServerName", _LangObject.getString(_LangID, "SDE_PRINT_SERVER_NAME"));
            allItems.Add("j_queueName", _LangObject.getString(_LangID, "SDE_QUEUE_NAME2"));
            allItems.Add("j_documentTypeID", _LangObject.getString(_LangID, "SDE_DOCUMENT_TYPE"));
            allItems.Add("j_overflowOccured", _LangObject.getString(_LangID, "SDE_OVERFLOW_OCCURED"));
            allItems.Add("j_bwpageCount", _LangObject.getString(_LangID, "SDE_BW_PAGES2"));
            allItems.Add("j_colorPageCount", _LangObject.getString(_LangID, "SDE_COLOR_PAGE_COUNT"));
            allItems.Add("j_jobType", _LangObject.getString(_LangID, "SDE_JOB_TYPE"));
            allItems.Add("j_jobAcctSource", _LangObject.getString(_LangID, "SDE_ACCOUNTING_SOURCE"));
            allItems.Add("j_userID", _LangObject.getString(_LangID, "SDE_USER_ID"));
            allItems.Add("j_userAccountID", _LangObject.getString(_LangID, "SDE_CHARGEBACK_CODE"));
            allItems.Add("j_devJobCompletionTime", _LangObject.getString(_LangID, "SDE_JOB_DEVICE_COMPLETION"));
            allItems.Add("j_chargebackPrice", _LangObject.getString(_LangID, "SDE_CHARGEBACK_PRICE_TOTAL1"));
            allItems.Add("j_chargebackPriceBlack", _LangObject.getString(_LangID, "SDE_CHARGEBACK_PRICE_BLACK"));
            allItems.Add("j_chargebackPriceColor", _LangObject.getString(_LangID, "SDE_CHARGEBACK_PRICE_COLOR"));
            allItems.Add("j_jobTypeSelection", _LangObject.getString(_LangID, "SDE_JOB_TYPES"));

            // The printer columns start here. p_ipAddressChanged and the asset-number column are
            // offered only with CWWPro, further down.
            allItems.Add("p_printerName", _LangObject.getString(_LangID, "SDE_SYSTEM_NAME"));
            allItems.Add("p_dnsName", _LangObject.getString(_LangID, "SDE_DNS_NAME"));
            allItems.Add("p_lastIpAddress", _LangObject.getString(_LangID, "SDE_LAST_KNOWN_IP"));
            allItems.Add("p_subnetAddress", _LangObject.getString(_LangID, "SDE_SUBNET_ADDRESS"));
            allItems.Add("p_location", _LangObject.getString(_LangID, "SDE_PRINTER_LOCATION"));
            allItems.Add("p_model", _LangObject.getString(_LangID, "SDE_PRINTER_MODEL"));
            allItems.Add("m_manufacturerName", _LangObject.getString(_LangID, "SDE_MANUFACTURER"));
            allItems.Add("p_colorCapable", _LangObject.getString(_LangID, "SDE_COLOR_CAPABLE"));
            allItems.Add("p_duplexCapable", _LangObject.getString(_LangID, "SDE_DUPLEX_CAPABLE"));
            allItems.Add("p_finishingCap", _LangObject.getString(_LangID, "SDE_FINISHING_OPTIONS"));
            allItems.Add("p_advertisedPPM", _LangObject.getString(_LangID, "SDE_BLACK_RATED_PPM"));
            allItems.Add("p_colorPPM", _LangObject.getString(_LangID, "SDE_COLOR_RATED_PPM"));
            allItems.Add("p_ipGateway", _LangObject.getString(_LangID, "SDE_DEFAULT_GATEWAY"));
            allItems.Add("p_subnetMask", _LangObject.getString(_LangID, "SDE_SUBNET_MASK"));
            allItems.Add("p_firmware", _LangObject.getString(_LangID, "SDE_FIRMWARE_LEVEL"));
            allItems.Add("p_serialNumber", _LangObject.getString(_LangID, "SDE_SERIAL_NUMBER"));
            allItems.Add("p_discoveryDate", _LangObject.getString(_LangID, "SDE_INITIAL_DISCOVERY_DATE"));
            allItems.Add("p_lastComm", _LangObject.getString(_LangID, "SDE_STATUS_DATE"));
            allItems.Add("p_lastCommAttempt", _LangObject.getString(_LangID, "SDE_LAST_STATUS_ATTEMPT"));
            allItems.Add("p_statusStringID", _LangObject.getString(_LangID, "SDE_PRINTER_STATUS1"));
            allItems.Add("p_discoveryType", _LangObject.getString(_LangID, "SDE_LAST_DISCOVERY_TYPE"));
            allItems.Add("p_discoveryMethod", _LangObject.getString(_LangID, "SDE_LAST_DISCOVERY_METHOD"));
            allItems.Add("p_customerAssetNumber", _LangObject.getString(_LangID, "SDE_CUSTOMER_ASSET_NUMBER"));
            allItems.Add("p_prtLUIKeyboardLang", _LangObject.getString(_LangID, "SDE_LOCAL_UI_KEYBOARD"));
            allItems.Add("p_prtAllowFeatureInstallationFile", _LangObject.getString(_LangID, "SDE_ALLOW_PRINT_FILE"));
            allItems.Add("p2_IPAddressSource", _LangObject.getString(_LangID, "SDE_IP_SOURCE"));
            allItems.Add("p2_discoveryProtocol", _LangObject.getString(_LangID, "SDE_PROTOCOL_VERSION"));
            if (CWWPro)
            {
                allItems.Add("p_obrefenAssetNumber", _LangObject.getString(_LangID, "SDE_OBREFEN_ASSET_NUMBER"));
                allItems.Add("p_ipAddressChanged", _LangObject.getString(_LangID, "SDE_IPIPV4_ADDRESS_CHANGED"));
            }
            
            // c_IPAddress is captioned as the server IP address in this report, so it is distinct
            // from the printer IP carried by j_deviceIP.
            allItems.Add("c_IPAddress", _LangObject.getString(_LangID, "SDE_SERVER_IP_ADDRESS"));
            allItems.Add("c_OSTypeEX", _LangObject.getString(_LangID, "SDE_OS_TYPE"));
            allItems.Add("c_OSVersion", _LangObject.getString(_LangID, "SDE_OS_VERSION"));
            allItems.Add("c_OSOwnerName", _LangObject.getString(_LangID, "SDE_OS_OWNER_NAME"));

            allItems.Add("q_driverName", _LangObject.getString(_LangID, "SDE_DRIVER_NAME"));
            allItems.Add("q_portName", _LangObject.getString(_LangID, "SDE_PORT_NAME"));
            allItems.Add("q_portType", _LangObject.getString(_LangID, "SDE_PORT_TYPE"));
            allItems.Add("q_portMonitorName", _LangObject.getString(_LangID, "SDE_PORT_MONITOR"));
            allItems.Add("q_comment", _LangObject.getString(_LangID, "SDE_QUEUE_COMMENT"));
            allItems.Add("q_location", _LangObject.getString(_LangID, "SDE_QUEUE_LOCATION"));
            return allItems;
        }
        /// <summary>
        /// Security-audit columns: the nine identification columns, then port, trap,
        /// community-string and router columns, then further printer, server and queue columns,
        /// then custom columns. No key added below may repeat one from the identification set.
        /// </summary>
        private Hashtable Construct_AllSecurityAuditItemsHashTable()
        {
            Hashtable allItems = Construct_AllPrinterIdentificationHashTableBasic();
            allItems.Add("OpenTcpPorts", _LangObject.getString(_LangID, "SDE_OPEN_TCP_PORTS"));
            allItems.Add("OpenUdpPorts", _LangObject.getString(_LangID, "SDE_OPEN_UDP_PORTS"));
            allItems.Add("TrapSubscribers", _LangObject.getString(_LangID, "SDE_TRAP_SUBSCRIBERS"));
            allItems.Add("p2_sslEnabled", _LangObject.getString(_LangID, "SDE_HTTPS_PORT"));
            allItems.Add("lastCommunication", _LangObject.getString(_LangID, "SDE_LAST_COMMUNICATION"));
            // Community-string columns are offered here without any condition. In the printer
            // builder they appear only for the asset and app-distribution types.
            allItems.Add("GetCommunityString", _LangObject.getString(_LangID, "SDE_GET_COMMUNITY_NAME1"));
            allItems.Add("SetCommunityString", _LangObject.getString(_LangID, "SDE_SET_COMMUNITY_NAME1"));
            allItems.Add("actingAsRouter", _LangObject.getString(_LangID, "SDE_ACTING_ROUTER"));
            allItems.Add("p_printerName", _LangObject.getString(_LangID, "SDE_SYSTEM_NAME"));
            allItems.Add("p_customerAssetNumber", _LangObject.getString(_LangID, "SDE_CUSTOMER_ASSET_NUMBER"));
            allItems.Add("p_lastIpAddress", _LangObject.getString(_LangID, "SDE_LAST_KNOWN_IP"));
            allItems.Add("p_subnetAddress", _LangObject.getString(_LangID, "SDE_SUBNET_ADDRESS"));
            allItems.Add("p_ipGateway", _LangObject.getString(_LangID, "SDE_DEFAULT_GATEWAY"));
            allItems.Add("p_subnetMask", _LangObject.getString(_LangID, "SDE_SUBNET_MASK"));
            allItems.Add("p_firmware", _LangObject.getString(_LangID, "SDE_FIRMWARE_LEVEL"));
            allItems.Add("p_discoveryDate", _LangObject.getString(_LangID, "SDE_INITIAL_DISCOVERY_DATE"));
            allItems.Add("p_lastComm", _LangObject.getString(_LangID, "SDE_STATUS_DATE"));
            allItems.Add("p_lastCommAttempt", _LangObject.getString(_LangID, "SDE_LAST_STATUS_ATTEMPT"));
            allItems.Add("p_statusStringID", _LangObject.getString(_LangID, "SDE_PRINTER_STATUS1"));
            allItems.Add("c_ADName", _LangObject.getString(_LangID, "SDE_DIRECTORY_NAME1"));
            allItems.Add("c_Name", _LangObject.getString(_LangID, "SDE_PRINT_SERVER"));
            allItems.Add("q_queueName", _LangObject.getString(_LangID, "SDE_QUEUE_NAME"));
            allItems.Add("q_shareName", _LangObject.getString(_LangID, "SDE_SHARE_NAME"));
            allItems.Add("p_ipxAddress", _LangObject.getString(_LangID, "SDE_IPX_ADDRESS"));
            allItems.Add("p_ipxNetwork", _LangObject.getString(_LangID, "SDE_IPX_NETWORK"));
            allItems.Add("p_ipxServerName", _LangObject.getString(_LangID, "SDE_IPX_PRINT_SERVER"));
            allItems.Add("p_sysContact", _LangObject.getString(_LangID, "SDE_SYSTEM_CONTACT"));
            allItems.Add("p_type", _LangObject.getString(_LangID, "SDE_PRINTER_TYPE1"));
            allItems.Add("p_discoveryMethod", _LangObject.getString(_LangID, "SDE_LAST_DISCOVERY_METHOD"));
            allItems.Add("p_discoveryType", _LangObject.getString(_LangID, "SDE_LAST_DISCOVERY_TYPE"));

            allItems.Add("p2_IPAddressSource", _LangObject.getString(_LangID, "SDE_IP_SOURCE"));
            allItems.Add("p2_discoveryProtocol", _LangObject.getString(_LangID, "SDE_PROTOCOL_VERSION"));
            allItems.Add("p2_displayLowTonerWarningsMsg", _LangObject.getString(_LangID, "SDE_DISPLAY_LOW_SUPPLY1"));
            // Enabled custom property columns are appended last. Their captions read
            // "<property>(<custom>)".
            AddCustomColumns(ref allItems);

            return allItems;
        }
        /// <summary>
        /// Firmware-upgrade columns come entirely from the supplied key-to-string-ID table,
        /// followed by the enabled custom columns. A supplied key named pcc_Cust1 to pcc_Cust5
        /// would make AddCustomColumns throw on the duplicate.
        /// </summary>
        private Hashtable Construct_AllFirmwareUpgradeItemsHashTable(Hashtable hashItems)
        {
            Hashtable allItems = new Hashtable();

            foreach (DictionaryEntry de in hashItems)
            {
                allItems.Add(de.Key, _LangObject.getString(_LangID, (string)de.Value));
            }

            AddCustomColumns(ref allItems);
            return allItems;
        }

        /// <summary>
        /// Printer columns for six report types, built in order: common identification and
        /// capability columns, Pro-only columns, metering columns when GS.ADR is set, more common
        /// columns, a block chosen by reportType, and custom columns last. Hashtable.Add throws on
        /// a repeated key, so a key may appear in at most one of the blocks that run for a given
        /// type.
        /// </summary>
        private Hashtable Construct_AllPrinterItemsHashTable(ReportType reportType)
        {
            Hashtable allItems = new Hashtable();

            // Core identity columns offered to every printer report type, whatever the licensing
            // or settings.
            allItems.Add("p_printerName", _LangObject.getString(_LangID, "SDE_SYSTEM_NAME"));
            allItems.Add("p_customerAssetNumber", _LangObject.getString(_LangID, "SDE_CUSTOMER_ASSET_NUMBER"));
            allItems.Add("p_dnsName", _LangObject.getString(_LangID, "SDE_DNS_NAME"));
            allItems.Add("p_ipAddress", _LangObject.getString(_LangID, "SDE_IP_ADDRESS"));
            allItems.Add("p_lastIpAddress", _LangObject.getString(_LangID, "SDE_LAST_KNOWN_IP"));
            allItems.Add("p_prtLUIKeyboardLang", _LangObject.getString(_LangID, "SDE_LOCAL_UI_KEYBOARD"));
            allItems.Add("p_prtAllowFeatureInstallationFile", _LangObject.getString(_LangID, "SDE_ALLOW_PRINT_FILE"));

            if (CWWPro)
            {
                allItems.Add("p_ipAddressChanged", _LangObject.getString(_LangID, "SDE_IPIPV4_ADDRESS_CHANGED"));
                allItems.Add("p_obrefenAssetNumber", _LangObject.getString(_LangID, "SDE_OBREFEN_ASSET_NUMBER"));
                allItems.Add("q_accounting", _LangObject.getString(_LangID, "SDE_JOB_ACCOUNTING_QUEUE1"));
            }

            // The da_ columns for device accounting state and validation server are offered to
            // every printer report type regardless of licensing.
            allItems.Add("da_state", _LangObject.getString(_LangID, "SDE_DEVICEACCOUNTINGSTATE"));
            allItems.Add("da_validationserver", _LangObject.getString(_LangID, "SDE_VALIDATIONSERVER"));
            allItems.Add("p_subnetAddress", _LangObject.getString(_LangID, "SDE_SUBNET_ADDRESS"));
            allItems.Add("p_macAddress", _LangObject.getString(_LangID, "SDE_MAC_ADDRESS"));
            allItems.Add("p_location", _LangObject.getString(_LangID, "SDE_PRINTER_LOCATION"));
            allItems.Add("p_model", _LangObject.getString(_LangID, "SDE_PRINTER_MODEL"));
            allItems.Add("m_manufacturerName", _LangObject.getString(_LangID, "SDE_MANUFACTURER"));
            allItems.Add("p_colorCapable", _LangObject.getString(_LangID, "SDE_COLOR_CAPABLE"));
            allItems.Add("p_duplexCapable", _LangObject.getString(_LangID, "SDE_DUPLEX_CAPABLE"));
            allItems.Add("p_finishingCap", _LangObject.getString(_LangID, "SDE_FINISHING_OPTIONS"));
            allItems.Add("p_advertisedPPM", _LangObject.getString(_LangID, "SDE_BLACK_RATED_PPM"));
            allItems.Add("p_colorPPM", _LangObject.getString(_LangID, "SDE_COLOR_RATED_PPM"));
            allItems.Add("p_ipGateway", _LangObject.getString(_LangID, "SDE_DEFAULT_GATEWAY"));
            allItems.Add("p_subnetMask", _LangObject.getString(_LangID, "SDE_SUBNET_MASK"));
            allItems.Add("p_firmware", _LangObject.getString(_LangID, "SDE_FIRMWARE_LEVEL"));
            allItems.Add("p_serialNumber", _LangObject.getString(_LangID, "SDE_SERIAL_NUMBER"));
            allItems.Add("p_discoveryDate", _LangObject.getString(_LangID, "SDE_INITIAL_DISCOVERY_DATE"));
            allItems.Add("p_lastComm", _LangObject.getString(_LangID, "SDE_STATUS_DATE"));
            allItems.Add("p_lastCommAttempt", _LangObject.getString(_LangID, "SDE_LAST_STATUS_ATTEMPT"));
            allItems.Add("p_statusStringID", _LangObject.getString(_LangID, "SDE_PRINTER_STATUS1"));
            // The c_ and q_ columns here describe the print server and queue linked to the
            // printer. Driver and port columns are added only by the asset, app-distribution and
            // status blocks below.
            allItems.Add("c_OSTypeEX", _LangObject.getString(_LangID, "SDE_OS_TYPE"));
            allItems.Add("c_ADName", _LangObject.getString(_LangID, "SDE_DIRECTORY_NAME1"));
            allItems.Add("c_Name", _LangObject.getString(_LangID, "SDE_PRINT_SERVER"));
            allItems.Add("q_queueName", _LangObject.getString(_LangID, "SDE_QUEUE_NAME"));
            allItems.Add("q_shareName", _LangObject.getString(_LangID, "SDE_SHARE_NAME"));
            allItems.Add("q_statusStringID", _LangObject.getString(_LangID, "SDE_QUEUE_STATUS"));
            allItems.Add("q_location", _LangObject.getString(_LangID, "SDE_QUEUE_LOCATION"));
            allItems.Add("q_shared", _LangObject.getString(_LangID, "SDE_QUEUE_SHARED"));
            allItems.Add("q_published", _LangObject.getString(_LangID, "SDE_QUEUE_PUBLISHED"));
            allItems.Add("q_lastComm", _LangObject.getString(_LangID, "SDE_QUEUE_STATUS_DATE"));
            allItems.Add("q_lastCommAttempt", _LangObject.getString(_LangID, "SDE_LAST_QUEUE_STATUS"));
            allItems.Add("p_ipxAddress", _LangObject.getString(_LangID, "SDE_IPX_ADDRESS"));
            allItems.Add("p_ipxNetwork", _LangObject.getString(_LangID, "SDE_IPX_NETWORK"));
            allItems.Add("p_ipxServerName", _LangObject.getString(_LangID, "SDE_IPX_PRINT_SERVER"));
            allItems.Add("p_prtMarkerMarkTech", _LangObject.getString(_LangID, "SDE_MARKING_TECHNOLOGY"));
            allItems.Add("p_hrMemorySize", _LangObject.getString(_LangID, "SDE_PHYSICAL_MEMORY_TOTAL"));
            allItems.Add("p_webEnabled", _LangObject.getString(_LangID, "SDE_PRINTER_WEB_SERVER"));
            allItems.Add("p_scanInstalled", _LangObject.getString(_LangID, "SDE_SCANNER_INSTALLED"));
            allItems.Add("p_faxInstalled", _LangObject.getString(_LangID, "SDE_ANALOG_FAX_MODEM"));
            allItems.Add("p_faxCapable", _LangObject.getString(_LangID, "SDE_ANALOG_FAX_CAPABLE"));
            allItems.Add("p_trapsInstalled", _LangObject.getString(_LangID, "SDE_TRAPS_ENABLED"));
            allItems.Add("p_trapsCapable", _LangObject.getString(_LangID, "SDE_TRAPS_SUPPORTED"));
            allItems.Add("p_sysContact", _LangObject.getString(_LangID, "SDE_SYSTEM_CONTACT"));
            allItems.Add("p_powerOnCount", _LangObject.getString(_LangID, "SDE_PAGE_COUNT_SINCE"));
            allItems.Add("p_sysUpTime", _LangObject.getString(_LangID, "SDE_MACHINE_UP_TIME"));
            allItems.Add("p_advFinisherInstalled", _LangObject.getString(_LangID, "SDE_ADVANCED_FINISHING_SUPPORTED"));
            allItems.Add("p_fixedDiskPresent", _LangObject.getString(_LangID, "SDE_HARD_DISK_PRESENT"));
            allItems.Add("p_fixedDiskSize", _LangObject.getString(_LangID, "SDE_HARD_DISK_SIZE"));
            allItems.Add("p_scanFileCapable", _LangObject.getString(_LangID, "SDE_SCAN_FILE_CAPABLE"));
            allItems.Add("p_scanEmailCapable", _LangObject.getString(_LangID, "SDE_SCAN_EMAIL_CAPABLE"));
            allItems.Add("p_scanLanFaxCapable", _LangObject.getString(_LangID, "SDE_SCAN_LAN_FAX"));
            allItems.Add("p_scanIFaxCapable", _LangObject.getString(_LangID, "SDE_SCAN_INTERNET_FAX2"));
            allItems.Add("p_type", _LangObject.getString(_LangID, "SDE_PRINTER_TYPE1"));
            allItems.Add("p_discoveryMethod", _LangObject.getString(_LangID, "SDE_LAST_DISCOVERY_METHOD"));
            allItems.Add("p_discoveryType", _LangObject.getString(_LangID, "SDE_LAST_DISCOVERY_TYPE"));
            allItems.Add("p_prtConsoleLang", _LangObject.getString(_LangID, "SDE_CONSOLE_LANGUAGE"));
            allItems.Add("p_prtMibLang", _LangObject.getString(_LangID, "SDE_PRINTER_MIB_LANGUAGE"));
            allItems.Add("q_comment", _LangObject.getString(_LangID, "SDE_QUEUE_COMMENT"));

            // Metering columns appear only when that feature is on. The extra publish-date column
            // also needs ServiceAssistant.
            if (GS.ADR)
            {
                allItems.Add("ps_InGroup", _LangObject.getString(_LangID, "SDE_METERING_GROUP_MEMBER"));
                allItems.Add("ps_RegistrationStatus", _LangObject.getString(_LangID, "SDE_METERING_REGISTRATION_STATUS"));
                allItems.Add("ps_AMRTotalMeterSentDate", _LangObject.getString(_LangID, "SDE_METER_SENT_DATE"));
                allItems.Add("ps_ASRLastPublishDate", _LangObject.getString(_LangID, "SDE_PCT_SENT_DATE"));

                if (GS.ServiceAssistant)
                {
                    allItems.Add("ps_RMRDLastPublishDate", _LangObject.getString(_LangID, "SDE_PCT_SENT_DATE1"));
                }
            }

            // The fax, scanner and p2_ IP-source columns close the common block. Everything added
            // after this depends on reportType.
            allItems.Add("p_faxPhoneNumber", _LangObject.getString(_LangID, "SDE_ANALOG_FAX_PHONE"));
            allItems.Add("p_faxDescr", _LangObject.getString(_LangID, "SDE_ANALOG_FAX_DESCRIPTION"));
            allItems.Add("p_faxStatusStringID", _LangObject.getString(_LangID, "SDE_ANALOG_FAX_STATUS"));
            allItems.Add("p_scannerDescr", _LangObject.getString(_LangID, "SDE_SCANNER_DESCRIPTION"));
            allItems.Add("p_scannerStatusStringID", _LangObject.getString(_LangID, "SDE_SCANNER_STATUS"));
            allItems.Add("p2_IPAddressSource", _LangObject.getString(_LangID, "SDE_IP_SOURCE"));
            allItems.Add("p2_discoveryProtocol", _LangObject.getString(_LangID, "SDE_PROTOCOL_VERSION"));
            // Every type that Construct_AllItemsHashTable routes here has a case. asset and
            // GalleryAppDistributionReport share the largest block. status has the counters but no
            // community-string, security or certificate columns. The three history types use their
            // own pmh_, pah_ or psh_ keys.
            switch (reportType)
            {
                case ReportType.asset:
                case ReportType.GalleryAppDistributionReport:
                    {
                        // Current counter values with print, copy, scan and fax breakdowns. Of the
                        // p_ counters, only p_pageCount and p_totalImpressionsCount later get unit
                        // columns from addUnitColumns.
                        allItems.Add("p_pageCount", _LangObject.getString(_LangID, "SDE_PAGE_COUNT"));
                        allItems.Add("p_totalImpressionsCount", _LangObject.getString(_LangID, "SDE_TOTAL_IMPRESSIONS"));
                        allItems.Add("p_pageCountMono", _LangObject.getString(_LangID, "SDE_BLACK_IMPRESSIONS"));
                        allItems.Add("p_pageCountColor", _LangObject.getString(_LangID, "SDE_COLOR_IMPRESSIONS"));

                        allItems.Add("p_pageCountDuplex", _LangObject.getString(_LangID, "SDE_2_SIDED_SHEETS"));

                        allItems.Add("p_managed", _LangObject.getString(_LangID, "SDE_MANAGED"));

                        allItems.Add("p_copyCount", _LangObject.getString(_LangID, "SDE_COPIED_IMPRESSIONS"));
                        allItems.Add("p_copyCountMono", _LangObject.getString(_LangID, "SDE_BLACK_COPIED_IMPRESSIONS"));
                        allItems.Add("p_copyCountColor", _LangObject.getString(_LangID, "SDE_COLOR_COPIED_IMPRESSIONS"));
                        allItems.Add("p_copyCountDuplex", _LangObject.getString(_LangID, "SDE_COPIED_2_SIDED"));
                        allItems.Add("p2_ExtraLongImpressionsCount", _LangObject.getString(_LangID, "SDE_EXTRA_LONG_IMPRESSIONS"));
                        allItems.Add("p2_ColorExtraLongImpressionsCount", _LangObject.getString(_LangID, "SDE_COLOR_EXTRA_LONG2"));
                        allItems.Add("p2_BlackExtraLongImpressionsCount", _LangObject.getString(_LangID, "SDE_BLACK_EXTRA_LONG2"));

                        allItems.Add("p_printCount", _LangObject.getString(_LangID, "SDE_PRINTED_IMPRESSIONS"));
                        allItems.Add("p_printCountMono", _LangObject.getString(_LangID, "SDE_BLACK_PRINTED_IMPRESSIONS"));
                        allItems.Add("p_printCountColor", _LangObject.getString(_LangID, "SDE_COLOR_PRINTED_IMPRESSIONS"));
                        allItems.Add("p_printCountDuplex", _LangObject.getString(_LangID, "SDE_PRINTED_2_SIDED1"));

                        allItems.Add("p_scanCount", _LangObject.getString(_LangID, "SDE_IMAGES_SENT"));
                        allItems.Add("p_scanToFileCount", _LangObject.getString(_LangID, "SDE_NETWORK_SCANNING_IMAGES"));
                        allItems.Add("p_scanToEmailCount", _LangObject.getString(_LangID, "SDE_EMAIL_IMAGES_SENT"));
                        allItems.Add("p_scanToFaxCount", _LangObject.getString(_LangID, "SDE_SERVER_FAX_IMAGES"));
                        allItems.Add("p_scanToIFaxCount", _LangObject.getString(_LangID, "SDE_INTERNET_FAX_IMAGES"));
                        allItems.Add("p2_FaxImpressions", _LangObject.getString(_LangID, "SDE_FAX_IMPRESSIONS"));
                        allItems.Add("p_faxSentCount", _LangObject.getString(_LangID, "SDE_EMBEDDED_FAX_IMAGES"));
                        allItems.Add("p2_EmbeddedFaxImpressions", _LangObject.getString(_LangID, "SDE_EMBEDDED_FAX_IMPRESSIONS"));
                        allItems.Add("GetCommunityString", _LangObject.getString(_LangID, "SDE_GET_COMMUNITY_NAME1"));
                        allItems.Add("SetCommunityString", _LangObject.getString(_LangID, "SDE_SET_COMMUNITY_NAME1"));

                        // Utilization and target volume are offered only when CWWPro is set.
                        if (CWWPro)
                        {
                            allItems.Add("p_utilizationRate", _LangObject.getString(_LangID, "SDE_UTILIZATION_PERCENTAGE"));
                            allItems.Add("p_targetVolume", _LangObject.getString(_LangID, "SDE_TARGET_VOLUME"));
                        }

                        allItems.Add("q_driverName", _LangObject.getString(_LangID, "SDE_DRIVER_NAME"));
                        allItems.Add("q_portName", _LangObject.getString(_LangID, "SDE_PORT_NAME"));
                        allItems.Add("q_portType", _LangObject.getString(_LangID, "SDE_PORT_TYPE"));
                        allItems.Add("q_networkAddress", _LangObject.getString(_LangID, "SDE_PORT_NETWORK_ADDRESS"));
                        allItems.Add("q_ipAddress", _LangObject.getString(_LangID, "SDE_PORT_IP_ADDRESS"));
                        allItems.Add("q_portMonitorName", _LangObject.getString(_LangID, "SDE_PORT_MONITOR"));

                        allItems.Add("p2_largePageCount", _LangObject.getString(_LangID, "SDE_LARGE_IMPRESSIONS"));
                        allItems.Add("p2_largePageCountMono", _LangObject.getString(_LangID, "SDE_BLACK_LARGE_IMPRESSIONS"));
                        allItems.Add("p2_largePageCountColor", _LangObject.getString(_LangID, "SDE_COLOR_LARGE_IMPRESSIONS"));
                        allItems.Add("p2_largePrintCountMono", _LangObject.getString(_LangID, "SDE_BLACK_PRINTED_LARGE"));
                        allItems.Add("p2_largePrintCountColor", _LangObject.getString(_LangID, "SDE_COLOR_PRINTED_LARGE"));
                        allItems.Add("p2_largeCopyCountMono", _LangObject.getString(_LangID, "SDE_BLACK_COPIED_LARGE"));
                        allItems.Add("p2_largeCopyCountColor", _LangObject.getString(_LangID, "SDE_COLOR_COPIED_LARGE"));                        
                        allItems.Add("p2_largeAnalogFaxCount", _LangObject.getString(_LangID, "SDE_EMBEDDED_FAX_LARGE"));

                        allItems.Add("p2_ThreeTieredBlackPlusColorLevel1Meter", _LangObject.getString(_LangID, "SDE_BLACK_COLOR_LEVEL"));
                        allItems.Add("p2_ThreeTieredColorLevel2Meter", _LangObject.getString(_LangID, "SDE_COLOR_LEVEL_2"));
                        allItems.Add("p2_ThreeTieredColorLevel3Meter", _LangObject.getString(_LangID, "SDE_COLOR_LEVEL_3"));
                        allItems.Add("p2_ThreeTieredLevel1Meter", _LangObject.getString(_LangID, "SDE_LEVEL_1_IMPRESSIONS"));
                        allItems.Add("p2_ThreeTieredLevel2Meter", _LangObject.getString(_LangID, "SDE_LEVEL_2_IMPRESSIONS"));
                        allItems.Add("p2_ThreeTieredLevel3Meter", _LangObject.getString(_LangID, "SDE_LEVEL_3_IMPRESSIONS"));
                        allItems.Add("p2_CopiesMonoDuplexCount", _LangObject.getString(_LangID, "SDE_BLACK_COPIED_21"));
                        allItems.Add("p2_CopiesColorDuplexCount", _LangObject.getString(_LangID, "SDE_COLOR_COPIED_21"));
                        allItems.Add("p2_PrintsMonoDuplexCount", _LangObject.getString(_LangID, "SDE_BLACK_PRINTED_21"));
                        allItems.Add("p2_PrintsColorDuplexCount", _LangObject.getString(_LangID, "SDE_COLOR_PRINTED_21"));
                        allItems.Add("p2_EmbeddedFax2SidedSheets", _LangObject.getString(_LangID, "SDE_EMBEDDED_FAX_2"));


                        // Security-setting columns. The pss_lastSuccess caption here differs from
                        // the one in the fleet-security table.
                        allItems.Add("pss_lastAttempt", _LangObject.getString(_LangID, "SDE_LAST_ATTEMPT"));
                        allItems.Add("pss_lastSuccess", _LangObject.getString(_LangID, "SDE_LAST_EXTENDED_SECURITY"));
                        allItems.Add("pss_httpPort", _LangObject.getString(_LangID, "SDE_HTTP_PORT"));
                        allItems.Add("pss_httpStatus", _LangObject.getString(_LangID, "SDE_HTTP"));
                        allItems.Add("pss_httpsPort", _LangObject.getString(_LangID, "SDE_HTTPS_PORT"));
                        allItems.Add("pss_httpsStatus", _LangObject.getString(_LangID, "SDE_HTTPS"));
                        allItems.Add("pss_pop3Enabled", _LangObject.getString(_LangID, "SDE_POP3_ENABLED"));
                        allItems.Add("pss_pop3HostnameOrIpAddress", _LangObject.getString(_LangID, "SDE_POP3_SERVER"));
                        allItems.Add("pss_imageOverwriteImmediate", _LangObject.getString(_LangID, "SDE_IMMEDIATE_IMAGE_OVERWRITE"));
                        allItems.Add("pss_imageOverwriteStandard", _LangObject.getString(_LangID, "SDE_STANDARD_JOB_DATA"));
                        allItems.Add("pss_imageOverwriteFull", _LangObject.getString(_LangID, "SDE_FULL_JOB_DATA"));
                        allItems.Add("pss_imageOverwriteDayOfMonth", _LangObject.getString(_LangID, "SDE_JOB_DATA_REMOVAL"));      
                        allItems.Add("pss_imageOverwriteDayOfWeek", _LangObject.getString(_LangID, "SDE_JOB_DATA_REMOVAL1"));
                        allItems.Add("pss_imageOverwriteTime", _LangObject.getString(_LangID, "SDE_JOB_DATA_REMOVAL2"));
                        allItems.Add("pss_scheduledImageOverwriteFrequency", _LangObject.getString(_LangID, "SDE_JOB_DATA_REMOVAL3"));                        
                        allItems.Add("pss_authentication", _LangObject.getString(_LangID, "SDE_AUTHENTICATION_MODE_2"));

                        allItems.Add("p2_displayLowTonerWarningsMsg", _LangObject.getString(_LangID, "SDE_DISPLAY_LOW_SUPPLY1"));

                        // Two p2_ device-software columns are offered only when the setting tested
                        // here is on.
                        if (GS.gs_IsAndroidEnabled)
                        {
                            allItems.Add("p2_IsAndroidDeviceConnected", _LangObject.getString(_LangID, "SDE_ANDROID_DEVICE"));
                            allItems.Add("p2_AndroidSoftwareLevel", _LangObject.getString(_LangID, "SDE_ANDROID_FIRMWARE"));
                        }

                        // Certificate columns are listed only when a certificate provider is
                        // licensed.
                        if (AppFeatureBasedLicensing.GetLicensedCertProvider() > 0)
                        {
                            allItems.Add("p_HttpsConfigured", _LangObject.getString(_LangID, "SDE_HTTPS_CONFIGURED"));
                            allItems.Add("p_HttpCertificateName", _LangObject.getString(_LangID, "SDE_HTTP_CERTIFICATE_NAME"));
                            allItems.Add("p_LastCertificateOperation", _LangObject.getString(_LangID, "SDE_LAST_CERTIFICATE_OPERATION"));
                            allItems.Add("p_802Dot1xConfigured", _LangObject.getString(_LangID, "SDE_IS_8021X_CONFIGURED"));
                            allItems.Add("p_802Dot1xCertificateName", _LangObject.getString(_LangID, "SDE_8021X_CERTIFICATE_NAME"));
                            allItems.Add("p_802Dot1xCertificateExpiratrion", _LangObject.getString(_LangID, "SDE_8021X_CERTIFICATE_EXPIRATION"));
                            allItems.Add("p_HttpsCertificateExpiratrion", _LangObject.getString(_LangID, "SDE_HTTPS_CERTIFICATE_EXPIRATION"));
                            allItems.Add("p_Last802Dot1xCertificateOperation", _LangObject.getString(_LangID, "SDE_LAST_8021X_CERTIFICATE"));
                        }

                        break;
                    }
                // Status reports get the same counter set as asset reports, plus p_duplexPct under
                // CWWPro. They get no community-string, security, device-software or certificate
                // columns.
                case ReportType.status:
                    {
                        allItems.Add("p_pageCount", _LangObject.getString(_LangID, "SDE_PAGE_COUNT"));
                        allItems.Add("p_totalImpressionsCount", _LangObject.getString(_LangID, "SDE_TOTAL_IMPRESSIONS"));
                        allItems.Add("p_pageCountMono", _LangObject.getString(_LangID, "SDE_BLACK_IMPRESSIONS"));
                        allItems.Add("p_pageCountColor", _LangObject.getString(_LangID, "SDE_COLOR_IMPRESSIONS"));
                        allItems.Add("p_pageCountDuplex", _LangObject.getString(_LangID, "SDE_2_SIDED_SHEETS"));
                        allItems.Add("p2_ExtraLongImpressionsCount", _LangObject.getString(_LangID, "SDE_EXTRA_LONG_IMPRESSIONS"));
                        allItems.Add("p2_ColorExtraLongImpressionsCount", _LangObject.getString(_LangID, "SDE_COLOR_EXTRA_LONG2"));
                        allItems.Add("p2_BlackExtraLongImpressionsCount", _LangObject.getString(_LangID, "SDE_BLACK_EXTRA_LONG2"));

                        allItems.Add("p_copyCount", _LangObject.getString(_LangID, "SDE_COPIED_IMPRESSIONS"));
                        allItems.Add("p_copyCountMono", _LangObject.getString(_LangID, "SDE_BLACK_COPIED_IMPRESSIONS"));
                        allItems.Add("p_copyCountColor", _LangObject.getString(_LangID, "SDE_COLOR_COPIED_IMPRESSIONS"));
                        allItems.Add("p_copyCountDuplex", _LangObject.getString(_LangID, "SDE_COPIED_2_SIDED"));

                        allItems.Add("p_managed", _LangObject.getString(_LangID, "SDE_MANAGED"));

                        allItems.Add("p_printCount", _LangObject.getString(_LangID, "SDE_PRINTED_IMPRESSIONS"));
                        allItems.Add("p_printCountMono", _LangObject.getString(_LangID, "SDE_BLACK_PRINTED_IMPRESSIONS"));
                        allItems.Add("p_printCountColor", _LangObject.getString(_LangID, "SDE_COLOR_PRINTED_IMPRESSIONS"));
                        allItems.Add("p_printCountDuplex", _LangObject.getString(_LangID, "SDE_PRINTED_2_SIDED1"));

                        allItems.Add("p_scanCount", _LangObject.getString(_LangID, "SDE_IMAGES_SENT"));
                        allItems.Add("p_scanToFileCount", _LangObject.getString(_LangID, "SDE_NETWORK_SCANNING_IMAGES"));
                        allItems.Add("p_scanToEmailCount", _LangObject.getString(_LangID, "SDE_EMAIL_IMAGES_SENT"));
                        allItems.Add("p_scanToFaxCount", _LangObject.getString(_LangID, "SDE_SERVER_FAX_IMAGES"));
                        allItems.Add("p_scanToIFaxCount", _LangObject.getString(_LangID, "SDE_INTERNET_FAX_IMAGES"));
                        allItems.Add("p2_FaxImpressions", _LangObject.getString(_LangID, "SDE_FAX_IMPRESSIONS"));
                        allItems.Add("p_faxSentCount", _LangObject.getString(_LangID, "SDE_EMBEDDED_FAX_IMAGES"));
                        allItems.Add("p2_EmbeddedFaxImpressions", _LangObject.getString(_LangID, "SDE_EMBEDDED_FAX_IMPRESSIONS"));

                        if (CWWPro)
                        {
                            allItems.Add("p_utilizationRate", _LangObject.getString(_LangID, "SDE_UTILIZATION_PERCENTAGE"));
                            allItems.Add("p_targetVolume", _LangObject.getString(_LangID, "SDE_TARGET_VOLUME"));
                            allItems.Add("p_duplexPct", _LangObject.getString(_LangID, "SDE_DUPLEX_PERCENTAGE"));
                        }

                        allItems.Add("q_driverName", _LangObject.getString(_LangID, "SDE_DRIVER_NAME"));
                        allItems.Add("q_portName", _LangObject.getString(_LangID, "SDE_PORT_NAME"));
                        allItems.Add("q_portType", _LangObject.getString(_LangID, "SDE_PORT_TYPE"));
                        allItems.Add("q_networkAddress", _LangObject.getString(_LangID, "SDE_PORT_NETWORK_ADDRESS"));
                        allItems.Add("q_ipAddress", _LangObject.getString(_LangID, "SDE_PORT_IP_ADDRESS"));
                        allItems.Add("q_portMonitorName", _LangObject.getString(_LangID, "SDE_PORT_MONITOR"));

                        allItems.Add("p2_largePageCount", _LangObject.getString(_LangID, "SDE_LARGE_IMPRESSIONS"));
                        allItems.Add("p2_largePageCountMono", _LangObject.getString(_LangID, "SDE_BLACK_LARGE_IMPRESSIONS"));
                        allItems.Add("p2_largePageCountColor", _LangObject.getString(_LangID, "SDE_COLOR_LARGE_IMPRESSIONS"));
                        allItems.Add("p2_largePrintCountMono", _LangObject.getString(_LangID, "SDE_BLACK_PRINTED_LARGE"));
                        allItems.Add("p2_largePrintCountColor", _LangObject.getString(_LangID, "SDE_COLOR_PRINTED_LARGE"));
                        allItems.Add("p2_largeCopyCountMono", _LangObject.getString(_LangID, "SDE_BLACK_COPIED_LARGE"));
                        allItems.Add("p2_largeCopyCountColor", _LangObject.getString(_LangID, "SDE_COLOR_COPIED_LARGE"));
                        allItems.Add("p2_largeAnalogFaxCount", _LangObject.getString(_LangID, "SDE_EMBEDDED_FAX_LARGE"));

                        allItems.Add("p2_ThreeTieredBlackPlusColorLevel1Meter", _LangObject.getString(_LangID, "SDE_BLACK_COLOR_LEVEL"));
                        allItems.Add("p2_ThreeTieredColorLevel2Meter", _LangObject.getString(_LangID, "SDE_COLOR_LEVEL_2"));
                        allItems.Add("p2_ThreeTieredColorLevel3Meter", _LangObject.getString(_LangID, "SDE_COLOR_LEVEL_3"));
                        allItems.Add("p2_ThreeTieredLevel1Meter", _LangObject.getString(_LangID, "SDE_LEVEL_1_IMPRESSIONS"));
                        allItems.Add("p2_ThreeTieredLevel2Meter", _LangObject.getString(_LangID, "SDE_LEVEL_2_IMPRESSIONS"));
                        allItems.Add("p2_ThreeTieredLevel3Meter", _LangObject.getString(_LangID, "SDE_LEVEL_3_IMPRESSIONS"));
                        allItems.Add("p2_CopiesMonoDuplexCount", _LangObject.getString(_LangID, "SDE_BLACK_COPIED_21"));
                        allItems.Add("p2_CopiesColorDuplexCount", _LangObject.getString(_LangID, "SDE_COLOR_COPIED_21"));
                        allItems.Add("p2_PrintsMonoDuplexCount", _LangObject.getString(_LangID, "SDE_BLACK_PRINTED_21"));
                        allItems.Add("p2_PrintsColorDuplexCount", _LangObject.getString(_LangID, "SDE_COLOR_PRINTED_21"));
                        allItems.Add("p2_EmbeddedFax2SidedSheets", _LangObject.getString(_LangID, "SDE_EMBEDDED_FAX_2"));

                        allItems.Add("p2_displayLowTonerWarningsMsg", _LangObject.getString(_LangID, "SDE_DISPLAY_LOW_SUPPLY1"));

                        break;
                    }
                case ReportType.pageCountHist:
                    {
                        #region Printer Page Count History
                        // The history keys use the pmh_ prefix so addUnitColumns can give each
                        // counter a matching pmh_...Unit column. p_managed and
                        // p2_displayLowTonerWarningsMsg are the only keys in this block without
                        // that prefix.
                        if (CWWPro)
                        {
                            allItems.Add("pmh_utilizationRate", _LangObject.getString(_LangID, "SDE_UTILIZATION_PERCENTAGE"));
                            allItems.Add("pmh_targetVolume", _LangObject.getString(_LangID, "SDE_TARGET_VOLUME"));
                        }

                        allItems.Add("p_managed", _LangObject.getString(_LangID, "SDE_MANAGED"));
                        allItems.Add("pmh_pageCount", _LangObject.getString(_LangID, "SDE_PAGE_COUNT"));
                        allItems.Add("pmh_totalImpressionsCount", _LangObject.getString(_LangID, "SDE_TOTAL_IMPRESSIONS"));
                        allItems.Add("pmh_pageCountMono", _LangObject.getString(_LangID, "SDE_BLACK_IMPRESSIONS"));
                        allItems.Add("pmh_pageCountColor", _LangObject.getString(_LangID, "SDE_COLOR_IMPRESSIONS"));
                        allItems.Add("pmh_pageCountDuplex", _LangObject.getString(_LangID, "SDE_2_SIDED_SHEETS"));
                        allItems.Add("pmh_ExtraLongImpressionsCount", _LangObject.getString(_LangID, "SDE_EXTRA_LONG_IMPRESSIONS"));
                        allItems.Add("pmh_ColorExtraLongImpressionsCount", _LangObject.getString(_LangID, "SDE_COLOR_EXTRA_LONG2"));
                        allItems.Add("pmh_BlackExtraLongImpressionsCount", _LangObject.getString(_LangID, "SDE_BLACK_EXTRA_LONG2"));
                        allItems.Add("pmh_copyCount", _LangObject.getString(_LangID, "SDE_COPIED_IMPRESSIONS"));
                        allItems.Add("pmh_copyCountMono", _LangObject.getString(_LangID, "SDE_BLACK_COPIED_IMPRESSIONS"));
                        allItems.Add("pmh_copyCountColor", _LangObject.getString(_LangID, "SDE_COLOR_COPIED_IMPRESSIONS"));
                        allItems.Add("pmh_copyCountDuplex", _LangObject.getString(_LangID, "SDE_COPIED_2_SIDED"));
                        allItems.Add("pmh_printCount", _LangObject.getString(_LangID, "SDE_PRINTED_IMPRESSIONS"));
                        allItems.Add("pmh_printCountMono", _LangObject.getString(_LangID, "SDE_BLACK_PRINTED_IMPRESSIONS"));
                        allItems.Add("pmh_printCountColor", _LangObject.getString(_LangID, "SDE_COLOR_PRINTED_IMPRESSIONS"));
                        allItems.Add("pmh_printCountDuplex", _LangObject.getString(_LangID, "SDE_PRINTED_2_SIDED1"));
                        allItems.Add("pmh_scanCount", _LangObject.getString(_LangID, "SDE_IMAGES_SENT"));
                        allItems.Add("pmh_scanToFileCount", _LangObject.getString(_LangID, "SDE_NETWORK_SCANNING_IMAGES"));
                        allItems.Add("pmh_scanToEmailCount", _LangObject.getString(_LangID, "SDE_EMAIL_IMAGES_SENT"));
                        allItems.Add("pmh_scanToFaxCount", _LangObject.getString(_LangID, "SDE_SERVER_FAX_IMAGES"));
                        allItems.Add("pmh_scanToIFaxCount", _LangObject.getString(_LangID, "SDE_INTERNET_FAX_IMAGES"));
                        allItems.Add("pmh_faxImpressions", _LangObject.getString(_LangID, "SDE_FAX_IMPRESSIONS"));
                        allItems.Add("pmh_faxSentCount", _LangObject.getString(_LangID, "SDE_EMBEDDED_FAX_IMAGES"));
                        allItems.Add("pmh_faxRecvCount", _LangObject.getString(_LangID, "SDE_EMBEDDED_FAX_IMPRESSIONS"));
                        // pmh_pollDate contains no "Count", so addUnitColumns gives it no unit
                        // column.
                        allItems.Add("pmh_pollDate", _LangObject.getString(_LangID, "SDE_POLL_DATE"));
                        allItems.Add("pmh_largePageCount", _LangObject.getString(_LangID, "SDE_LARGE_IMPRESSIONS"));
                        allItems.Add("pmh_largePageCountMono", _LangObject.getString(_LangID, "SDE_BLACK_LARGE_IMPRESSIONS"));
                        allItems.Add("pmh_largePageCountColor", _LangObject.getString(_LangID, "SDE_COLOR_LARGE_IMPRESSIONS"));
                        allItems.Add("pmh_largePrintCountMono", _LangObject.getString(_LangID, "SDE_BLACK_PRINTED_LARGE"));
                        allItems.Add("pmh_largePrintCountColor", _LangObject.getString(_LangID, "SDE_COLOR_PRINTED_LARGE"));
                        allItems.Add("pmh_largeCopyCountMono", _LangObject.getString(_LangID, "SDE_BLACK_COPIED_LARGE"));
                        allItems.Add("pmh_largeCopyCountColor", _LangObject.getString(_LangID, "SDE_COLOR_COPIED_LARGE"));
                        allItems.Add("pmh_largeAnalogFaxCount", _LangObject.getString(_LangID, "SDE_EMBEDDED_FAX_LARGE"));
                        allItems.Add("pmh_ThreeTieredBlackPlusColorLevel1Meter", _LangObject.getString(_LangID, "SDE_BLACK_COLOR_LEVEL"));
                        allItems.Add("pmh_ThreeTieredColorLevel2Meter", _LangObject.getString(_LangID, "SDE_COLOR_LEVEL_2"));
                        allItems.Add("pmh_ThreeTieredColorLevel3Meter", _LangObject.getString(_LangID, "SDE_COLOR_LEVEL_3"));
                        allItems.Add("pmh_ThreeTieredLevel1Meter", _LangObject.getString(_LangID, "SDE_LEVEL_1_IMPRESSIONS"));
                        allItems.Add("pmh_ThreeTieredLevel2Meter", _LangObject.getString(_LangID, "SDE_LEVEL_2_IMPRESSIONS"));
                        allItems.Add("pmh_ThreeTieredLevel3Meter", _LangObject.getString(_LangID, "SDE_LEVEL_3_IMPRESSIONS"));
                        allItems.Add("pmh_copiesMonoDuplexCount", _LangObject.getString(_LangID, "SDE_BLACK_COPIED_21"));
                        allItems.Add("pmh_copiesColorDuplexCount", _LangObject.getString(_LangID, "SDE_COLOR_COPIED_21"));
                        allItems.Add("pmh_printMonoDuplexCount", _LangObject.getString(_LangID, "SDE_BLACK_PRINTED_21"));
                        allItems.Add("pmh_printColorDuplexCount", _LangObject.getString(_LangID, "SDE_COLOR_PRINTED_21"));
                        allItems.Add("pmh_embeddedFax2SidedCount", _LangObject.getString(_LangID, "SDE_EMBEDDED_FAX_2"));

                        allItems.Add("p2_displayLowTonerWarningsMsg", _LangObject.getString(_LangID, "SDE_DISPLAY_LOW_SUPPLY1"));

                        #endregion
                        break;
                    }
                case ReportType.alert:
                    {
                        #region Printer Alert History
                        allItems.Add("p_pageCount", _LangObject.getString(_LangID, "SDE_PAGE_COUNT"));
                        allItems.Add("p_totalImpressionsCount", _LangObject.getString(_LangID, "SDE_TOTAL_IMPRESSIONS"));
                        // Alert history adds pah_ columns for the alert itself beside the
                        // printer's current page counts.
                        allItems.Add("pah_alertDate", _LangObject.getString(_LangID, "SDE_ALERT_DATE"));
                        allItems.Add("p_managed", _LangObject.getString(_LangID, "SDE_MANAGED"));
                        allItems.Add("pah_pollDate", _LangObject.getString(_LangID, "SDE_POLL_DATE"));
                        allItems.Add("pah_severityLevel", _LangObject.getString(_LangID, "SDE_SEVERITY"));
                        allItems.Add("pah_trainingLevel", _LangObject.getString(_LangID, "SDE_SKILL_LEVEL"));
                        allItems.Add("pah_description", _LangObject.getString(_LangID, "SDE_ALERT_DESCRIPTION"));

                        allItems.Add("p2_displayLowTonerWarningsMsg", _LangObject.getString(_LangID, "SDE_DISPLAY_LOW_SUPPLY1"));

                        #endregion
                        break;
                    }
                case ReportType.statusHist:
                    {
                        #region Printer Status History

                        //***** FOLLOWING ARE STATUS TEXTS OF THE NON-NEW STATUS *****
                        allItems.Add("psh_noResponse", _LangObject.getString(_LangID, "SDE_STATUS") + ": " + _LangObject.getString(_LangID, "SDE_NO_ANSWER_FROM"));
                        // Each status-history caption is the SDE_STATUS text, a colon and the
                        // condition text. Sharing the same leading text keeps these captions
                        // together when Construct_AllItemsSortedList orders the list by caption.
                        allItems.Add("psh_paperJam", _LangObject.getString(_LangID, "SDE_STATUS") + ": " + _LangObject.getString(_LangID, "SDE_PAPER_JAMMED"));

                        allItems.Add("p_managed", _LangObject.getString(_LangID, "SDE_MANAGED"));

                        allItems.Add("psh_noToner", _LangObject.getString(_LangID, "SDE_STATUS") + ": " + _LangObject.getString(_LangID, "SDE_NO_TONER"));
                        allItems.Add("psh_markerSupplyMissing", _LangObject.getString(_LangID, "SDE_STATUS") + ":" + _LangObject.getString(_LangID, "SDE_MARKER_SUPPLY_MISSING") + " [1]");
                        allItems.Add("psh_noPaper", _LangObject.getString(_LangID, "SDE_STATUS") + ": " + _LangObject.getString(_LangID, "SDE_OUT_OF_PAPER"));
                        // The technician-dispatch column is offered only when GS.CWWPro is set.
                        if (GS.CWWPro)
                        {
                            allItems.Add("psh_techDispatchReq", _LangObject.getString(_LangID, "SDE_STATUS") + ": " + _LangObject.getString(_LangID, "SDE_TECHNICIAN_DISPATCH_REQUIRED"));
                        }
                        allItems.Add("psh_serviceReq", _LangObject.getString(_LangID, "SDE_STATUS") + ": " + _LangObject.getString(_LangID, "SDE_INTERVENTION_REQUIRED"));
                        allItems.Add("psh_doorOpen", _LangObject.getString(_LangID, "SDE_STATUS") + ": " + _LangObject.getString(_LangID, "SDE_DOOR_OPEN"));
                        allItems.Add("psh_offline", _LangObject.getString(_LangID, "SDE_STATUS") + ": " + _LangObject.getString(_LangID, "SDE_OFFLINE"));
                        allItems.Add("psh_lowToner", _LangObject.getString(_LangID, "SDE_STATUS") + ": " + _LangObject.getString(_LangID, "SDE_TONER_LOW"));
                        allItems.Add("psh_lowPaper", _LangObject.getString(_LangID, "SDE_STATUS") + ": " + _LangObject.getString(_LangID, "SDE_LOW_PAPER"));
                        // Some captions end with " [1]". The marker is part of the caption text,
                        // and therefore also part of the sort key in the selection list.
                        allItems.Add("psh_inputTrayEmpty", _LangObject.getString(_LangID, "SDE_STATUS") + ": " + _LangObject.getString(_LangID, "SDE_INPUT_TRAY_EMPTY") + " [1]");
                        allItems.Add("psh_inputTrayMissing", _LangObject.getString(_LangID, "SDE_STATUS") + ": " + _LangObject.getString(_LangID, "SDE_INPUT_TRAY_MISSING") + " [1]");
                        allItems.Add("psh_unspecWarn", _LangObject.getString(_LangID, "SDE_STATUS") + ": " + _LangObject.getString(_LangID, "SDE_NONCOMPLIANT_WARNING_RECEIVED"));
                        allItems.Add("psh_unspecError", _LangObject.getString(_LangID, "SDE_STATUS") + ": " + _LangObject.getString(_LangID, "SDE_NONCOMPLIANT_ERROR_RECEIVED"));
                        allItems.Add("psh_offlineOnly", _LangObject.getString(_LangID, "SDE_STATUS") + ": " + _LangObject.getString(_LangID, "SDE_OFFLINE_ONLY"));
                        allItems.Add("psh_offlineServiceReq", _LangObject.getString(_LangID, "SDE_STATUS") + ": " + _LangObject.getString(_LangID, "SDE_OFFLINE_INTERVENTION_REQUIRED"));
                        allItems.Add("psh_outputTrayMissing", _LangObject.getString(_LangID, "SDE_STATUS") + ": " + _LangObject.getString(_LangID, "SDE_OUTPUT_TRAY_MISSING") + " [1]");
                        allItems.Add("psh_outputNearFull", _LangObject.getString(_LangID, "SDE_STATUS") + ": " + _LangObject.getString(_LangID, "SDE_OUTPUT_BIN_NEAR") + " [1]");
                        allItems.Add("psh_overduePreventMaint", _LangObject.getString(_LangID, "SDE_STATUS") + ": " + _LangObject.getString(_LangID, "SDE_OVERDUE_PREVENTATIVE_MAINT") + " [1]");

                        allItems.Add("p2_displayLowTonerWarningsMsg", _LangObject.getString(_LangID, "SDE_DISPLAY_LOW_SUPPLY1"));
                        break;
                        #endregion
                    }

            }

            // Custom columns are appended after whichever type block ran, so every printer report
            // type can offer the enabled pcc_ columns.
            AddCustomColumns(ref allItems);
            return allItems;
        }

        /// <summary>
        /// Password-audit columns: three printer identification columns, with the same caption IDs
        /// as the audit-check table.
        /// </summary>
        private Hashtable Construct_PasswordAuditItemsHashTable()
        {
            Hashtable allItems = new Hashtable();
            allItems.Add("p_ipAddress", _LangObject.getString(_LangID, "IP ADDR"));
            allItems.Add("p_model", _LangObject.getString(_LangID, "MODEL"));
            allItems.Add("p_serialNumber", _LangObject.getString(_LangID, "SDE_SERIAL_NUMBER"));
            return allItems;
        }

        /// <summary>
        /// Plugin columns: printer identification plus PluginName, PluginVersion,
        /// PluginDisplayStatus and LastRetrievalDate. The asset-number column is added here without
        /// the CWWPro check that the other builders apply.
        /// </summary>
        private Hashtable Construct_PluginItemsHashTable()
        {
            Hashtable allItems = new Hashtable();
            allItems.Add("p_ipAddress",  _LangObject.getString(_LangID, "SDE_IP_ADDRESS"));
            allItems.Add("p_serialNumber",  _LangObject.getString(_LangID, "SDE_SERIAL_NUMBER"));
            allItems.Add("p_model",  _LangObject.getString(_LangID, "SDE_PRINTER_MODEL"));
            allItems.Add("PluginName", _LangObject.getString(_LangID, "SDE_PLUGIN_NAME1"));
            allItems.Add("PluginVersion", _LangObject.getString(_LangID, "SDE_PLUGIN_VERSION"));
            allItems.Add("PluginDisplayStatus", _LangObject.getString(_LangID, "SDE_PLUGIN_STATUS"));
            allItems.Add("p_customerAssetNumber",_LangObject.getString(_LangID, "SDE_CUSTOMER_ASSET_NUMBER"));
            allItems.Add("p_dnsName", _LangObject.getString(_LangID, "SDE_DNS_NAME"));
            allItems.Add("p_macAddress", _LangObject.getString(_LangID, "SDE_MAC_ADDRESS"));
            allItems.Add("p_location", _LangObject.getString(_LangID, "SDE_PRINTER_LOCATION"));
            allItems.Add("p_type",  _LangObject.getString(_LangID, "SDE_PRINTER_TYPE1"));
            allItems.Add("p_sysContact", _LangObject.getString(_LangID, "SDE_SYSTEM_CONTACT"));
            allItems.Add("p_printerName", _LangObject.getString(_LangID, "SDE_SYSTEM_NAME"));
            allItems.Add("p_obrefenAssetNumber", _LangObject.getString(_LangID, "SDE_OBREFEN_ASSET_NUMBER"));
            allItems.Add("LastRetrievalDate", _LangObject.getString(_LangID, "SDE_LAST_RETRIEVAL_DATE"));

            return allItems;
        }

        /// <summary>
        /// The enabled custom columns come back as a string and are matched by substring. Each of
        /// pcc_Cust1..5 is added at most once.
        /// </summary>
        private void AddCustomColumns(ref Hashtable allItems)
        {
            // getEnabledCustomColumns belongs to the base class. Its result is only searched for
            // each column name, so separators and order inside it do not matter here.
            string customCols = getEnabledCustomColumns();
            string value = "";

            // Each check is independent, so any subset of the five columns can be enabled. The
            // table must not already hold the key, or Add throws ArgumentException.
            if (customCols.IndexOf("pcc_Cust1") >= 0)
            {
                // The caption is the property caption followed directly by the SDE_CUSTOM text in
                // parentheses, with no space between them. All five columns follow this pattern
                // and differ only in the SDE_CUSTPROP_n ID.
                value = string.Format("{0}({1})", _LangObject.getString(_LangID, "SDE_CUSTPROP_1"), _LangObject.getString(_LangID, "SDE_CUSTOM"));
                allItems.Add("pcc_Cust1", value);
            }

            if (customCols.IndexOf("pcc_Cust2") >= 0)
            {
                value = string.Format("{0}({1})", _LangObject.getString(_LangID, "SDE_CUSTPROP_2"), _LangObject.getString(_LangID, "SDE_CUSTOM"));
                allItems.Add("pcc_Cust2", value);
            }

            if (customCols.IndexOf("pcc_Cust3") >= 0)
            {
                value = string.Format("{0}({1})", _LangObject.getString(_LangID, "SDE_CUSTPROP_3"), _LangObject.getString(_LangID, "SDE_CUSTOM"));
                allItems.Add("pcc_Cust3", value);
            }

            if (customCols.IndexOf("pcc_Cust4") >= 0)
            {
                value = string.Format("{0}({1})", _LangObject.getString(_LangID, "SDE_CUSTPROP_4"), _LangObject.getString(_LangID, "SDE_CUSTOM"));
                allItems.Add("pcc_Cust4", value);
            }

            if (customCols.IndexOf("pcc_Cust5") >= 0)
            {
                value = string.Format("{0}({1})", _LangObject.getString(_LangID, "SDE_CUSTPROP_5"), _LangObject.getString(_LangID, "SDE_CUSTOM"));
                allItems.Add("pcc_Cust5", value);
            }
        }

        /// <summary>
        /// These captions exist only so the writer can label unit and helper columns. They are
        /// never offered for selection, which is why they are added only in writeReports.
        /// </summary>
        private void AddNonSelectableFields(ref Hashtable allItems)
        {
            // This is called only from writeReports, after Construct_AllItemsHashTable. None of
            // these keys may be produced by a builder, or Add throws ArgumentException and the
            // report fails.
            allItems.Add("npg_groupID", _LangObject.getString(_LangID, "SDE_GROUP"));
            allItems.Add("app_ApplicationName", _LangObject.getString(_LangID, "SDE_APP11"));
            allItems.Add("IsAppAvail", _LangObject.getString(_LangID, "SDE_APP_AVAILABILITY"));

            // These captions match the p_pageCountUnit and p_totalImpressionsCountUnit columns
            // that addUnitColumns inserts. p_powerOnCount also gets p_pageCountUnit.
            allItems.Add("p_pageCountUnit", _LangObject.getString(_LangID, "SDE_PAGE_COUNT_UNIT"));
            allItems.Add("p_totalImpressionsCountUnit", _LangObject.getString(_LangID, "SDE_TOTAL_IMPRESSIONS_UNIT"));

            // Each pmh_ counter the user selects gets a column named after it plus "Unit" from
            // addUnitColumns, and these entries give those columns their headers. A new pmh_
            // counter whose name contains "Count" therefore needs a matching entry here.
            allItems.Add("pmh_pageCountUnit", _LangObject.getString(_LangID, "SDE_PAGE_COUNT_UNIT"));
            allItems.Add("pmh_totalImpressionsCountUnit", _LangObject.getString(_LangID, "SDE_TOTAL_IMPRESSIONS_UNIT"));
            allItems.Add("pmh_pageCountMonoUnit", _LangObject.getString(_LangID, "SDE_BLACK_IMPRESSIONS_UNIT"));
            allItems.Add("pmh_pageCountColorUnit", _LangObject.getString(_LangID, "SDE_COLOR_IMPRESSIONS_UNIT"));
            allItems.Add("pmh_pageCountDuplexUnit", _LangObject.getString(_LangID, "SDE_2_SIDED_SHEETS1"));
            allItems.Add("pmh_copyCountUnit", _LangObject.getString(_LangID, "SDE_COPIED_IMPRESSIONS_UNIT"));
            allItems.Add("pmh_copyCountMonoUnit", _LangObject.getString(_LangID, "SDE_BLACK_COPIED_IMPRESSIONS1"));
            allItems.Add("pmh_copyCountColorUnit", _LangObject.getString(_LangID, "SDE_COLOR_COPIED_IMPRESSIONS1"));
            allItems.Add("pmh_copyCountDuplexUnit", _LangObject.getString(_LangID, "SDE_COPIED_2_SIDED2"));
            allItems.Add("pmh_printCountUnit", _LangObject.getString(_LangID, "SDE_PRINTED_IMPRESSIONS_UNIT"));
            allItems.Add("pmh_printCountMonoUnit", _LangObject.getString(_LangID, "SDE_BLACK_PRINTED_IMPRESSIONS1"));
            allItems.Add("pmh_printCountColorUnit", _LangObject.getString(_LangID, "SDE_COLOR_PRINTED_IMPRESSIONS1"));
            allItems.Add("pmh_printCountDuplexUnit", _LangObject.getString(_LangID, "SDE_PRINTED_2_SIDED2"));

            allItems.Add("pmh_scanCountUnit", _LangObject.getString(_LangID, "SDE_IMAGES_SENT_UNIT"));
            allItems.Add("pmh_scanToFileCountUnit", _LangObject.getString(_LangID, "SDE_NETWORK_SCANNING_IMAGES1"));
            allItems.Add("pmh_scanToEmailCountUnit", _LangObject.getString(_LangID, "SDE_EMAIL_IMAGES_SENT1"));
            allItems.Add("pmh_scanToFaxCountUnit", _LangObject.getString(_LangID, "SDE_SERVER_FAX_IMAGES1"));
            allItems.Add("pmh_scanToIFaxCountUnit", _LangObject.getString(_LangID, "SDE_INTERNET_FAX_IMAGES1"));
            allItems.Add("pmh_faxImpressionsUnit", _LangObject.getString(_LangID, "SDE_FAX_IMPRESSIONS_UNIT"));
            allItems.Add("pmh_faxSentCountUnit", _LangObject.getString(_LangID, "SDE_EMBEDDED_FAX_IMAGES1"));
            allItems.Add("pmh_faxRecvCountUnit", _LangObject.getString(_LangID, "SDE_EMBEDDED_FAX_IMPRESSIONS3"));
            allItems.Add("pmh_largePageCountUnit", _LangObject.getString(_LangID, "SDE_LARGE_IMPRESSIONS_UNIT"));
            allItems.Add("pmh_largePageCountMonoUnit", _LangObject.getString(_LangID, "SDE_BLACK_LARGE_IMPRESSIONS1"));
            allItems.Add("pmh_largePageCountColorUnit", _LangObject.getString(_LangID, "SDE_COLOR_LARGE_IMPRESSIONS1"));
            allItems.Add("pmh_largePrintCountMonoUnit", _LangObject.getString(_LangID, "SDE_BLACK_PRINTED_LARGE1"));
            allItems.Add("pmh_largePrintCountColorUnit", _LangObject.getString(_LangID, "SDE_COLOR_PRINTED_LARGE1"));
            allItems.Add("pmh_largeCopyCountMonoUnit", _LangObject.getString(_LangID, "SDE_BLACK_COPIED_LARGE1"));
            allItems.Add("pmh_largeCopyCountColorUnit", _LangObject.getString(_LangID, "SDE_COLOR_COPIED_LARGE1"));
            allItems.Add("pmh_largeAnalogFaxCountUnit", _LangObject.getString(_LangID, "SDE_EMBEDDED_FAX_LARGE3"));
            // The three-tier unit entries use key names as their text rather than a localized
            // caption.
            allItems.Add("pmh_ThreeTieredBlackPlusColorLevel1MeterUnit", "pmh_ThreeTieredBlackPlusColorLevel1MeterUnit");            
            allItems.Add("pmh_ThreeTieredColorLevel2MeterUnit", "pmh_ThreeTieredColorLevel2MeterUnit");
            allItems.Add("pmh_ThreeTieredColorLevel3MeterUnit", "pmh_ThreeTieredColorLevel3MeterUnit");            
            allItems.Add("pmh_ThreeTieredLevel1MeterUnit", "pmh_ThreeTieredLevel1MeterUnit");
            allItems.Add("pmh_ThreeTieredLevel2MeterUnit", "pmh_ThreeTieredLevel1MeterUnit");
            allItems.Add("pmh_ThreeTieredLevel3MeterUnit", "pmh_ThreeTieredLevel1MeterUnit");
            // The duplex and embedded-fax unit columns reuse the captions of their counter
            // columns.
            allItems.Add("pmh_copiesMonoDuplexCountUnit", _LangObject.getString(_LangID, "SDE_BLACK_COPIED_21")); //copyMonoDiffFormat
            allItems.Add("pmh_copiesColorDuplexCountUnit", _LangObject.getString(_LangID, "SDE_COLOR_COPIED_21")); //copyColorDiffFormat 
            allItems.Add("pmh_printMonoDuplexCountUnit", _LangObject.getString(_LangID, "SDE_BLACK_PRINTED_21"));//printMonoDiffFormat
            allItems.Add("pmh_printColorDuplexCountUnit", _LangObject.getString(_LangID, "SDE_COLOR_PRINTED_21"));//printColorDiffFormat
            allItems.Add("pmh_embeddedFax2SidedCountUnit", _LangObject.getString(_LangID, "SDE_EMBEDDED_FAX_2"));//faxDiffFormat
            // These three keys are the unit names addUnitColumns picks explicitly for the
            // extra-long impression counters, whose unit names drop "Count".
            allItems.Add("pmh_ExtraLongImpressionsUnit", _LangObject.getString(_LangID, "SDE_EXTRA_LONG_IMPRESSIONS1"));
            allItems.Add("pmh_ColorExtraLongImpressionsUnit", _LangObject.getString(_LangID, "SDE_COLOR_EXTRA_LONG3"));
            allItems.Add("pmh_BlackExtraLongImpressionsUnit", _LangObject.getString(_LangID, "SDE_BLACK_EXTRA_LONG3"));

            // addUnitColumns never adds the sheet and 3xA4 unit keys below. These captions only
            // label such columns if the fetched data contains them.
            allItems.Add("pmh_ExtraLongSheetsUnit", _LangObject.getString(_LangID, "SDE_EXTRA_LONG_SHEETS1"));
            allItems.Add("pmh_BlackExtraLongSheetsUnit", _LangObject.getString(_LangID, "SDE_BLACK_EXTRA_LONG1"));
            allItems.Add("pmh_ColorExtraLongSheetsUnit", _LangObject.getString(_LangID, "SDE_COLOR_EXTRA_LONG1"));
            allItems.Add("pmh_BlackPrintedExtraLongSheetsUnit", _LangObject.getString(_LangID, "SDE_BLACK_PRINTED_EXTRA1"));
            allItems.Add("pmh_ColorPrintedExtraLongSheetsUnit", _LangObject.getString(_LangID, "SDE_COLOR_PRINTED_EXTRA1"));

            allItems.Add("pmh_3xA4LongImpressionsUnit", _LangObject.getString(_LangID, "SDE_3XA4_LONG_IMPRESSIONS1"));
            allItems.Add("pmh_Black3xA4LongImpressionsUnit", _LangObject.getString(_LangID, "SDE_BLACK_3XA4_LONG1"));
            allItems.Add("pmh_Color3xA4LongImpressionsUnit", _LangObject.getString(_LangID, "SDE_COLOR_3XA4_LONG1"));
        }

        /// <summary>
        /// Public entry for the column picker. It returns every selectable column of a type,
        /// ordered by caption, with the caption as the key and the column key as the value.
        /// </summary>
        public SortedList Construct_AllItemsSortedList(ReportType reportType)
        {
            // The captions come from the current _LangID. Outside writeReports that is the
            // instance language, not any report's culture.
            Hashtable allItems = Construct_AllItemsHashTable(reportType);
            // A SortedList with no comparer orders keys with Comparer.Default, which compares
            // strings under the current thread culture. The order can therefore change between
            // cultures.
            SortedList values = new SortedList();

            // The sorted list is keyed by the localized caption and holds the column key as its
            // value, so it comes back ordered by what the user reads, not by column key. Two
            // columns can share a caption, for example when two columns map to the same text in a
            // language. The catch blocks then pad the caption with trailing spaces until it is
            // unique, so both columns stay selectable.
            foreach (DictionaryEntry pair in allItems)
            {
                // Each entry is added inside its own try, so a duplicate caption for one column
                // never stops the remaining columns from being listed.
                try
                {
                    // filter out the managed printers if not an advanced reporting system
                    // the managed column we see in the display is only availabe for Advanced Reports.  Since we are creating
                    // a sorted list all the fields need to be accurately represented up front.                
                    if (!CWWPro && pair.Key == "p_managed")
                    {
                        // Key is typed object, so the == above compares references. It matches
                        // because the builders add the same interned "p_managed" literal. Without
                        // CWWPro the managed column is never listed.
                        continue;
                    }
                    // Adding caption to key inverts the builder's table. If two columns share a
                    // caption, SortedList.Add throws ArgumentException, which the first catch
                    // handles.
                    values.Add(pair.Value, pair.Key);
                }
                catch (ArgumentException) // for duplicate keys
                {
                    // This pads the caption with spaces until no entry in the list has that text.
                    // "Model" becomes "Model " and then "Model  ", so the second column gets its
                    // own key while reading the same on screen.
                    StringBuilder sb = new StringBuilder(pair.Value.ToString());
                    // Contains looks only at keys, and the loop stops at the first padded form not
                    // yet present. A third column with the same caption therefore gets two
                    // trailing spaces.
                    while (values.Contains(sb.ToString()))
                        sb.Append(" ");
                    values.Add(sb.ToString(), pair.Key);
                }
                catch (NotSupportedException)
                {
                    // Same padding as in the ArgumentException handler.
                    StringBuilder sb = new StringBuilder(pair.Value.ToString());
                    while (values.Contains(sb.ToString()))
                        sb.Append(" ");
                    values.Add(sb.ToString(), pair.Key);
                }
                catch (OutOfMemoryException)
                {
                    StringBuilder sb = new StringBuilder(pair.Value.ToString());
                    while (values.Contains(sb.ToString()))
                        sb.Append(" ");
                    values.Add(sb.ToString(), pair.Key);
                }
                catch (InvalidOperationException)
                {
                    StringBuilder sb = new StringBuilder(pair.Value.ToString());
                    while (values.Contains(sb.ToString()))
                        sb.Append(" ");
                    values.Add(sb.ToString(), pair.Key);
                }
            }
            return values;
        }
        /// <summary>
        /// Recipients are joined with commas. The mail methods then turn the commas into
        /// semicolons. An empty list gives an empty string.
        /// </summary>
        private string getRecipients(report reportObj)
        {
            // Recipients are read from reportObj.recipients in their stored order.
            StringBuilder sb = new StringBuilder("");
            foreach (string recipient in reportObj.recipients)
            {
                // The comma goes before every recipient except the first, so ["a", "b", "c"] gives
                // "a,b,c" and a single recipient gives that address alone.
                if (sb.Length > 0)
                    sb.Append(",");

                sb.Append(recipient);
            }
            return sb.ToString();
        }
        /// <summary>
        /// Plain-text report mail. The body is assembled in a fixed order: do-not-reply text, the
        /// note if placed at the front, site and server lines, then a link notice and one /data/
        /// link per file when the files cannot be attached, then the note if placed at the back.
        /// The SendMailError from the mail service is returned unchanged.
        /// </summary>
        private SendMailError emailReports(report reportObj, string[] fileAttachments, string[] fileNames, string emailLists, bool sendURLs)
        {
            string subject = null;
            string note = null;

            // The subject is either the product name followed by the report name, or the user's
            // own subject.
            ReportEmailSubjectType ReportEmailSubjectAutomatic = (ReportEmailSubjectType)Enum.Parse(ReportEmailSubjectType.Automatic.GetType(), reportObj.emailSubjectType.ToString());
            // Parsing the stored subject type through its string form maps it onto
            // ReportEmailSubjectType by member name. An automatic subject is the product name, a
            // space and the report name, for example "<product> Floor3".
            if (ReportEmailSubjectAutomatic == ReportEmailSubjectType.Automatic)
            {
                // The product name is requested with the SMTP message encoding setting.
                string LANG_PRODUCT_NAME = Common.getProductName(GS, GS.gs_smtpMsgEncoding);
                subject = string.Format("{0}", LANG_PRODUCT_NAME);
                subject = subject+ " " +reportObj.reportName;
            }
            else
            {
                // A user-chosen subject is used as given. No product name is prepended.
                subject = string.Format("{0}", reportObj.emailSubject);
            }

            note = reportObj.emailNote;

            string siteName = GS.gs_siteName;

            double size;

            //Calling Mail object service
            IMail mailObj = Common.UnityContainer.Resolve<IMail>();
            mailObj.LangID = LangID;

            // This decides whether the files go as attachments or as /data/ links, and records the
            // total size on the report.
            bool attachmentsCanBeSent = mailObj.attachmentsCanBeSent(fileAttachments, out size);
            // The size is written back to the report object, so the caller can read it after the
            // send.
            reportObj.ReportSize = size;

            // Lines are separated with CRLF throughout the body.
            StringBuilder body = new StringBuilder(_LangObject.getString(_LangID, "SDE_PLEASE_DO_NOT"));
            body.Append("\r\n\r\n");

            ReportEmailNoteType ReportEmailNoteNoteAtFront = (ReportEmailNoteType)Enum.Parse(ReportEmailNoteType.None.GetType(), reportObj.emailNoteType.ToString());
            // Note placement is parsed from the stored note type the same way as the subject type.
            // NoteAtFront puts the note after the opening line, followed by blank lines.
            if (ReportEmailNoteNoteAtFront == ReportEmailNoteType.NoteAtFront)
            {
                body.AppendFormat("{0} \r\n", reportObj.emailNote);
                body.Append("\r\n\r\n");
            }

            body.AppendFormat("{0}: {1}\r\n", _LangObject.getString(_LangID, "SDE_SITE_NAME"), siteName);
            // The server line uses Base.LocalServerDNSName, not the _ServerName field.
            body.AppendFormat("{0}: {1}\r\n\r\n", _LangObject.getString(_LangID, "SDE_SERVER"), Base.LocalServerDNSName);

            // The link notice, and the links below, are written only when attachments cannot be
            // sent. Otherwise the files travel as attachments and the body carries no links.
            if (!attachmentsCanBeSent)
                body.AppendFormat("{0}\r\n\r\n", _LangObject.getString(_LangID, "SDE_LINK_REPORT_BELOW"));

            // The mail service expects a semicolon-separated address list.
            emailLists = emailLists.Replace(",", ";");

            if (!attachmentsCanBeSent)
            {
                // Each non-empty name becomes "<_baseURL>/data/<name>" on its own line, for
                // example "<base>/data/Floor357.htm". Null or empty entries are skipped, so the
                // name array may contain gaps.
                for (int i = 0; i < fileNames.Length; i++)
                {
                    if (fileNames[i] != null && fileNames[i].Length != 0)
                    {
                        body.AppendFormat("{0}/data/{1}\r\n", _baseURL, fileNames[i]);
                    }
                }
            }
            ReportEmailNoteType ReportEmailNoteNoteAtBack = (ReportEmailNoteType)Enum.Parse(ReportEmailNoteType.None.GetType(), reportObj.emailNoteType.ToString());
            // One stored value is parsed for both checks, so the note appears at the front or at
            // the back, never both. Any other note type leaves it out.
            if (ReportEmailNoteNoteAtBack == ReportEmailNoteType.NoteAtBack)
            {
                body.Append("\r\n\r\n");
                body.AppendFormat("{0} \r\n", reportObj.emailNote);
            }

            // Send final mail
            string mailServer = Common.emptyIfNull(GS.gs_smtpServer);
            string mailFrom = Common.emptyIfNull(GS.gs_smtpFromAddress);

            string mailUserName = GS.gs_smtpUsername;
            string mailUserPass = GS.gs_smtpPassword;

            int mailPortNumber = GS.gs_smtpPort;

            // Send the final email using the mail service
            return mailObj.SendMail(emailLists, subject, body.ToString(), fileAttachments, attachmentsCanBeSent, LogEntryCategories.Reporting,
                                                            LogEntrySubCategories.EmailReport, LogEntrySubSubCategories.None);
        }

        /// <summary>
        /// The policy ID depends on the report subtype, taking the first task or policy where there
        /// are several. It selects the stored setting for whether results are sent as HTML content.
        /// Without a matching row the mail stays HTML. The subtype casts throw if iType does not
        /// match the object's class.
        /// </summary>
        private SendMailError emailAuditDetails(report reportObj, string[] fileAttachments, string[] fileNames, string emailLists, bool sendURLs)
        {
            string siteName = GS.gs_siteName;

            double size;
            // HTML stays the default unless a stored row for the policy says otherwise.
            bool isHTMLContent = true;
            ReportDB objReportDB = new ReportDB(GS.Dsn);

            DataTable dtResultAttachment = null;

            // Report types not matched below keep policy ID 0, and that 0 is still passed to the
            // lookup.
            int policyID = 0;

            // Each branch casts reportObj to the class of its type. Where a report covers several
            // tasks or policies the first ID is taken, so an empty ID array throws
            // IndexOutOfRangeException.
            if (reportObj.iType == (int)ReportType.auditCheck)
            {
                AuditCheckTaskReport tmpAuditCheckTaskReport = (AuditCheckTaskReport)reportObj;
                policyID = tmpAuditCheckTaskReport.TaskIDs[0];
            }
            else if (reportObj.iType == (int)ReportType.PasswordReport)
            {
                PasswordAuditReport tmpPasswordAuditReport = (PasswordAuditReport)reportObj;
                policyID = tmpPasswordAuditReport.PolicyIDs[0];
            }
            else if (reportObj.iType == (int)ReportType.SecurityEmailReport)
            {
                SecurityEmailReport tmpSecurityEmailReport = (SecurityEmailReport)reportObj;
                policyID = tmpSecurityEmailReport.PolicyID;
            }
            else if (reportObj.iType == (int)ReportType.firmwareUpgradeScheduleOnlyReport)
            {
                FirmwareAuditNotificationCheckReport tmpFirmwareAuditNotificationCheckReport = (FirmwareAuditNotificationCheckReport)reportObj;
                policyID = tmpFirmwareAuditNotificationCheckReport.policyID;
            }
            else if (reportObj.iType == (int)ReportType.FirmwareMonitorAndUpgradeReport || reportObj.iType == (int)ReportType.FirmwareMonitorOnlyReport)
            {
                FirmwareAuditReport tmpFirmwareAuditReport = (FirmwareAuditReport)reportObj;
                policyID = tmpFirmwareAuditReport.policyID;
            }
            else if (reportObj.iType == (int)ReportType.CertificateManagementReport)
            {
                CertificateManagementAuditReport tmpCertManagementAuditReport = (CertificateManagementAuditReport)reportObj;
                policyID = tmpCertManagementAuditReport.PolicyIDs[0];
            }

            // The lookup is keyed by both the policy ID and the numeric report type.
            dtResultAttachment = objReportDB.GetResultAttachmentByPolicyId(policyID, reportObj.iType);
            if (dtResultAttachment != null && dtResultAttachment.Rows.Count > 0)
            {
                // The setting is stored as text and must read "True" or "False", otherwise
                // Convert.ToBoolean throws FormatException.
                isHTMLContent = Convert.ToBoolean(dtResultAttachment.Rows[0]["ResultAsAttachment"].ToString());
            }

            //Calling Mail object service
            IMail mailObj = Common.UnityContainer.Resolve<IMail>();
            //Reset the lang id (causes bugs like #74209) 
            mailObj.LangID = LangID;
            // Same size check as in emailReports. The result chooses between attachments and
            // links.
            bool attachmentsCanBeSent = mailObj.attachmentsCanBeSent(fileAttachments, out size);

            reportObj.ReportSize = size;
            StringBuilder detailsBuilder = new StringBuilder();
            // The details are an HTML table of one-cell rows: site name first, then server name.
            detailsBuilder.Append("<table><tr><td>");
            detailsBuilder.AppendFormat("{0}: {1}", _LangObject.getString(_LangID, "SDE_SITE_NAME"), siteName);
            detailsBuilder.Append("</td></tr>");
            detailsBuilder.Append("<tr><td>");
            detailsBuilder.AppendFormat("{0}: {1}", _LangObject.getString(_LangID, "SDE_SERVER"), Base.LocalServerDNSName);
            detailsBuilder.Append("</td></tr>");

            // The row opened here for the links stays open through the loop below and is closed by
            // the final append.
            if (!attachmentsCanBeSent)
            {
                detailsBuilder.Append("<tr><td>");
                detailsBuilder.AppendFormat("{0}", _LangObject.getString(_LangID, "SDE_LINK_REPORT_BELOW"));
                detailsBuilder.Append("</td></tr>");
                detailsBuilder.Append("<tr><td>");
            }

            // As in emailReports, the recipient list is converted to semicolon separation for the
            // mail service.
            emailLists = emailLists.Replace(",", ";");
            string strFileNameURL = "";

            if (!attachmentsCanBeSent)
            {
                for (int i = 0; i < fileNames.Length; i++)
                {
                    if (fileNames[i] != null && fileNames[i].Length != 0)
                    {
                        strFileNameURL = string.Format("{0}/data/{1}", _baseURL, fileNames[i]);
                        // Each link is an anchor whose text is the URL itself. Anchors are
                        // appended one after another in the same cell with no separator.
                        strFileNameURL = "<a href='" + strFileNameURL + "' rel=\"noopener noreferrer\">" + strFileNameURL + "</a>";
                        detailsBuilder.Append(strFileNameURL);
                    }
                }
            }
            detailsBuilder.Append("</td></tr></table>");

            // The user's note comes before the HTML details table, and the whole body goes out as
            // one message.
            string tmpContent = reportObj.emailNote + detailsBuilder.ToString();
            // The subject is emailSubject as stored, because no automatic subject is built on this
            // path. isHTMLContent from the stored setting is passed last.
            return mailObj.SendMail(emailLists, reportObj.emailSubject, tmpContent, fileAttachments, attachmentsCanBeSent, true, LogEntryCategories.Reporting,
                                            LogEntrySubCategories.EmailReport, LogEntrySubSubCategories.None, isHTMLContent);
        }

        /// <summary>
        /// The report is written as HTML to a new temporary file. The caller receives that path and
        /// is responsible for the file.
        /// </summary>
        public ReportError viewReport(report reportObj, out string fileName, CommunicationSystem comm)
        {
            // A null report is rejected before any temporary file is created.
            if (reportObj == null)
                throw new ArgumentNullException("reportObj");

            // GetTempFileName creates an empty file with a .tmp extension and returns its path.
            // The HTML writer writes into that file, so the name does not end in .htm.
            fileName = Path.GetTempFileName();

            // Only the HTML key is present, and writeReports is called with REPORT_FORMAT_HTML, so
            // the CSV and XML branches never look up their missing keys.
            ListDictionary formatToFileMap = new ListDictionary();
            formatToFileMap.Add(REPORT_FORMAT_HTML, fileName);

            // comm is passed through. Only the audit-check and password writers in writeReports
            // take it.
            return writeReports(reportObj, formatToFileMap, REPORT_FORMAT_HTML, comm);
        }
        /// <summary>
        /// Core writer shared by viewReport, sendReportNow and exportReportNow. fileNames maps each
        /// format code to its output path and must hold a path for every format that reportFormat
        /// selects. The result is OK, or the error of the last format whose writer failed.
        /// </summary>
        private ReportError writeReports(report reportObj, ListDictionary fileNames, int  reportFormat, CommunicationSystem comm)
        {
            // This switches _LangID and the thread culture to the report's culture for the whole
            // write. Every caption, date and number formatted below follows that culture.
            // resetCurrentLanguageCulture at the end restores both. An exception thrown before
            // that point leaves the report culture in place on this thread and this instance.
            this.setReportLanguageCulture(reportObj.culture);
            // The writer is created after the culture switch, so it receives the report's language
            // ID. Creating it earlier would give it the instance language.
            ReportWriter rw = new ReportWriter(GS, _LangObject, _LangID, reportObj);
            // err stays OK unless a format writer fails, so an unknown format code returns OK with
            // nothing written.
            ReportError err = ReportError.OK;
            // Enum.Parse on the decimal string of iType turns any integer into a ReportType. A
            // value with no named member still parses and ends up in the default branches below.
            rw._ReportType = (ReportType)Enum.Parse(ReportType.asset.GetType(), reportObj.iType.ToString());

            // The column table is built in the report's language, because _LangID has already been
            // switched.
            Hashtable allItems = Construct_AllItemsHashTable(rw._ReportType);
            // Audit-check and plugin reports have their own writers and column sets. The unit
            // captions and the group, application and availability captions are added for the
            // other types only.
            if (reportObj.iType != (int)ReportType.auditCheck && reportObj.iType != (int)ReportType.plugin)
                AddNonSelectableFields(ref allItems);
            // The writer looks up every column header in this table. This includes the unit and
            // other non-selectable columns added through the query, so those keys must be present
            // here.
            rw._AllColumns = allItems;

            // Built-in reports get the type title alone. Saved reports get the type title and
            // their own name.
            rw.Title = generateReportTitle(reportObj.reportID, rw._ReportType, reportObj.reportName);
            rw.Comment = reportObj.comment;

            // Empty group or app strings leave the writer's own defaults in place.
            if (reportObj.groups.Length > 0)
            {
                rw.Groups = reportObj.groups;
            }

            if (reportObj.apps.Length > 0)
            {
                rw.Apps = reportObj.apps;
            }

            // The column string is worked on as a local copy, so the saved report's columns are
            // not changed.
            string reportColumns = reportObj.columns;
            // Custom columns that have been disabled since the report was saved are removed before
            // any SQL column list is built from this string.
            removeDisabledColumns(ref reportColumns, rw._ReportType);
            // Group-by columns go to the writer and the database layer unchanged. Disabled custom
            // columns are not removed from them.
            rw.GroupByColumns = reportObj.groupByColumns;

            DateTime startDate, endDate;
            bool bAllRecords, bLatestRecords;
            startDate = SqlDateTime.MinValue.Value;
            endDate = SqlDateTime.MinValue.Value;
            bAllRecords = false;
            bLatestRecords = false;
            // getReportDates assigns all four out values, so the values assigned above are always
            // replaced.
            getReportDates(reportObj, out startDate, out endDate, out bAllRecords, out bLatestRecords);
            rw.StartDate = startDate;
            rw.EndDate = endDate;
            rw._bAllRecords = bAllRecords;
            rw._bLatestRecords = bLatestRecords;

            // The writer gets the site, company and server names for its headers.
            rw.SiteName = GS.gs_siteName;
            rw.CompanyName = GS.gs_companyName;
            rw.ServerName = Base.LocalServerDNSName;

            // This runs before the prefixes such as p_printerID are added below, so unit columns
            // are derived only from the user's own columns.
            if (reportObj.iType != (int)ReportType.auditCheck && reportObj.iType != (int)ReportType.plugin)
                addUnitColumns(ref reportColumns);
            // The dead-queue group needs a queue column. It is added only for report types whose
            // query joins queue data, so every type whose query has no q_ columns is excluded
            // here.
            if (rw._ReportType != ReportType.computerAsset
                && rw._ReportType != ReportType.networkPrinting && rw._ReportType != ReportType.directPrinting
                && rw._ReportType != ReportType.ADDeadEntries
                && rw._ReportType != ReportType.auditCheck
                && rw._ReportType != ReportType.FleetSecurity
                && rw._ReportType != ReportType.McAfeeEnhancedSecurity
                && rw._ReportType != ReportType.SupplyReport
                && rw._ReportType != ReportType.firmwareUpgrade
                && rw._ReportType != ReportType.PasswordReport
                && rw._ReportType != ReportType.SecurityEmailReport
                && rw._ReportType != ReportType.plugin)
            {
                addQueueColumn(ref reportColumns, reportObj.groups);
            }

            ReportDB dbObj = new ReportDB(GS.Dsn);

            // dtAll stays null for types with no case below, which later becomes an empty table.
            DataTable dtAll = null;
            switch (rw._ReportType)
            {
                case ReportType.asset:
                case ReportType.status:
                case ReportType.pageCountHist:
                case ReportType.alert:
                case ReportType.statusHist:            
                case ReportType.securityAudit:
                    {
                        // The printer ID is always put first in the column list whether or not the
                        // user chose it. The writer and the grouping rely on it being present.
                        reportColumns = "p_printerID"+","+ reportColumns;
                        // The last argument carries app IDs. Only the app-distribution report
                        // passes reportObj.apps, and the other printer types pass an empty string.
                        // Tables["Table"] returns null when no table of that name exists, which
                        // also ends as an empty table.
                        dtAll = dbObj.getAllDevicesForReport(rw._ReportType, reportColumns, reportObj.groupByColumns, reportObj.groups, startDate, endDate, bAllRecords, bLatestRecords, "").Tables["Table"];
                        break;
                    }
                case ReportType.plugin:
                    {
                        // Plugin reports get no printer ID prefix and no date range.
                        dtAll = dbObj.getPluginDetailsForReport(reportColumns, reportObj.groupByColumns, reportObj.groups).Tables["Table"];
                        break;
                    }
                case ReportType.FleetSecurity:
                    {
                        // Fleet-security rows are keyed by pss_printerID rather than p_printerID.
                        // The IN-list fragment is the same one passed for the enhanced-security,
                        // computer and supply queries.
                        reportColumns = "pss_printerID" + "," + reportColumns;
                        // The parenthesised list is passed through verbatim to the database layer
                        // as an SQL IN-list fragment. Its contents must stay a valid comma list
                        // inside parentheses.
                        dtAll = dbObj.getFleetSecurityInfoForReport(reportColumns, reportObj.groupByColumns, reportObj.groups, startDate, endDate, bAllRecords, "(1, 10, 11, 12, 13, 15, 22)").Tables["Table"];
                        break;
                    }
                case ReportType.McAfeeEnhancedSecurity:
                    {
                        reportColumns = "pss_printerID" + "," + reportColumns;

                        // Unlike the fleet-security query, this one also receives bLatestRecords.
                        dtAll = dbObj.getMcafeeSecurityInfoForReport(reportColumns, reportObj.groupByColumns, reportObj.groups, startDate, endDate, bAllRecords, bLatestRecords, "(1, 10, 11, 12, 13, 15, 22)").Tables["Table"];
                        break;
                    }
                case ReportType.jobAccounting:
                    {
                        // Job reports are capped at the configured row limit. The writer receives
                        // the same limit, so it can tell the reader when the output was cut off.
                        int nMaxRows = GS.gs_reportMaxRows;
                        rw.ReportMaxRows = nMaxRows;
                        //CR#503000328
                        dtAll = dbObj.getAllJobsForReport(reportColumns, reportObj.groupByColumns, startDate, endDate, reportObj.jobTypes, reportObj.iPeriodType, nMaxRows).Tables["Table"];
                        break;
                    }
                case ReportType.userSummary:
                    {
                        // The user-summary query uses only the group-by columns and the dates. The
                        // selected columns and groups are not passed.
                        dtAll = dbObj.getUserSummaryForReport(reportObj.groupByColumns, startDate, endDate, bAllRecords).Tables["Table"];
                        break;
                    }
                case ReportType.computerAsset:
                    {
                        dtAll = dbObj.getComputersForReport(reportColumns, reportObj.groupByColumns, reportObj.groups, startDate, endDate, bAllRecords, "(1, 10, 11, 12, 13, 15, 22)").Tables["Table"];
                        break;
                    }
                case ReportType.directPrinting:
                case ReportType.networkPrinting:
                    {
                        // Queue queries take no date range.
                        dtAll = dbObj.getQueuesForReport(rw._ReportType, reportColumns, reportObj.groupByColumns, reportObj.groups).Tables["Table"];
                        break;
                    }
                case ReportType.ADDeadEntries:
                    {
                        // The dead-entries query receives the numeric value of
                        // QueueStatusType.NoLongerExists as its status filter.
                        dtAll = dbObj.getADDeadEntriesForReport(rw._ReportType, reportColumns, reportObj.groupByColumns, reportObj.groups, (int)QueueStatusType.NoLongerExists).Tables["Table"];
                        break;
                    }
                case ReportType.changeHistory:
                    {
                        dtAll = dbObj.getChangeHistoryForReport(reportColumns, reportObj.groupByColumns, reportObj.groups, startDate, endDate, bAllRecords).Tables["Table"];
                        // Change-history rows are transformed in place using the writer's language
                        // ID.
                        DevicePropertyHistoryHelper.TransformChangeHistoryDataTable(dtAll, GS, rw.LangID);
                        break;
                    }
                case ReportType.firmwareUpgradeScheduleOnlyReport:
                    {
                        // The policy-based queries return a DataTable directly and take only the
                        // policy ID. Selected columns, groups and dates are not used.
                        dtAll = dbObj.GetPrinterUpgradeScheduleReport(reportObj.policyID);
                        break;
                    }
                case ReportType.firmwareUpgrade:
                    {
                        // The firmware query returns rows with a pur_groups list per printer. The
                        // loop below applies the report's group selection in memory.
                        dtAll = dbObj.getFirmwareUpgradeForReport(reportColumns, reportObj.groupByColumns, reportObj.groups, startDate, endDate, bAllRecords, bLatestRecords).Tables["Table"];

                        // Do the in-group filter
                        string[] allowableGroupsArray = reportObj.groups.Split(',').Select(x => x.Trim()).ToArray();
                        // The filtering works on a copy because the extra InGroup column and
                        // DataTable.Select are needed to pick rows. dtAll is then emptied and
                        // refilled with just those rows.
                        DataTable tempTable2 = dtAll.Copy();
                        // InGroup is added to the copy only. dtAll gets the same column just
                        // before the rows are imported back.
                        tempTable2.Columns.Add("InGroup", typeof(bool));

                        for (int i = 0; i < tempTable2.Rows.Count; i++)
                        {
                            // A printer's groups are split and trimmed the same way as the allowed
                            // list, and a DBNull value gives a single empty entry. For example,
                            // allowed "5, 7" and printer "7,9" intersect in "7", so that row is
                            // kept.
                            string[] printerGroupsArray = tempTable2.Rows[i]["pur_groups"].ToString().Split(',').Select(x => x.Trim()).ToArray();
                            // When the allowed list contains group 3, every row is kept. Otherwise
                            // a row is kept only if at least one of its groups appears in the
                            // allowed list.
                            if (allowableGroupsArray.Contains("3"))
                                tempTable2.Rows[i]["InGroup"] = true;
                            else
                            {
                                // Intersect compares the strings exactly, so "07" and "7" count as
                                // different groups.
                                var matches = allowableGroupsArray.Intersect(printerGroupsArray);

                                if (matches.Count() > 0)
                                    tempTable2.Rows[i]["InGroup"] = true;
                                else
                                    tempTable2.Rows[i]["InGroup"] = false;
                            }
                        }
                        // DataTable.Select with this filter returns rows still attached to
                        // tempTable2. ImportRow copies them into dtAll, so dtAll must already have
                        // the InGroup column for the schemas to match.
                        DataRow[] filteredRows = tempTable2.Select("InGroup = true");
                        // The column must exist before the import, and Rows.Clear keeps the
                        // schema. dtAll therefore ends with only the rows marked true.
                        dtAll.Columns.Add("InGroup", typeof(bool));
                        dtAll.Rows.Clear();
                        foreach (DataRow row in filteredRows)
                        {
                            dtAll.ImportRow(row);
                        }
                        // pur_groups and InGroup exist only for filtering and are removed so they
                        // never show up as report columns.
                        dtAll.Columns.Remove("pur_groups");
                        // After this removal dtAll has the query's columns except pur_groups.
                        dtAll.Columns.Remove("InGroup");
                        // end Do the in-group filter
                        break;
                    }
                case ReportType.SupplyReport:
                    {
                        bool isAdded_MaxCapacity = false;
                        bool isAdded_PercentageLevel = false;
                        bool isAdded_TonerSerialNumber = false;
                        // Capacity, level and serial number are needed to compute the displayed
                        // values even when the user did not select them. Each flag records whether
                        // the column was added here, so that it can be removed again before
                        // output.
                        if (!reportColumns.Contains("s_prtMarkersSuppliesMaxCapacity"))
                        {
                            // Contains is a substring test on the whole column string, so a
                            // selected column whose name contains this one also counts as present.
                            reportColumns += ",s_prtMarkersSuppliesMaxCapacity";
                            isAdded_MaxCapacity = true;
                        }

                        if (!reportColumns.Contains("s_prtMarkersSuppliesLevel"))
                        {
                            reportColumns += ",s_prtMarkersSuppliesLevel";
                            isAdded_PercentageLevel = true;
                        }


                        if (!reportColumns.Contains("s_TonerSerialNumber"))
                        {
                            reportColumns += ",s_TonerSerialNumber";
                            isAdded_TonerSerialNumber = true;
                        }

                        // MSSU and MSC are aliased helper columns for the supply unit and supply
                        // class. They are read during conversion and removed afterwards.
                        reportColumns = "p_printerID" + "," + reportColumns + ",s_prtMarkersSuppliesSupplyUnit MSSU,s_prtMarkersSuppliesClass MSC";

                        // The helper columns MSSU and MSC come back with every row, and the
                        // printer ID is first in the column list.
                        dtAll = dbObj.getSupplyInfoForReport(reportColumns, reportObj.groupByColumns, reportObj.groups, startDate, endDate, bAllRecords, bLatestRecords, "(1, 10, 11, 12, 13, 15, 22)").Tables["Table"];
                        // The clone keeps the schema but switches capacity and level to strings,
                        // so numbers can be replaced with text such as "500 pages", "None" or a
                        // percentage. The original typed table could not hold that text.
                        DataTable dtAllNew = dtAll.Clone();
                        // DataType can be changed here only because the clone holds no rows yet.
                        // The change must come before the import loop.
                        dtAllNew.Columns["s_prtMarkersSuppliesMaxCapacity"].DataType = typeof(System.String);
                        dtAllNew.Columns["s_prtMarkersSuppliesLevel"].DataType = typeof(System.String);

                        if (dtAll != null)
                        {
                            // ImportRow stores the numeric capacity and level in the string
                            // columns as their text, and Convert.ToInt32 below parses that text
                            // back. A DBNull capacity or level makes Convert.ToInt32 throw
                            // InvalidCastException.
                            foreach (DataRow dr in dtAll.Rows)
                            {
                                dtAllNew.ImportRow(dr);
                            }

                            // These are declared once, but each row assigns both unit and value in
                            // one of the branches below, so nothing carries over between rows.
                            string value = "";
                            int percentage = 0;
                            string unit = "";
                            foreach (DataRow dr in dtAllNew.Rows)
                            {
                                // A positive capacity becomes "<capacity> <unit name>". -1 means
                                // no capacity and shows None. 0, or any value below -1, shows
                                // Unknown.
                                if (Convert.ToInt32(dr["s_prtMarkersSuppliesMaxCapacity"]) > 0)
                                {
                                    // For a capacity of 500 the text is "500 " followed by the
                                    // unit name that getMarkerUnitString returns for the row's
                                    // MSSU code.
                                    unit = Convert.ToString(dr["s_prtMarkersSuppliesMaxCapacity"]) + " "
                                         + Common.getMarkerUnitString(_LangObject, _LangID, Convert.ToInt32(dr["MSSU"]));
                                }
                                if (Convert.ToInt32(dr["s_prtMarkersSuppliesMaxCapacity"]) == -1)
                                {
                                    unit = _LangObject.getString(_LangID, "SDE_NONE");
                                }
                                else if (Convert.ToInt32(dr["s_prtMarkersSuppliesMaxCapacity"]) == 0 ||
                                        Convert.ToInt32(dr["s_prtMarkersSuppliesMaxCapacity"]) < -1)
                                {
                                    unit = _LangObject.getString(_LangID, "SDE_UNKNOWN");
                                }

                                // A non-negative level becomes a percentage of capacity. A
                                // capacity of 0 gives "0". For example, a level of 250 against a
                                // capacity of 500 gives "50".
                                if (Convert.ToInt32(dr["s_prtMarkersSuppliesLevel"]) >= 0)
                                {
                                    // The level is widened to long to match CalcPercentage's
                                    // parameters.
                                    long level = Convert.ToInt32(dr["s_prtMarkersSuppliesLevel"]);
                                    if (Convert.ToInt32(dr["s_prtMarkersSuppliesMaxCapacity"]) == 0)
                                    {

                                        // A zero capacity reports "0" without dividing.
                                        value = "0";
                                    }
                                    else if (level > Convert.ToInt32(dr["s_prtMarkersSuppliesLevel"]))
                                    {
                                        if (unit == _LangObject.getString(_LangID, "SDE_UNKNOWN"))
                                        {
                                            value = "0";
                                        }
                                        else
                                        {
                                            value = "100";
                                        }
                                    }
                                    else
                                    {
                                        // CalcPercentage clamps to 0..100 and returns 0 for a
                                        // capacity of 0 or below. A capacity of -1 (shown as None)
                                        // with level 40 gives "0", and level 600 against capacity
                                        // 500 gives "100".
                                        percentage = CalcPercentage(Convert.ToInt32(dr["s_prtMarkersSuppliesMaxCapacity"]), level);
                                        value = percentage.ToString();
                                    }
                                }
                                else if (Convert.ToInt32(dr["s_prtMarkersSuppliesLevel"]) == -3)
                                {
                                    // Level -3 shows the not-full text when MSC equals 4 and the
                                    // OK text otherwise.
                                    if (Convert.ToInt32(dr["MSC"]) == 4) // is a tray
                                        value = _LangObject.getString(_LangID, "SDE_NOT_FULL");
                                    else
                                        value = _LangObject.getString(_LangID, "SDE_OK");
                                }
                                else
                                {
                                    // Every other negative level shows the unknown text.
                                    value = _LangObject.getString(_LangID, "SDE_UNKNOWN");
                                }

                                // The same row now holds display text in place of the raw numbers.
                                // This is why the columns were changed to string above.
                                dr["s_prtMarkersSuppliesMaxCapacity"] = unit;
                                dr["s_prtMarkersSuppliesLevel"] = value;
                                if (string.IsNullOrEmpty(Convert.ToString(dr["s_TonerSerialNumber"])))
                                {
                                    // An empty or null serial number is shown as the N/A text.
                                    dr["s_TonerSerialNumber"] = _LangObject.getString(_LangID, "SDE_NA");
                                }
                            }

                            // The helper columns and any columns added only for the calculation
                            // are removed. The output then has exactly the user's columns plus the
                            // printer ID.
                            dtAllNew.Columns.Remove("MSSU");
                            dtAllNew.Columns.Remove("MSC");
                            if (isAdded_MaxCapacity) dtAllNew.Columns.Remove("s_prtMarkersSuppliesMaxCapacity");
                            if (isAdded_PercentageLevel) dtAllNew.Columns.Remove("s_prtMarkersSuppliesLevel");
                            if (isAdded_TonerSerialNumber) dtAllNew.Columns.Remove("s_TonerSerialNumber");
                            // The converted copy replaces dtAll, so the writer sees the text
                            // values and not the raw numbers.
                            dtAll = dtAllNew;
                        }

                        break;
                    }
                case ReportType.auditCheck:
                    {
                        // No query runs for these three types. Their writers below fetch or
                        // receive their own data.
                        break;
                    }
                case ReportType.PasswordReport:
                    {
                        break;
                    }
                case ReportType.SecurityEmailReport:
                    {
                        break;
                    }
                 case ReportType.GalleryAppDistributionReport:
                    {
                        // IsAppAvail is appended after the user's columns. Its header comes from
                        // AddNonSelectableFields.
                        reportColumns = "p_printerID" + "," + reportColumns +",IsAppAvail";
                        dtAll = dbObj.getAllDevicesForReport(rw._ReportType, reportColumns, reportObj.groupByColumns, reportObj.groups, startDate, endDate, bAllRecords, bLatestRecords, reportObj.apps).Tables["Table"];
                        break;
                    }
                case ReportType.FirmwareMonitorOnlyReport:
                    {
                        dtAll = dbObj.GetPrinterUpgradeMonitorOnlyReport(reportObj.policyID);
                        break;
                    }
                case ReportType.FirmwareMonitorAndUpgradeReport:
                    {
                        dtAll = dbObj.GetPrinterUpgradeMonitorAndUpgradeReport(reportObj.policyID);
                        break;
                    }                
            }

            // Report types with no query above, such as the audit and policy types, get an empty
            // table. Their dedicated writers fetch their own data.
            rw.Data = dtAll == null ? new DataTable() : dtAll;

            ReportError tempError;

            // Each format is written independently. err keeps the last failing format's error, so
            // a later success does not hide an earlier failure, and one failure does not stop the
            // other formats.
            if (reportFormat == REPORT_FORMAT_ALL || reportFormat == REPORT_FORMAT_HTML)
            {
                // tempError starts as Unspecified so that each format's result is judged on its
                // own.
                tempError = ReportError.Unspecified;
                switch (rw._ReportType)
                {
                    // These types all use the generic table writer over rw.Data.
                    case ReportType.asset:
                    case ReportType.status:
                    case ReportType.pageCountHist:
                    case ReportType.alert:
                    case ReportType.statusHist:
                    case ReportType.jobAccounting:
                    case ReportType.computerAsset:
                    case ReportType.networkPrinting:
                    case ReportType.directPrinting:
                    case ReportType.ADDeadEntries:
                    case ReportType.securityAudit:
                    case ReportType.firmwareUpgrade:
                    case ReportType.FleetSecurity:
                    case ReportType.McAfeeEnhancedSecurity:
                    case ReportType.GalleryAppDistributionReport:
                        // Every format looks up its file by format key in the map. The map must
                        // hold a path for every format that reportFormat asks for, and the send
                        // and export paths build it the same way.
                        tempError = rw.WriteHTML((string)fileNames[REPORT_FORMAT_HTML]);
                        break;
                    case ReportType.userSummary:
                        tempError = rw.WriteUserSummaryData((string)fileNames[REPORT_FORMAT_HTML]);

                        break;
                    case ReportType.enterpriseSummary:
                        // No query runs for enterpriseSummary, so its writer receives an empty
                        // Data table.
                        tempError = rw.WriteEnterpriseSummaryHTML((string)fileNames[REPORT_FORMAT_HTML]);
                        break;
                    case ReportType.volumeBreakdown:
                        // volumeBreakdown has no query above either. Its writer receives the
                        // processed column string instead of data.
                        tempError = rw.WriteVolumeBreakdownHTML(reportColumns, (string)fileNames[REPORT_FORMAT_HTML]);
                        break;
                    case ReportType.changeHistory:
                        tempError = rw.WriteHtmlChangeHistoryData((string)fileNames[REPORT_FORMAT_HTML]);
                        break;
                    case ReportType.auditCheck:
                        // The audit-style writers cast reportObj to the subtype that matches the
                        // report type, so a plain report object with such an iType throws
                        // InvalidCastException here.
                        tempError = rw.WriteHtmlConfigTask((string)fileNames[REPORT_FORMAT_HTML], (AuditCheckTaskReport)reportObj, comm, startDate, endDate, bAllRecords, bLatestRecords);
                        break;
                    case ReportType.xdmConfiguration:
                        // The comment is cleared before writing only for xdmConfiguration. No
                        // query ran for this type either.
                        rw.Comment = "";
                        tempError = rw.WriteHtmlXdmConfiguration((string)fileNames[REPORT_FORMAT_HTML], reportObj);
                        break;
                    case ReportType.PasswordReport:
                        tempError = rw.WriteHtmlPasswordPolicy((string)fileNames[REPORT_FORMAT_HTML], (PasswordAuditReport)reportObj, comm, startDate, endDate, bAllRecords, bLatestRecords);
                        break;
                    case ReportType.SecurityEmailReport:
                        tempError = rw.WriteHtmlSecurityAudit((string)fileNames[REPORT_FORMAT_HTML], (SecurityEmailReport)reportObj);
                        break;
                    case ReportType.FirmwareMonitorOnlyReport:
                        tempError = rw.WriteHtmlirmwareMonitor((string)fileNames[REPORT_FORMAT_HTML], (FirmwareAuditReport)reportObj);
                        break;
                    case ReportType.FirmwareMonitorAndUpgradeReport:
                        tempError = rw.WriteHtmlFirmwareMonitorAndUpgrade((string)fileNames[REPORT_FORMAT_HTML], (FirmwareAuditReport)reportObj);
                        break;
                    case ReportType.firmwareUpgradeScheduleOnlyReport:
                        tempError = rw.WriteHtmlUpgradeScheduleOnly((string)fileNames[REPORT_FORMAT_HTML], (FirmwareAuditNotificationCheckReport)reportObj);
                        break;
                    case ReportType.CertificateManagementReport:
                        tempError = rw.WriteHtmlCertificatePolicy((string)fileNames[REPORT_FORMAT_HTML], (CertificateManagementAuditReport)reportObj);
                        break;
                    default:
                        // Any other type, including a number parsed without a named member, uses
                        // the generic writer, over an empty table when no query ran.
                        tempError = rw.WriteHTML((string)fileNames[REPORT_FORMAT_HTML]);
                        break;
                }
                // Only a failure overwrites err, so earlier results are kept.
                if (tempError != ReportError.OK)
                    err = tempError;
            }
            if (reportFormat == REPORT_FORMAT_ALL || reportFormat == REPORT_FORMAT_CSV)
            {
                tempError = ReportError.Unspecified;

                // CSV dispatches the specialised types separately like HTML, but uses WriteCSV for
                // every other type, including userSummary, changeHistory and enterpriseSummary.
                if (rw._ReportType == ReportType.volumeBreakdown)
                {
                    tempError = rw.WriteVolumeBreakDownCSV(reportColumns, (string)fileNames[REPORT_FORMAT_CSV]);
                    
                }
                else if (rw._ReportType == ReportType.auditCheck)
                {
                    tempError = rw.WriteCSVConfigTask((string)fileNames[REPORT_FORMAT_CSV], (AuditCheckTaskReport)reportObj, comm, startDate, endDate, bAllRecords, bLatestRecords);                    
                }
                else if (rw._ReportType == ReportType.SecurityEmailReport)
                {
                    tempError = rw.WriteCSVSecurityAudit((string)fileNames[REPORT_FORMAT_CSV], (SecurityEmailReport)reportObj);
                }
                else if (rw._ReportType == ReportType.PasswordReport)
                {
                    tempError = rw.WriteCSVPasswordPolicy((string)fileNames[REPORT_FORMAT_CSV], (PasswordAuditReport)reportObj, comm, startDate, endDate, bAllRecords, bLatestRecords);                    
                }
                else if (rw._ReportType == ReportType.FirmwareMonitorOnlyReport)
                {
                    tempError = rw.WriteCSVFirmwareMonitor((string)fileNames[REPORT_FORMAT_CSV], (FirmwareAuditReport)reportObj);                    
                }
                else if (rw._ReportType == ReportType.FirmwareMonitorAndUpgradeReport)
                {
                    tempError = rw.WriteCSVFirmwareMonitorAndUpgrade((string)fileNames[REPORT_FORMAT_CSV], (FirmwareAuditReport)reportObj);
                }
                else if (rw._ReportType == ReportType.firmwareUpgradeScheduleOnlyReport)
                {
                    tempError = rw.WriteCSVUpgradeScheduleOnly((string)fileNames[REPORT_FORMAT_CSV], (FirmwareAuditNotificationCheckReport)reportObj);
                }
                else if (rw._ReportType == ReportType.CertificateManagementReport)
                {
                    tempError = rw.WriteCSVCertificatePolicy((string)fileNames[REPORT_FORMAT_CSV], (CertificateManagementAuditReport)reportObj);
                }
                else
                {
                    tempError = rw.WriteCSV((string)fileNames[REPORT_FORMAT_CSV]);
                }


                if (tempError != ReportError.OK)
                    err = tempError;
            }

            //(bug) CR#503007734: The job accounting report has the same name as the job report in the exported XML file
            if ((reportFormat == REPORT_FORMAT_ALL || reportFormat == REPORT_FORMAT_XML) && rw._ReportType != ReportType.volumeBreakdown &&
                rw._ReportType != ReportType.auditCheck && rw._ReportType != ReportType.PasswordReport)
            {
                // XML is skipped for volume-breakdown, audit-check and password reports. This
                // matches the file maps built by sendReportNow and exportReportNow, which create
                // no XML path for those types.
                tempError = ReportError.Unspecified;
                tempError = rw.WriteXML((string)fileNames[REPORT_FORMAT_XML]);

                if (tempError != ReportError.OK)
                    err = tempError;
            }
            // The culture is restored only on this normal return path.
            resetCurrentLanguageCulture();
            return err;
        }

        /// <summary>
        /// This returns cur as a whole percentage of max, truncated toward zero and clamped to
        /// 0..100. For example, 333 of 1000 gives 33. A max of 0 or below gives 0.
        /// </summary>
        private int CalcPercentage(long max, long cur)
        {
            // The division below is done in float and the cast truncates toward zero, so 250 of
            // 500 gives 50 and 1 of 3 gives 33.
            int percentage;
            if (max > 0)
                percentage = (int)((((float)cur) / ((float)max)) * 100);
            else
                percentage = 0;

            // Check for bounds
            if (percentage > 100)
                percentage = 100;
            // A negative level gives a negative percentage, which is raised to 0 here.
            if (percentage < 0)
                percentage = 0;
            return percentage;
        }

        /// <summary>
        /// The group string is a comma list of numeric group IDs. Entries that do not parse are
        /// logged and treated as NoParent. The queue name is appended at most once, and only if no
        /// q_ column is already selected.
        /// </summary>
        private void addQueueColumn(ref string reportColumns, string groups)
        {
            // An empty group string means no dead-queue group was chosen, so nothing is added.
            if (groups == "")
                return;
            string[] groupArray = groups.Split(',');
            foreach (string group in groupArray)
            {
                // An entry that fails to parse keeps NoParent and therefore never adds a column.
                GroupIDType parsed = GroupIDType.NoParent;
                try
                {
                    // Enum.Parse accepts member names and decimal numbers. A number with no named
                    // member still parses, and it then simply does not equal DeadQueues.
                    parsed = (GroupIDType)Enum.Parse(typeof(GroupIDType), group);
                }
                catch (System.ArgumentNullException e)
                {
                    ErrorLog.getInstance().logInfo(e.Message);
                }
                catch (System.ArgumentException e)
                {
                   ErrorLog.getInstance().logInfo(e.Message);
                }
                catch (System.OverflowException e)
                {
                    ErrorLog.getInstance().logInfo(e.Message);
                }

                // Any selected column containing "q_" counts as a queue column. After the first
                // append the string contains q_queueName, so repeated dead-queue entries add
                // nothing more.
                if (parsed == GroupIDType.DeadQueues && reportColumns.IndexOf("q_") == -1)
                {
                    // The queue column goes at the end, after any unit columns added earlier.
                    reportColumns = reportColumns + ",q_queueName";
                }
            }
        }

        /// <summary>
        /// Every selected column is kept in order and may be followed by its unit column. For
        /// example, "pmh_printCount" becomes "pmh_printCount,pmh_printCountUnit", and p_pageCount
        /// or p_powerOnCount adds p_pageCountUnit only once. The writer uses the unit columns to
        /// label counts.
        /// </summary>
        private void addUnitColumns(ref string reportColumns)
        {
            ArrayList columnsWithUnit = new ArrayList();

            // Entries are split on commas and trimmed, so the rebuilt string has no spaces around
            // names. For example "p_model, p_pageCount" becomes
            // "p_model,p_pageCount,p_pageCountUnit".
            string[] columnNames = reportColumns.Split(',');
            foreach (string colName in columnNames)
            {
                string colCopy = colName.Trim();
                // The column itself always comes first, and its unit column, if any, directly
                // after it.
                columnsWithUnit.Add(colCopy);

                // Branch order matters. The explicit extra-long checks come first, because the
                // general pmh_ rule that appends "Unit" to any pmh_ name containing "Count" would
                // otherwise produce a name with no caption. Three-tier meter names contain no
                // "Count", so they reach the last branch. p_pageCount and p_powerOnCount share one
                // p_pageCountUnit, added once.
                if (colCopy == "pmh_ExtraLongImpressionsCount")
                    columnsWithUnit.Add(string.Format("pmh_ExtraLongImpressionsUnit", colCopy));
                else if (colCopy == "pmh_ColorExtraLongImpressionsCount")
                    columnsWithUnit.Add(string.Format("pmh_ColorExtraLongImpressionsUnit", colCopy));
                else if (colCopy == "pmh_BlackExtraLongImpressionsCount")
                    columnsWithUnit.Add(string.Format("pmh_BlackExtraLongImpressionsUnit", colCopy));                             
                else if (colCopy.IndexOf("pmh_") != -1 && colCopy.IndexOf("Count") != -1)
                    columnsWithUnit.Add(string.Format("{0}Unit", colCopy));
                else if ((colCopy.Equals("p_pageCount") || colCopy.Equals("p_powerOnCount"))
                         && !columnsWithUnit.Contains("p_pageCountUnit"))
                    columnsWithUnit.Add("p_pageCountUnit");
                else if (colCopy.Equals("p_totalImpressionsCount")
                         && !columnsWithUnit.Contains("p_totalImpressionsCountUnit"))
                    columnsWithUnit.Add("p_totalImpressionsCountUnit");
                // The 3-Tiered columns will all be in WRA 5, and always be set to "Unit"
                else if (colCopy.StartsWith("pmh_ThreeTiered"))
                    columnsWithUnit.Add(string.Format("{0}Unit", colCopy));
            }

            // Joining with a trailing comma after each entry keeps every column in its original
            // position.
            StringBuilder sb = new StringBuilder();
            foreach (string col in columnsWithUnit)
            {
                sb.Append(col);
                sb.Append(',');
            }
            // This strips the trailing comma added by the loop. An empty input still yields one
            // empty entry, so the builder is never empty here.
            sb.Remove(sb.Length - 1, 1); //Remove the last comma

            // The caller's string is replaced, so later steps see the unit columns.
            reportColumns = sb.ToString();
        }
        /// <summary>
        /// The returned name is sanitised and has a random number from 0 to 9999 appended. Reports
        /// with the same name then usually get different files. Names with double-byte characters
        /// are replaced entirely by "report" plus a number, so the path stays plain.
        /// </summary>
        private string getSafeFileName(string initial)
        {
            // Names containing double-byte characters are detected by Common.IsStringDoubleByte
            // and replaced entirely.
            if (Common.IsStringDoubleByte(initial)) //CR# 503008087 Return random string if the string is DBCS
            {
                // Next(10000) gives 0..9999, so the result looks like "report4821".
                return string.Format("{0}{1}", "report", SecureRandomNumberGenerator.Next(10000));
            }
            else
            {
                // A null or empty name skips the replacements and ends up as the number alone.
                if ((initial != null) && (initial.Length > 0))
                {
                    // Spaces are removed rather than replaced, while path and shell characters
                    // become underscores. The number follows with no separator, so "Floor 3/East"
                    // with number 57 gives "Floor3_East57".
                    initial = initial.Replace(" ", "");
                    initial = initial.Replace("/", "_");
                    initial = initial.Replace("\\", "_");
                    initial = initial.Replace(":", "_");
                    initial = initial.Replace("*", "_");
                    initial = initial.Replace("?", "_");
                    initial = initial.Replace("\"" + "\"", "_");
                    initial = initial.Replace("<", "_");
                    initial = initial.Replace(">", "_");
                    initial = initial.Replace("|", "_");
                    initial = initial.Replace("#", "_");

                }
                // A null or empty name yields just the number.
                return initial + SecureRandomNumberGenerator.Next(10000);
            }
        }
        /// <summary>
        /// Plugin reports keep an older title unless new text is requested. All other types take
        /// their title key from the enum's field attribute.
        /// </summary>
        public static string getReportTypeTitle(ReportType reportType, LanguageDictionary LangObject, string LangID, bool isNewTextRequired = false)
        {
            string rtnStr = "";
            // Plugin reports keep the SDE_PLUGIN_AUDIT_REPORT1 caption unless isNewTextRequired is
            // true.
            if (ReportType.plugin == reportType && !isNewTextRequired)
            {
                rtnStr = LangObject.getString(LangID, "SDE_PLUGIN_AUDIT_REPORT1");
            }
            else
            {
                rtnStr = LangObject.getString(LangID, ReportTypeFieldAttribute.GetReportTypeFieldAttribute(reportType).LocalizationEnum);
            }
            return rtnStr;
        }
        /// <summary>
        /// Types without a case here return an empty string.
        /// </summary>
        public static string getReportTypeString(ReportType reportType, LanguageDictionary LangObject, string LangID)
        {
            // This mapping is separate from the attribute lookup in getReportTypeTitle, so the two
            // can give different text for the same type.
            switch (reportType)
            {
                case ReportType.plugin:
                    {
                        return LangObject.getString(LangID, "SDE_PLUGIN_AUDIT_REPORT1");
                    }
                case ReportType.asset:
                    {
                        return LangObject.getString(LangID, "SDE_PRINTER_ASSET"); // "Printer Asset Report";
                    }
                case ReportType.status:
                    {
                        return LangObject.getString(LangID, "SDE_PRINTER_STATUS"); //"Printer Status Report";
                    }
                case ReportType.pageCountHist:
                    {
                        return  LangObject.getString(LangID, "SDE_USAGE_COUNTER_HISTORY");//"Printer Page Count Report";
                    }
                case ReportType.alert:
                    {
                        return LangObject.getString(LangID, "SDE_ALERT_HISTORY1");//"Printer Alert History Report";
                    }
                case ReportType.statusHist:
                    {
                        return LangObject.getString(LangID, "SDE_STATUS_HISTORY1");//"Printer Status History Report";
                    }
                case ReportType.jobAccounting:
                    {
                        return LangObject.getString(LangID, "SDE_JOB_ACCOUNTING");//"Job Accounting Report";
                    }
                case ReportType.enterpriseSummary:
                    {
                        return LangObject.getString(LangID, "SDE_ENTERPRISE_SUMMARY");//"Enterprise Summary Report";
                    }
                case ReportType.userSummary:
                    {
                        return LangObject.getString(LangID, "SDE_USER_SUMMARY");//"User Summary Report";
                    }
                case ReportType.volumeBreakdown:
                    {
                        return LangObject.getString(LangID, "SDE_VOLUME_BREAKDOWN");//"Volume Breakdown Report";
                    }
                case ReportType.computerAsset:
                    {
                        return LangObject.getString(LangID, "SDE_COMPUTER_ASSET");//"Computer Asset Report";
                    }
                case ReportType.directPrinting:
                    {
                        return LangObject.getString(LangID, "SDE_UNMANAGED_DIRECTLY_CONNECTED1");//"Unmanaged Directly Connected Printer Report"; 
                    }
                case ReportType.networkPrinting:
                    {
                        return LangObject.getString(LangID, "SDE_UNMANAGED_NETWORK_PRINTERS2");//"Unmanaged Network Printer Report";
                    }
                case ReportType.ADDeadEntries:
                    {
                        return LangObject.getString(LangID, "SDE_ACTIVE_DIRECTORY_DEAD1");//"Active Directory Dead Objects Report";
                    }
                case ReportType.changeHistory:
                    {
                        return LangObject.getString(LangID, "SDE_CHANGE_HISTORY_2");//"Change History Plug-in Report";
                    }
                 case ReportType.securityAudit:
                    {
                        return LangObject.getString(LangID, "SDE_SECURITY_AUDIT");//"Security Audit Report";
                    }
                  case ReportType.firmwareUpgrade:
                    {
                        return LangObject.getString(LangID, "SDE_FIRMWARE_UPGRADE");//"Firmware Upgrade Report";
                    }
                  // The three firmware policy types share one name.
                  case ReportType.firmwareUpgradeScheduleOnlyReport:
                  case ReportType.FirmwareMonitorOnlyReport:
                  case ReportType.FirmwareMonitorAndUpgradeReport:
                    {
                        return LangObject.getString(LangID, "SDE_FIRMWARE_POLICY_REPORT");
                    }
                  case ReportType.auditCheck:
                    {
                        return LangObject.getString(LangID, "SDE_AUDIT_CHECK_REPORT");//"Audit Check Report";
                    }                                    
                  case ReportType.FleetSecurity:
                    {
                        return LangObject.getString(LangID, "SDE_FLEET_SECURITY_REPORT");//"Fleet Security Report";
                    }                    
                   case ReportType.McAfeeEnhancedSecurity:
                    {
                        return LangObject.getString(LangID, "SDE_TRELLIX_EMBEDDED_CONTROL2");//"McAfee EControl Report";
                    }                     
                   case ReportType.SecurityEmailReport:
                    {
                        return LangObject.getString(LangID, "SDE_AUDIT_LOG");
                    }
                    case ReportType.SupplyReport:
                    {
                        return LangObject.getString(LangID, "SDE_SUPPLY_STATUS_REPORT");
                    }
                    case ReportType.xdmConfiguration:
                    {
                        return LangObject.getString(LangID, "SDE_APPLICATION_CONFIGURATION_AUDIT");
                    }
                    case ReportType.PasswordReport:
                    {
                        return LangObject.getString(LangID, "SDE_PASSWORD_AUDIT_REPORT");
                    }
                  case ReportType.GalleryAppDistributionReport:
                    {
                        return LangObject.getString(LangID, "SDE_WORKPLACE_APP_DISTRIBUTION1");
                    }
                  case ReportType.CertificateManagementReport:
                    {
                        return LangObject.getString(LangID, "SDE_CERTIFICATE_POLICY_REPORT");
                    }
                default:
                    // Unlisted types give "", and getReportName then returns that as the name.
                    return "";
            }
        }
        /// <summary>
        /// Built-in report IDs are cast straight to ReportType, so a built-in report's ID must
        /// equal its enum value.
        /// </summary>
        public static string getReportName(int reportID, string databaseString, LanguageDictionary LangObject, string LangID)
        {
            // Report IDs from 1 up to ReportTypesCount are the built-in report types. IDs above
            // that are user-saved reports, whose stored name is returned as is. With 25 enum
            // values, ID 25 is still a built-in type and ID 26 is a saved report.
            if (reportID > Reports.ReportTypesCount) // user saved reports have ID > ReportTypesCount
                return databaseString;
            else
                return getReportTypeString((ReportType)reportID, LangObject, LangID);
        }
        /// <summary>
        /// Title written on the report. It is built in the language active during writeReports.
        /// </summary>
        private string generateReportTitle(int reportID, ReportType reportType, string reportName)
        {
            string typeString = getReportTypeTitle(reportType, LangObject, _LangID);

            // The same boundary as in getReportName applies here. Built-in reports get only the
            // type title. Saved reports get "Type: Name", for example "Printer Asset Report: Floor
            // 3".
            if (reportID <= Reports.ReportTypesCount)
            {
                return typeString;
            }
            else
            {
                return string.Format("{0}: {1}", typeString, reportName);
            }
        }
        /// <summary>
        /// Disabled custom column names are removed with a plain substring replace. The ",name"
        /// form is tried first so that no double comma is left behind. If the column comes first,
        /// the second replace leaves a leading comma.
        /// </summary>
        private void removeDisabledColumns(ref string columns, ReportType reportType)
        {
            // The disabled names come from the base class as a comma list.
            string customCols = getDisabledCustomColumns();
            string[] colNames = customCols.Split(',');
            foreach (string coln in colNames)
            {
                if (columns.IndexOf(coln) >= 0)
                {
                    // For example, with pcc_Cust2 disabled, "p_model,pcc_Cust2,p_ipAddress"
                    // becomes "p_model,p_ipAddress", while "pcc_Cust2,p_model" becomes ",p_model".
                    columns = columns.Replace("," + coln, "");
                    columns = columns.Replace(coln, "");
                }
            }
        }
        public static string getReportComment(int reportID, string databaseString, LanguageDictionary LangObject, string LangID)
        {
            // Saved reports keep their own comment. Built-in types that are not listed below fall
            // through and also return the stored comment.
            if (reportID > Reports.ReportTypesCount)
                return databaseString;

            // The ID is cast to ReportType. Types such as changeHistory, FleetSecurity and the
            // audit types have no case and fall through to the stored comment.
            switch ((ReportType)reportID)
            {
                case ReportType.asset:
                    {
                        return LangObject.getString(LangID, "SDE_REPORT_ALL_PRINTERS");
                    }
                case ReportType.status:
                    {
                        return LangObject.getString(LangID, "SDE_REPORT_ALL_PRINTERS1");
                    }
                case ReportType.pageCountHist:
                    {
                        return LangObject.getString(LangID, "SDE_REPORT_PAGE_COUNT");
                    }
                case ReportType.alert:
                    {
                        return LangObject.getString(LangID, "SDE_REPORT_STATUS_DETAILED");
                    }
                case ReportType.statusHist:
                    {
                        return LangObject.getString(LangID, "SDE_REPORT_STATUS_HISTORIES");
                    }
                case ReportType.jobAccounting:
                    {
                        return LangObject.getString(LangID, "SDE_REPORT_JOB_TRACKING");
                    }
                case ReportType.enterpriseSummary:
                    {
                        return LangObject.getString(LangID, "SDE_REPORT_SUMMARIZES_USAGE");
                    }
                case ReportType.userSummary:
                    {
                        return LangObject.getString(LangID, "SDE_REPORT_JOB_TRACKING1");
                    }
                case ReportType.volumeBreakdown:
                    {
                        return LangObject.getString(LangID, "SDE_REPORT_PRINT_ACCOUNT");
                    }
                case ReportType.computerAsset:
                    {
                        return LangObject.getString(LangID, "SDE_REPORT_COMPUTERS_ROW");
                    }
                case ReportType.directPrinting:
                    {
                        return LangObject.getString(LangID, "SDE_REPORT_BY_COMPUTER");
                    }
                case ReportType.networkPrinting:
                    {
                        return LangObject.getString(LangID, "SDE_REPORT_BY_COMPUTER1");
                    }
                case ReportType.ADDeadEntries:
                    {
                        return LangObject.getString(LangID, "SDE_REPORT_ACTIVE_DIRECTORY");
                    }
                case ReportType.securityAudit:
                    {
                        return LangObject.getString(LangID, "SDE_REPORT_AUDITING_COMMON");
                    }
                case ReportType.firmwareUpgrade:
                    {
                        return LangObject.getString(LangID, "SDE_REPORT_AUDITING_PRINTER");
                    }
                case ReportType.McAfeeEnhancedSecurity:
                    {
                        return LangObject.getString(LangID, "SDE_TRELLIX_EMBEDDED_CONTROL2");
                    }
                case ReportType.SupplyReport:
                    {
                        return LangObject.getString(LangID, "SDE_SUPPLY_STATUS_REPORT");
                    }
                case ReportType.GalleryAppDistributionReport:
                    {
                        return LangObject.getString(LangID, "SDE_WORKPLACE_APPS_AVAILABILITY");
                    }
                case ReportType.plugin:
                    {
                        return LangObject.getString(LangID, "SDE_PLUGIN_AUDIT_REPORT1");
                    }
            }
            return databaseString;
        }

        /// <summary>
        /// The dates are resolved from the saved period type. Relative periods are counted back
        /// from now, for example previousWeeks with size 2 starts 14 days ago. allRecords and
        /// latestRecordOnly use the SQL minimum date up to now and also set their flag.
        /// specificRange keeps the dates stored on the report.
        /// </summary>
        private void getReportDates(report reportObj, out DateTime startDate, out DateTime endDate, out bool bAllRecords, out bool bLatestRecord)
        {
            // The stored start and end dates are copied first, so any period without its own case
            // keeps them.
            int periodSize = reportObj.periodSize;
            startDate = reportObj.startDate;
            endDate = reportObj.endDate;
            // iPeriodType is parsed through its string form, so any integer is accepted. Values
            // with no named member fall into the default branch and keep the stored dates.
            ReportPeriodType reportPeriod = (ReportPeriodType)Enum.Parse(ReportPeriodType.allRecords.GetType(), reportObj.iPeriodType.ToString());
            bAllRecords = false;
            bLatestRecord = false;
            switch (reportPeriod)
            {
                case ReportPeriodType.allRecords:
                    {
                        // allRecords and latestRecordOnly span the SQL minimum date to now. Their
                        // flags go to the queries and writers alongside the dates.
                        bAllRecords = true;
                        startDate = SqlDateTime.MinValue.Value;
                        endDate = DateTime.Now;
                        break;
                    }
                // specificRange keeps the dates copied at the top.
                case ReportPeriodType.specificRange:
                    {
                        // Do nothing here because we are set from the app
                        break;
                    }
                case ReportPeriodType.latestRecordOnly:
                    {
                        bLatestRecord = true;
                        startDate = SqlDateTime.MinValue.Value; ;
                        endDate = DateTime.Now;
                        break;
                    }
                case ReportPeriodType.previousDays:
                    {
                        // previousDays with periodSize 3 starts exactly 72 hours before now. The
                        // time of day is kept, not rounded to midnight.
                        startDate = DateTime.Now.AddDays((-1) * periodSize);
                        endDate = DateTime.Now;
                        break;
                    }
                case ReportPeriodType.previousWeeks:
                    {
                        // Weeks count as 7 days, so a size of 2 starts 14 days back.
                        startDate = DateTime.Now.AddDays((-7) * periodSize);
                        endDate = DateTime.Now;
                        break;
                    }
                case ReportPeriodType.previousMonths:
                    {
                        // AddMonths clamps to the last day of the target month, so the 31st minus
                        // one month in a 30-day month lands on the 30th.
                        startDate = DateTime.Now.AddMonths((-1) * periodSize);
                        endDate = DateTime.Now;
                        break;
                    }
                case ReportPeriodType.previousYears:
                    {
                        // AddYears clamps the same way, so a leap day minus one year lands on the
                        // 28th.
                        startDate = DateTime.Now.AddYears((-1) * periodSize);
                        endDate = DateTime.Now;
                        break;
                    }
                default:
                    {
                        // The default branch keeps the stored dates with both flags false.
                        break;
                    }
            }
        }



        #endregion

        #region Class Interfaces

        /// <summary>
        /// The signature matches sendReportNow so it can be started with BeginInvoke.
        /// </summary>
        internal delegate ReportError sendReportDelegate(report reportObj, string dataPath, string baseURL, bool sendURLs, CommunicationSystem comm);
        internal delegate ReportInfor exportReportDelegate(report reportObj, string dataPath, string baseURL, bool sendURLs, CommunicationSystem comm);

        /// <summary>
        /// Arguments are checked before any work starts. The base URL is required only when links
        /// are mailed in place of attachments.
        /// </summary>
        public ReportError sendReport(report reportObj, string dataPath, string baseURL, bool sendURLs, bool asynchronous, CommunicationSystem comm)
        {
            if (reportObj == null)
                throw new ArgumentNullException("reportObj");

            if (dataPath == null || dataPath.Length == 0)
                throw new ArgumentNullException("dataPath");

            // The base URL is checked only when sendURLs is true. Otherwise it may be null or
            // empty.
            if (sendURLs == true)
                if (baseURL == null || baseURL.Length == 0)
                    throw new ArgumentNullException("baseURL");

            ReportError retVal = ReportError.OK;
            // The synchronous return sits inside the try as well, so both paths map the listed
            // exception types to Unspecified. The exceptions that sendReportNow logs and rethrows
            // are all in this list, and other exception types propagate to the caller.
            try
            {
                // The delegate runs on a pool thread, but EndInvoke blocks straight away. The
                // caller therefore waits either way, and the async path only changes which thread
                // does the work.
                if (asynchronous)
                {
                    sendReportDelegate handler = new sendReportDelegate(sendReportNow);
                    IAsyncResult result = handler.BeginInvoke(reportObj, dataPath, baseURL, sendURLs, comm, null, null);
                    // EndInvoke rethrows on this thread any exception raised in sendReportNow, so
                    // the catch blocks below handle it as on the synchronous path.
                    retVal = handler.EndInvoke(result);
                }
                else
                    return sendReportNow(reportObj, dataPath, baseURL, sendURLs, comm);
            }
            catch (ArgumentOutOfRangeException)
            {
                retVal = ReportError.Unspecified;
            }
            catch (ArgumentNullException)
            {
                retVal = ReportError.Unspecified;
            }
            catch (ArgumentException)
            {
                retVal = ReportError.Unspecified;
            }
            catch (OverflowException)
            {
                retVal = ReportError.Unspecified;
            }
            catch (FormatException)
            {
                retVal = ReportError.Unspecified;
            }
            catch (TypeInitializationException)
            {
                retVal = ReportError.Unspecified;
            }
            catch (ThreadAbortException)
            {
                // The runtime raises ThreadAbortException again at the end of this catch block, so
                // the assignment does not end the abort.
                retVal = ReportError.Unspecified;
            }
            return retVal;
        }
        /// <summary>
        /// name is taken from the instance field fileName. exportReportNow overwrites that field
        /// with each format's path, so the name is the last format written: XML if produced,
        /// otherwise CSV, otherwise HTML.
        /// </summary>
        public ReportInfor exportReport(report reportObj, string dataPath, string baseURL, bool sendURLs, bool asynchronous, out string name, CommunicationSystem comm)
        {
            if (reportObj == null)
                throw new ArgumentNullException("reportObj");

            if (dataPath == null || dataPath.Length == 0)
                throw new ArgumentNullException("dataPath");

            if (sendURLs == true)
                if (baseURL == null || baseURL.Length == 0)
                    throw new ArgumentNullException("baseURL");

            ReportError retVal = ReportError.OK;
            // The info object exists before the try, so a caught exception still returns it, with
            // only Error changed.
            ReportInfor reportIfor = new ReportInfor();
            try
            {
                if (asynchronous)
                {
                    exportReportDelegate handler = new exportReportDelegate(exportReportNow);
                    IAsyncResult result = handler.BeginInvoke(reportObj, dataPath, baseURL, sendURLs, comm, null, null);
                    reportIfor = handler.EndInvoke(result);
                }
                else
                    reportIfor = exportReportNow(reportObj, dataPath, baseURL, sendURLs, comm);
            }
            catch (ArgumentException)
            {
                // ArgumentException also covers ArgumentNullException and
                // ArgumentOutOfRangeException, which derive from it.
                reportIfor.Error = ReportError.Unspecified;
            }
            catch (OverflowException)
            {
                reportIfor.Error = ReportError.Unspecified;
            }
            catch (FormatException)
            {
                reportIfor.Error = ReportError.Unspecified;
            }
            catch (TypeInitializationException)
            {
                reportIfor.Error = ReportError.Unspecified;
            }
            catch (ThreadAbortException)
            {
                reportIfor.Error = ReportError.Unspecified;
            }
            // This keeps only the file name after the last backslash. If fileName is still empty,
            // for example because the export failed early, the result is empty.
            name = fileName.Substring(fileName.LastIndexOf('\\') + 1);

            return reportIfor;
        }
        /// <summary>
        /// The error from writeReports is returned before any mail is sent, so a partial report is
        /// never mailed. Mail errors are mapped to ReportError by enum name, so both enums must
        /// share those member names.
        /// </summary>
        private ReportError sendReportNow(report reportObj, string dataPath, string baseURL, bool sendURLs, CommunicationSystem comm)
        {
            // Errors from the listed argument and format exception types are logged and rethrown,
            // and sendReport converts them to Unspecified.
            try
            {
                // _baseURL is stored unchanged here, unlike in exportReportNow, which cuts it
                // back.
                if (sendURLs == true)
                    _baseURL = baseURL;

                int format = reportObj.iFormat;
                string reportName = reportObj.reportName;

                int attachOption = GS.gs_attachmentOption;
                int maxSizeOption = GS.gs_maxSize;

                _SiteName = GS.gs_siteName;
                _ServerName = GS.gs_localServerName;

                ReportSendType reportSendOption;
                reportSendOption = ReportSendType.sendURL;

                // gs_attachmentOption is parsed into ReportSendType through its number. The parse
                // throws ArgumentException for a value that is not numeric.
                reportSendOption = (ReportSendType)Enum.Parse(typeof(ReportSendType), attachOption.ToString());
                // The report type decides which formats get files and which mail method runs.
                ReportType reportType = (ReportType)Enum.Parse(typeof(ReportType), reportObj.iType.ToString());

                ListDictionary formatToFileMap = new ListDictionary();
                // This local shadows the fileName field. Sending never changes the name that
                // exportReport returns.
                string fileName = "";
                // One random-suffixed base name serves all formats, so the files differ only in
                // extension, for example Floor3_East57.htm and Floor3_East57.csv.
                string fileNameSafe = getSafeFileName(reportName);
                if (format == REPORT_FORMAT_ALL || format == REPORT_FORMAT_HTML)
                {
                    // Each path is dataPath, a backslash and the safe name with the format's
                    // extension.
                    fileName = string.Format("{0}\\{1}.htm", dataPath, fileNameSafe);
                    formatToFileMap.Add(REPORT_FORMAT_HTML, fileName);
                }
                if (format == REPORT_FORMAT_ALL || format == REPORT_FORMAT_CSV)
                {
                    fileName = string.Format("{0}\\{1}.csv", dataPath, fileNameSafe);
                    formatToFileMap.Add(REPORT_FORMAT_CSV, fileName);
                }
                //(bug) CR#503007734: The job accounting report has the same name as the job report in the exported XML file 
                if ((format == REPORT_FORMAT_ALL || format == REPORT_FORMAT_XML) && reportType != ReportType.volumeBreakdown &&
                    reportType != ReportType.auditCheck && reportType != ReportType.PasswordReport)
                {
                    // An XML path is created only for types that writeReports writes as XML, so
                    // the map and the written files agree.
                    fileName = string.Format("{0}\\{1}.xml", dataPath, fileNameSafe);
                    formatToFileMap.Add(REPORT_FORMAT_XML, fileName);
                }

                ReportError err = ReportError.Unspecified;

                // The map holds exactly the formats to write, and writeReports looks each of them
                // up by key.
                err = writeReports(reportObj, formatToFileMap, format, comm);
                if (err != ReportError.OK)
                    return err;

                string recipients = getRecipients(reportObj);



                // The map keeps insertion order (HTML, CSV, XML), so attachments and their file
                // names stay in matching positions.
                string[] attachments = new string[formatToFileMap.Count];
                string[] attachmentFileNames = new string[formatToFileMap.Count];

                int i = 0;
                foreach (DictionaryEntry pair in formatToFileMap)
                {
                    // Each map entry yields the full path for the attachment list and the bare
                    // name for /data/ links.
                    string p = pair.Value.ToString();
                    attachments[i] = p;
                    // Only the text after the last backslash is kept. The email uses it to build
                    // the /data/ link when attachments are too large.
                    attachmentFileNames[i] = p.Substring(p.LastIndexOf("\\") + 1, p.Length - (p.LastIndexOf("\\") + 1));
                    i++;
                }

                SendMailError sreRes = SendMailError.OK;
                // Single-task and single-policy reports, security audit mails and firmware policy
                // reports go through the audit-details mail. The result of that call is not
                // assigned, so these paths return OK once the report has been written.
                if (reportType == ReportType.auditCheck)
                {
                    // The cast requires that an audit-check report object is an
                    // AuditCheckTaskReport. IsSingleTask chooses between the audit-details mail
                    // and the plain report mail.
                    AuditCheckTaskReport tmpAuditCheckTaskReport = (AuditCheckTaskReport)reportObj;
                    if (tmpAuditCheckTaskReport.IsSingleTask)
                    {
                        emailAuditDetails(reportObj, attachments, attachmentFileNames, recipients, sendURLs);
                    }
                    else
                    {
                        sreRes = emailReports(reportObj, attachments, attachmentFileNames, recipients, sendURLs);
                    }
                }
                else if (reportType == ReportType.PasswordReport)
                {
                    PasswordAuditReport tmpPasswordAuditReport = (PasswordAuditReport)reportObj;
                    if (tmpPasswordAuditReport.IsSinglePolicy)
                    {
                        emailAuditDetails(reportObj, attachments, attachmentFileNames, recipients, sendURLs);
                    }
                    else
                    {
                        sreRes = emailReports(reportObj, attachments, attachmentFileNames, recipients, sendURLs);
                    }
                }
                else if (reportType == ReportType.SecurityEmailReport)
                {
                    emailAuditDetails(reportObj, attachments, attachmentFileNames, recipients, sendURLs);
                }
                else if (reportType == ReportType.firmwareUpgradeScheduleOnlyReport ||
                         reportType == ReportType.FirmwareMonitorOnlyReport ||
                         reportType == ReportType.FirmwareMonitorAndUpgradeReport)
                {                    
                    emailAuditDetails(reportObj, attachments, attachmentFileNames, recipients, sendURLs);
                }
                else if (reportType == ReportType.CertificateManagementReport)
                {
                    CertificateManagementAuditReport tmpCertManagementAuditReport = (CertificateManagementAuditReport)reportObj;
                    if (tmpCertManagementAuditReport.IsSinglePolicy)
                    {
                        emailAuditDetails(reportObj, attachments, attachmentFileNames, recipients, sendURLs);
                    }
                    else
                    {
                        sreRes = emailReports(reportObj, attachments, attachmentFileNames, recipients, sendURLs);
                    }
                }                
                else
                {                    
                    // All other types use the plain-text report mail.
                    sreRes = emailReports(reportObj, attachments, attachmentFileNames, recipients, sendURLs);
                }

                ReportError reterr= ReportError.OK;

                // sreRes stays OK on the audit-details paths, so those return OK here.
                if (sreRes != SendMailError.OK)
                {
                    // This maps a mail error onto the report error with the same name.
                    reterr = (ReportError)Enum.Parse(typeof(ReportError), sreRes.ToString());
                }
                return reterr;
            }
            catch (ArgumentOutOfRangeException exc)
            {
                // The full exception text is logged before the exception is rethrown to the public
                // wrapper.
                ErrorLog.getInstance().logError(exc.ToString());
                throw exc;
            }
            catch (ArgumentNullException exc)
            {
                ErrorLog.getInstance().logError(exc.ToString());
                throw exc;
            }
            catch (ArgumentException exc)
            {
                ErrorLog.getInstance().logError(exc.ToString());
                throw exc;
            }
            catch (OverflowException exc)
            {
                ErrorLog.getInstance().logError(exc.ToString());
                throw exc;
            }
            catch (FormatException exc)
            {
                ErrorLog.getInstance().logError(exc.ToString());
                throw exc;
            }
        }
        /// <summary>
        /// Export counterpart of sendReportNow. It writes the files but mails nothing, and returns
        /// the writer's error together with the format-to-file map.
        /// </summary>
        private ReportInfor exportReportNow(report reportObj, string dataPath, string baseURL, bool sendURLs, CommunicationSystem comm)
        {
            try
            {
                // The base URL is cut back to everything before its last '/', so exported links
                // point at the parent path. A URL with no '/' throws ArgumentOutOfRangeException
                // here, which is logged and rethrown.
                if (sendURLs == true)
                    _baseURL = baseURL.Substring(0, baseURL.LastIndexOf("/"));

                // The format code selects which paths go into the map.
                int format = reportObj.iFormat;
                string reportName = reportObj.reportName;

                int attachOption = GS.gs_attachmentOption;
                int maxSizeOption = GS.gs_maxSize;

                _SiteName = GS.gs_siteName;
                _ServerName = GS.gs_localServerName;

                ReportSendType reportSendOption;
                reportSendOption = ReportSendType.sendURL;

                reportSendOption = (ReportSendType)Enum.Parse(typeof(ReportSendType), attachOption.ToString());
                ReportType reportType = (ReportType)Enum.Parse(typeof(ReportType), reportObj.iType.ToString());

                ListDictionary formatToFileMap = new ListDictionary();
                // This writes to the field, not to a local, so that exportReport can report the
                // name of the last file produced.
                fileName = "";
                // As in sendReportNow, one random-suffixed base name serves all formats.
                string fileNameSafe = getSafeFileName(reportName);
                if (format == REPORT_FORMAT_ALL || format == REPORT_FORMAT_HTML)
                {
                    // Each format overwrites the fileName field, so after the last branch that
                    // runs it holds the .xml, .csv or .htm path, in that order of preference.
                    fileName = string.Format("{0}\\{1}.htm", dataPath, fileNameSafe);
                    formatToFileMap.Add(REPORT_FORMAT_HTML, fileName);
                }
                if (format == REPORT_FORMAT_ALL || format == REPORT_FORMAT_CSV)
                {
                    fileName = string.Format("{0}\\{1}.csv", dataPath, fileNameSafe);
                    formatToFileMap.Add(REPORT_FORMAT_CSV, fileName);
                }
                //(bug) CR#503007734: The job accounting report has the same name as the job report in the exported XML file 
                if ((format == REPORT_FORMAT_ALL || format == REPORT_FORMAT_XML) && reportType != ReportType.volumeBreakdown &&
                    reportType != ReportType.auditCheck && reportType != ReportType.PasswordReport)
                {
                    fileName = string.Format("{0}\\{1}.xml", dataPath, fileNameSafe);
                    formatToFileMap.Add(REPORT_FORMAT_XML, fileName);
                }

                ReportError err = ReportError.Unspecified;
                // Unlike sending, the error is returned along with the file map even when writing
                // failed, so the caller can see which files were meant to be produced.
                err = writeReports(reportObj, formatToFileMap, format, comm);
                // The map is returned as built, holding the intended paths of every requested
                // format.
                ReportInfor reportInfor = new ReportInfor();
                reportInfor.Error = err;
                reportInfor.fileNames = formatToFileMap;
                return reportInfor;
            }
            catch (ArgumentOutOfRangeException exc)
            {
                ErrorLog.getInstance().logError(exc.ToString());
                throw exc;
            }
            catch (ArgumentNullException exc)
            {
                ErrorLog.getInstance().logError(exc.ToString());
                throw exc;
            }
            catch (ArgumentException exc)
            {
                ErrorLog.getInstance().logError(exc.ToString());
                throw exc;
            }
            catch (OverflowException exc)
            {
                ErrorLog.getInstance().logError(exc.ToString());
                throw exc;
            }
            catch (FormatException exc)
            {
                ErrorLog.getInstance().logError(exc.ToString());
                throw exc;
            }
        }

        #endregion

        #region ICwwGlobalization

        #region Methods

        /// <summary>
        /// Only the first call takes effect. The saved language and culture fields act as a guard,
        /// so a nested call cannot overwrite the values to restore. The language ID is the first
        /// two letters of the culture name, so "de-DE" gives "de". A culture name shorter than two
        /// characters throws.
        /// </summary>
        private void setReportLanguageCulture(string reportCultureName)
        {
            // A null or empty culture leaves both language and thread culture unchanged, so the
            // report is written in the instance language.
            if (reportCultureName != null && reportCultureName.Length > 0)
            {

                // The language ID is computed before the guard, so on a nested call it is computed
                // and discarded.
                string reportLangID = reportCultureName.Substring(0, 2);
                // Both saved fields are null only when no switch is active.
                if (_currentLangID == null && _currentCultureName == null)
                {
                    _currentLangID = _LangID;
                    _LangID = reportLangID;
                    // The culture name is saved rather than the CultureInfo object, so restoring
                    // builds a new CultureInfo from the name.
                    _currentCultureName = Thread.CurrentThread.CurrentCulture.Name;
                    try
                    {
                        // If the culture cannot be created, the thread keeps its culture but
                        // _LangID has already switched, so captions follow the report language.
                        CultureInfo ci = new CultureInfo(reportCultureName);
                        // Only CurrentCulture, which drives date and number formatting, changes.
                        // CurrentUICulture is left as it was.
                        Thread.CurrentThread.CurrentCulture = ci;
                    }
                    catch (CultureNotFoundException e)
                    {
                        ErrorLog.getInstance().logWarning("Failed to set culture " + reportCultureName + " ex:" + e.ToString());
                    }
                    catch (ArgumentNullException e)
                    {
                        ErrorLog.getInstance().logWarning("Failed to set culture " + reportCultureName + " ex:" + e.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// This does nothing unless setReportLanguageCulture saved state. Clearing both fields
        /// afterwards lets the next report switch culture again.
        /// </summary>
        private void resetCurrentLanguageCulture()
        {
            if (_currentLangID != null && _currentCultureName != null)
            {
                // _LangID is restored before the culture, so captions revert even if the culture
                // cannot be rebuilt.
                _LangID = _currentLangID;
                
                try
                {
                    CultureInfo ci = new CultureInfo(_currentCultureName);
                    Thread.CurrentThread.CurrentCulture = ci;
                }
                catch (CultureNotFoundException e)
                {
                    ErrorLog.getInstance().logWarning("Failed to set culture " + _currentCultureName + " ex:" + e.ToString());
                }
                catch (ArgumentNullException e)
                {
                    ErrorLog.getInstance().logWarning("Failed to set culture " + _currentCultureName + " ex:" + e.ToString()); 
                }
                
                // Clearing both fields re-arms the guard in setReportLanguageCulture for the next
                // report.
                _currentLangID = null;
                _currentCultureName = null;
            }
        }




        #endregion

        #endregion

        #region DataMgmt

        #region Methods
        /// <summary>
        /// The upgrade is applied to both the column list and the group-by list of every saved
        /// report.
        /// </summary>
        public void Upgrade36ReportsTo40()
        {
            // The column list is upgraded first, then the group-by list. Each call walks every
            // stored report.
            string strColumnToUpgrade = "r_columns";
            Upgrade36ReportsTo40(strColumnToUpgrade);

            strColumnToUpgrade = "r_groupbyColumns";
            Upgrade36ReportsTo40(strColumnToUpgrade);
        }
        /// <summary>
        /// All report IDs are read into a list before any update starts, so no reader is open while
        /// rows are being written.
        /// </summary>
        public void Upgrade36ReportsTo40(String strColumnToUpgrade)
        {
            // The reports are read through ReportDB with the same connection setting as the rest
            // of the class.
            ReportDB rptDBObj = new ReportDB(GS.Dsn);
            //Get reportID for all reports in the report table
            //
            ArrayList reportIds = new ArrayList();
            using (IDataReader reader = rptDBObj.GetAll())
            {
                while (reader.Read())
                {
                    reportIds.Add(getDBInt32(reader, "r_reportID"));
                }
            }

            //Construct upgrade hashtable
            //
            StringDictionary upgradeHashTable = new StringDictionary();
            // StringDictionary keys are case-insensitive, so old names with different casing also
            // match. The new names are not keys, so running the upgrade twice changes nothing
            // further.
            upgradeHashTable.Add("p_cust1", "pcc_Cust1");
            upgradeHashTable.Add("p_cust2", "pcc_Cust2");
            upgradeHashTable.Add("p_cust3", "pcc_Cust3");
            upgradeHashTable.Add("p_cust4", "pcc_Cust4");
            upgradeHashTable.Add("p_cust5", "pcc_Cust5");
            upgradeHashTable.Add("p_totalMeterSentDate", "ps_AMRTotalMeterSentDate");
            upgradeHashTable.Add("p_meteringEnabled", "ps_InGroup");
            upgradeHashTable.Add("p_meteringRegistrationStatus", "ps_RegistrationStatus");

            //update r_columns
            //
            foreach (int id in reportIds)
            {
                // update report table's columns
                RecordUpdater rptUpdater = new RecordUpdater(id, "report", GS.Dsn, "r_reportID");
                DataRow rptRow = rptUpdater.Row;
                // Entries are compared exactly as stored, without trimming, so an entry with a
                // space after the comma is not renamed. Order and count are preserved by the join
                // below.
                string[] columns = rptRow[strColumnToUpgrade].ToString().Split(',');
                for (int i = 0; i < columns.Length; i++)
                {
                    // Each entry is looked up as a whole name. Entries not in the map are left as
                    // they are.
                    if (upgradeHashTable.ContainsKey(columns[i]))
                        columns[i] = upgradeHashTable[columns[i]];
                }
                // Joining with commas restores the string with the same count and order of
                // entries. A DBNull cell becomes "" and stays "".
                rptRow[strColumnToUpgrade] = string.Join(",", columns);
                // Each report is updated separately. A failure part way leaves the earlier reports
                // upgraded and the later ones unchanged.
                rptUpdater.Update();
            }
        }
        /// <summary>
        /// The scheduled event named "&lt;id&gt;-Reporting" is removed first, so no scheduler entry
        /// is left pointing at a deleted report.
        /// </summary>
        public bool Delete(int reportID)
        {
            // The scheduler event name is the report ID followed by "-Reporting", for example
            // "42-Reporting".
            SchedulerEvent evt = new SchedulerEvent(GS, reportID + "-Reporting");
            if (evt.Exists)
                evt.Delete();
            ReportDB db = new ReportDB(this.GS.Dsn);
            // The database result is returned. If deleting the event throws, the report row is not
            // deleted.
            return db.Delete(reportID);
        }
        #endregion

        #endregion

    }
}
