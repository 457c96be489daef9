using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlTypes;
using System.EnterpriseServices;
using System.Globalization;
using System.IO;
using System.Text;
using System.Web.Security;

using Obrefen.CWW.CWWLib.Entities;
using Obrefen.CWW.XrxDiscoveryConst;
using Obrefen.CWW.Discovery;
using Obrefen.CWW.CWWLib;
using MimeZo.FeatureLicensing.Lib;

namespace Obrefen.CWW.CWWLib
{	
	public partial class EmailAlerts : Base
	{

        /// <summary>
        /// Appends one label/value row per selected column to dtPrinterData, in the order the
        /// columns appear in strNotifyColumns. Printer values come from dr, which must already be
        /// positioned on the printer's row. Queue values come from a reader opened here and closed
        /// in the finally block. deviceData is looked up only for the "supplyLevels" column and
        /// must be keyed by the same boxed int printer ID.
        /// </summary>
        public void GetPrinterDataAsDataTableDsc(
            DataTable dtPrinterData, string strNotifyColumns, string strAssetManagerColumns, IDataReader dr,
            int intQueueID, bool boolDirectoryAlert, LanguageDictionary LangObject, string LangID,
            Hashtable deviceData)
        {
            // Fills the data table with the selected device attributes, one row per attribute,
            // with the entries separated by line breaks only

            String strNotifyRow = Environment.NewLine;
            // A double line break is passed as the row terminator wherever a row ends a group, so
            // the e-mail shows a blank line before the next group. Section headers also use it as
            // a prefix.
            String strServicesLink = Environment.NewLine + Environment.NewLine;

            // Read once and reused by the queue list, the device alerts, the device page links and
            // the supply lookup. All of these must refer to the same printer as dr.
            int printerID = getDBInt32(dr, "p_printerID");
            // An empty association ID makes the service links fall back to the generic portal URLs
            // instead of the device-specific ones.
            string strAssociationId = getDBStringEmpty(dr, "p_associationId");

            // Created once before the loop and reused for every queue row, so the OS lookup does
            // not rebuild it per row.
            Computers cSystem = new Computers(GS);
            DomainsDB domains = new DomainsDB(Dsn);

            // This reader is the source for the single-queue columns such as "shareName" and
            // "queueStatus". The "queueInfo" column opens its own reader per printer instead.
            QueueDB Queues = new QueueDB(Dsn);
            IDataReader QueuesDR = null;

            try
            {
                //Queue Name, Share Name, Queue Location, Queue Status, Queue Status Date, Last Queue Status Attempt, Print Server,  Print Server OS, Active Directory, Job Accounting,, 

                if (boolDirectoryAlert)
                {
                    // A directory alert loads the queue together with its directory data, whatever
                    // the value of intQueueID.
                    QueuesDR = Queues.getQueuesAndADByQueueID(intQueueID);
                }
                else if (intQueueID > 0)
                {
                    // if not a directory alert, just get queue NAME
                    QueuesDR = Queues.getQueuesAndServerByQueueID(intQueueID);
                }

                // When neither branch ran, QueuesDR stays null and nothing is read here.
                if (QueuesDR != null)
                {
                    // Only the first row is read. Every single-queue column below takes its values
                    // from that row, so a second matching row is never shown.
                    QueuesDR.Read();
                }

                // Get US invariant time format.
                DateTimeFormatInfo dateInfo = new CultureInfo("en-us").DateTimeFormat;

                // A null or empty column list adds no rows. Only the reader is opened and closed.
                if (strNotifyColumns != null && strNotifyColumns.Length > 0)
                {
                    // The split keeps empty entries, so ",," or a trailing comma gives an empty
                    // name. Like any unknown name, it matches no case and adds nothing.
                    string[] Columns = strNotifyColumns.Split(new Char[] { ',' });
                    // The output order follows the configured list exactly. Moving a name in the
                    // setting moves its row in the e-mail.
                    foreach (string colData in Columns)
                    {
                        // see if this is a section header (section headers will be preceded with "%H")
                        if (colData.StartsWith("%H:"))
                        {
                            // The services manager header is dropped when portal links are off.
                            // This matches the "serviceLinks" case, which also adds nothing then,
                            // so no empty heading is left behind.
                            if (GS.gs_usePortalLinks || (!colData.Contains("SDE_OBREFEN_SERVICES_MANAGER11")))
                            {
                                // The header text is the language key after the three-character
                                // "%H:" marker. It is preceded by a blank line and has no value.
                                AddPrinterDataRowToTable(dtPrinterData, strServicesLink + LangObject.getString(LangID, colData.Substring(3)), string.Empty, false, false, strNotifyRow);

                                // add table break
                                StringBuilder strSeparator = new StringBuilder();
                                // The underline length comes from the raw entry, not the
                                // translated text: length minus two. For example, "%H:SDE_X" (8
                                // characters) gives 6 dashes, one more than the 5-character key. A
                                // translation of a different length will not line up with it.
                                for (int i = 0; i < colData.Length - 2; i++)
                                {
                                    strSeparator.Append("-");
                                }
                                // The underline row is sent with the fourth argument true, unlike
                                // the header row itself.
                                AddPrinterDataRowToTable(dtPrinterData, strSeparator.ToString(), string.Empty, false, true, strNotifyRow);
                            }
                            // Header entries must never reach the switch, or an unknown name there
                            // would still be silently ignored. The continue also skips headers
                            // that were suppressed above.
                            continue;
                        }

                        // Without a loaded queue, the single-queue columns have nothing to show.
                        if (QueuesDR == null && IsSingleQueueColumn(colData))
                        {
                            continue;
                        }

                        switch (colData)
                        {
                            case "deviceAgentInfo":
                                // The "." is appended to the site name as part of the value, not
                                // the label.
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_SYSTEM_NAME"), GS.gs_siteName + ".", false, false, strNotifyRow);
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_IP_ADDRESS"), GS.gs_localServerIPAddress, false, false, strNotifyRow);
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_VERSION"), GS.gs_version, false, false, strNotifyRow);
                                break;

                            // All three links are emitted together, only when portal links are on.
                            // Each uses the exact URL plus the association ID when there is one.
                            case "serviceLinks":
                                if (GS.gs_usePortalLinks)
                                {
                                    string strOrderSuppliesUrl = GS.OrderSuppliesURL;
                                    if (strAssociationId != "")
                                    {
                                        // The association ID is appended with no separator or
                                        // encoding. The configured exact URL must end where the ID
                                        // belongs.
                                        strOrderSuppliesUrl = GS.OrderSuppliesExactURL + strAssociationId;
                                    }
                                    // The label carries the intro sentence, a line break and the
                                    // first bullet. This makes the first link row print the
                                    // introduction once. The URL goes on its own line, and the row
                                    // ends with a double break.
                                    AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_CLICK_LINKS_BELOW") + strNotifyRow + "- " + LangObject.getString(LangID, "SDE_ORDER_SUPPLIES"), strNotifyRow + strOrderSuppliesUrl, false, false, strServicesLink);

                                    string strRequestServiceUrl = GS.RequestServiceURL;
                                    if (strAssociationId != "")
                                    {
                                        strRequestServiceUrl = GS.RequestServiceExactURL + strAssociationId;
                                    }
                                    // These rows carry only the bullet label, because the intro
                                    // text was already emitted by the order-supplies row above.
                                    AddPrinterDataRowToTable(dtPrinterData, "- " + LangObject.getString(LangID, "SDE_REQUEST_SERVICE"), strNotifyRow + strRequestServiceUrl, false, false, strServicesLink);

                                    string strMeterReadsUrl = GS.MeterReadsURL;
                                    if (strAssociationId != "")
                                    {
                                        strMeterReadsUrl = GS.MeterReadsExactURL + strAssociationId;
                                    }
                                    AddPrinterDataRowToTable(dtPrinterData, "- " + LangObject.getString(LangID, "SDE_VIEW_LAST_METER"), strNotifyRow + strMeterReadsUrl, false, false, strServicesLink);
                                }
                                break;

                            case "printerModel":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_PRINTER_MODEL"), getDBStringEmpty(dr, "p_model"), false, false, strNotifyRow);
                                break;
                            case "ipAddress":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_IP_ADDRESS"), getDBStringEmpty(dr, "p_ipAddress"), false, false, strNotifyRow);
                                break;

                            // create row for print server
                            case "printServer":
                                // Shown only when a queue ID was given. The value is read from the
                                // single-queue reader opened above.
                                if (intQueueID > 0)
                                {
                                    AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_PRINT_SERVER"), getDBStringEmpty(QueuesDR, "c_Name"), false, false, strNotifyRow);
                                }
                                break;

                            case "queueInfo":
                                // This reader lists every distinct queue of the printer, unlike
                                // the single queue of this alert. It is independent of QueuesDR.
                                IDataReader QueuesDREmail = Queues.getDistinctQueuesByPrinterID(printerID);
                                // A using block on a null reference is allowed and disposes
                                // nothing, so the null check inside is what guards the rows.
                                using (QueuesDREmail)
                                {
                                    if (QueuesDREmail != null)
                                    {
                                        // Heading and underline rows are written once, even when
                                        // the printer has no queues. In that case they are
                                        // followed directly by the closing blank row.
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_QUEUE_INFORMATION"), "", false, true, strNotifyRow);
                                        AddPrinterDataRowToTable(dtPrinterData, "------------------", "", false, true, strNotifyRow);

                                        // Each queue adds the same fixed block of rows. The job
                                        // accounting row appears only in the Pro edition, so block
                                        // length differs between editions.
                                        while (QueuesDREmail.Read())
                                        {
                                            AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_PRINT_SERVER"), getDBStringEmpty(QueuesDREmail, "c_Name"), false, false, strNotifyRow);
                                            AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_QUEUE_NAME"), getDBStringEmpty(QueuesDREmail, "q_queueName"), false, false, strNotifyRow);
                                            AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_SHARE_NAME"), getDBStringEmpty(QueuesDREmail, "q_shareName"), false, false, strNotifyRow);
                                            AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_QUEUE_STATUS"), errorCode.genQueueStatus(getDBInt64(QueuesDREmail, "q_statusID"), LangObject, LangID), false, false, strNotifyRow);
                                            AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_QUEUE_LOCATION"), getDBStringEmpty(QueuesDREmail, "q_location"), false, false, strNotifyRow);
                                            AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_QUEUE_SHARED"), Common.getStringForBool(LangObject, LangID, getDBBit(QueuesDREmail, "q_shared")), false, false, strNotifyRow);
                                            AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_QUEUE_COMMENT"), getDBStringEmpty(QueuesDREmail, "q_Comment"), false, false, strNotifyRow);
                                            // The stored integer is cast straight to the OS enum.
                                            // The text comes from the helper for whatever value is
                                            // stored.
                                            AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_PRINT_SERVER_OS"), cSystem.getServerOSTypeString(LangID, (Obrefen.DotNetLib.Print.OSType)getDBInt32(QueuesDREmail, "c_OSType")), false, false, strNotifyRow);
                                            // One domain lookup per queue row, using the same
                                            // helper as the single-queue "activeDirectory" column.
                                            AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_ACTIVE_DIRECTORY"), domains.getDomainNameByID(getDBInt32(QueuesDREmail, "c_DomainsID")), false, false, strNotifyRow);
                                            if (CWWPro)
                                            {
                                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_JOB_ACCOUNTING_QUEUE1"), Common.getStringForBool(LangObject, LangID, getDBBit(QueuesDREmail, "q_accounting")), false, false, strNotifyRow);
                                            }
                                            AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_PORT_NAME"), getDBStringEmpty(QueuesDREmail, "q_portName"), false, false, strNotifyRow);
                                            AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_PORT_MONITOR_NAME"), getDBStringEmpty(QueuesDREmail, "q_portMonitorName"), false, false, strNotifyRow);
                                            AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_PORT_NETWORK_ADDRESS"), getDBStringEmpty(QueuesDREmail, "q_networkAddress"), false, false, strNotifyRow);
                                            AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_PORT_IP_ADDRESS"), getDBStringEmpty(QueuesDREmail, "q_ipAddress"), false, false, strNotifyRow);
                                            AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_PRINTER_DRIVER"), getDBStringEmpty(QueuesDREmail, "q_driverName"), false, false, strNotifyRow);
                                            AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_PORT_TYPE"), getPortType(getDBInt32(QueuesDREmail, "q_portType"), LangID), false, false, strNotifyRow);
                                            // Dates are formatted with en-US format info, so they
                                            // look the same whatever the culture of the process.
                                            // These rows pass true as the fourth argument.
                                            AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_QUEUE_STATUS_DATE"), getDBDateTime(QueuesDREmail, "q_lastComm").ToString(dateInfo), true, false, strNotifyRow);
                                            AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_LAST_QUEUE_STATUS"), getDBDateTime(QueuesDREmail, "q_lastCommAttempt").ToString(dateInfo), true, false, strNotifyRow);
                                        }
                                        // The empty row with a double break closes the queue
                                        // section with a blank gap.
                                        AddPrinterDataRowToTable(dtPrinterData, "", "", false, true, strServicesLink);
                                    }
                                }

                                break;

                            case "printerStatus":
                                // this value is determined by master status bitmasks	
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_PRINTER_STATUS1"), errorCode.genPrinterStatus((Obrefen.CWW.CWWLib.PrinterType)getDBInt32(dr, "p_type"), (PrinterStatusIDType)getDBInt64(dr, "p_statusID"), LangObject, LangID, GS), false, false, strNotifyRow);
                                // Only the supplies mask is set on the masks object. Any other
                                // mask keeps its default when the extended warnings are built.
                                ExtendedStatusMasks Masks = new ExtendedStatusMasks();
                                // The 64-bit column value is cast straight to the flags enum. Bits
                                // with no enum name are still carried through.
                                Masks.SuppliesMask = ((ExtendedSuppliesStatus)getDBInt64(dr, "p2_suppliesStatusMask"));
                                // Uses the same printer type and status ID as the status row
                                // above, plus the supplies mask.
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_SUPPLIES_STATUS"), errorCode.genExtendedWarnings((Obrefen.CWW.CWWLib.PrinterType)getDBInt32(dr, "p_type"), (PrinterStatusIDType)getDBInt64(dr, "p_statusID"), Masks, LangObject, LangID, GS), false, false, strNotifyRow);
                                break;
                            case "DNSName":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_DNS_NAME"), getDBStringEmpty(dr, "p_dnsName"), false, false, strNotifyRow);
                                break;

                            case "sysName":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_SYSTEM_NAME"), getDBStringEmpty(dr, "p_printerName"), false, false, strNotifyRow);
                                break;
                            case "customerAssetNumber":
                                // An empty asset number is shown as the localized "unknown" text
                                // rather than a blank value.
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_CUSTOMER_ASSET_NUMBER"), Common.convertEmptyToUnknown(LangObject, LangID, getDBStringEmpty(dr, "p_customerAssetNumber")), false, false, strNotifyRow);
                                break;
                            case "obrefenAssetNumber":
                                // Obrefen Asset Number should only apply to Pro versions                   
                                if (CWWPro)
                                {
                                    // Only the Pro edition shows this row. In other editions the
                                    // column is accepted but adds nothing.
                                    AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_OBREFEN_ASSET_NUMBER"), Common.convertEmptyToUnknown(LangObject, LangID, getDBStringEmpty(dr, "p_obrefenAssetNumber")), false, false, strNotifyRow);
                                }
                                break;
                            case "MACAddress":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_MAC_ADDRESS"), getDBStringEmpty(dr, "p_macAddress"), false, false, strNotifyRow);
                                break;
                            case "printerLocation":
                                // adding a "." onto printerLocation.
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_PRINTER_LOCATION"), getDBStringEmpty(dr, "p_location") + ".", false, false, strNotifyRow);
                                break;
                            case "serialNumber":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_SERIAL_NUMBER"), Common.convertEmptyToUnknown(LangObject, LangID, getDBStringEmpty(dr, "p_serialNumber")), false, false, strNotifyRow);
                                break;

                            case "manufacturer":
                                string strManufacturer = "";
                                int nmanufacturerID = 0;
                                nmanufacturerID = getDBInt32(dr, "p_manufacturerID");

                                // A new data access object is created per use, from the connection
                                // string in GS rather than the Dsn field used elsewhere.
                                ManufacturerDB ManufacturerDB = new ManufacturerDB(GS.Dsn);

                                strManufacturer = ManufacturerDB.getManufacturerName(nmanufacturerID);
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_MANUFACTURER"), strManufacturer, false, false, strNotifyRow);
                                break;
                            case "assetTag":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_ASSET_TAG"), getDBStringEmpty(dr, "p_assetTag"), false, false, strNotifyRow);
                                break;


                            case "pageCount":
                                // The count is shown with thousands separators and the unit text,
                                // for example 12345 with its unit gives "12,345" followed by the
                                // unit.
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_PAGE_COUNT"), String.Format("{0:N0} {1}", getDBInt64(dr, "p_pageCount"), getMarkerUnitString(LangID, getDBInt32(dr, "p_pageCountUnit"))), false, false, strNotifyRow);
                                break;
                            case "totalImpressions":
                                // The second argument of GetCountString is a capability value.
                                // Passing 1 treats the counter as always supported, while counters
                                // tied to an optional feature pass the matching capable column
                                // instead.
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_TOTAL_IMPRESSIONS"), GetCountString(getDBInt64(dr, "p_totalImpressionsCount"), 1, getDBInt32(dr, "p_totalImpressionsCountUnit")), false, false, strNotifyRow);
                                break;
                            case "discoveryDate":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_INITIAL_DISCOVERY_DATE"), getDBDateTime(dr, "p_discoveryDate").ToString(dateInfo), true, false, strNotifyRow);
                                break;
                            case "statusDate":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_STATUS_DATE"), getDBDateTime(dr, "p_lastComm").ToString(dateInfo), true, false, strNotifyRow);
                                break;
                            case "lastStatusAttempt":
                                // A "." is appended after the formatted date, unlike the other
                                // date rows.
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_LAST_STATUS_ATTEMPT"), getDBDateTime(dr, "p_lastCommAttempt").ToString(dateInfo) + ".", true, false, strNotifyRow);
                                break;
                            case "lastKnownIP":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_LAST_KNOWN_IP"), getDBStringEmpty(dr, "p_lastIPAddress"), true, false, strNotifyRow);
                                break;

                            case "cust1":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_CUSTPROP_1"), getDBStringEmpty(dr, "pcc_Cust1"), false, false, strNotifyRow);
                                break;
                            case "cust2":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_CUSTPROP_2"), getDBStringEmpty(dr, "pcc_Cust2"), false, false, strNotifyRow);
                                break;
                            case "cust3":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_CUSTPROP_3"), getDBStringEmpty(dr, "pcc_Cust3"), false, false, strNotifyRow);
                                break;
                            case "cust4":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_CUSTPROP_4"), getDBStringEmpty(dr, "pcc_Cust4"), false, false, strNotifyRow);
                                break;
                            case "cust5":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_CUSTPROP_5"), getDBStringEmpty(dr, "pcc_Cust5"), false, false, strNotifyRow);
                                break;

                            // Gets Device Alerts for a Printer
                            case "deviceAlerts":
                                DeviceAlertsDB deviceAlerts = new DeviceAlertsDB(Dsn);
                                // Each alert adds a skill level row and a description row. A null
                                // list or an empty list adds nothing.
                                IList<PrinterAlerts> deviceAlertsList = deviceAlerts.getDeviceAlertsByPrinterID(printerID);
                                if (deviceAlertsList != null)
                                {
                                    foreach (PrinterAlerts printerAlert in deviceAlertsList)
                                    {
                                        int iTraining = printerAlert.TrainingLevel;
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_SKILL_LEVEL"), Obrefen.CWW.CWWLib.errorCode.getTrainingString(iTraining, LangObject, LangID), false, false, strNotifyRow);
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_DESCRIPTION"), printerAlert.Description, false, false, strNotifyRow);
                                    }
                                }

                                // Only the local reference is cleared here.
                                deviceAlerts = null;
                                break;

                            case "displayDevice":
                                // The link is built from the local server name, the configured
                                // port and the virtual directory, always over http. The printer ID
                                // is the only query value.
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_DEVICE_PAGE"), "http://" + Common.GetLocalServer(GS) + ":" + GS.gs_serverPort.ToString() +
                                    "/" + GS.gs_virtualDirectory + "/Devices/DisplayDevice/displayDevice.aspx?printerID=" + printerID.ToString(), false, false, strNotifyRow);
                                break;
                            case "displayDeviceDetails":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_DETAILED_DEVICE_PAGE"), "http://" + Common.GetLocalServer(GS) + ":" + GS.gs_serverPort.ToString() +
                                    "/" + GS.gs_virtualDirectory + "/Devices/DisplayDevice/displayDeviceDetails.aspx?printerID=" + printerID.ToString(), false, false, strNotifyRow);
                                break;
                            case "displayQueues":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_DETAILED_QUEUE_PROPERTIES"), "http://" + Common.GetLocalServer(GS) + ":" + GS.gs_serverPort.ToString() +
                                    "/" + GS.gs_virtualDirectory + "/Devices/DisplayDevice/displaydevice.aspx?printerID=" + printerID.ToString() + "&queueID=" + intQueueID.ToString(), false, false, strNotifyRow);
                                break;
                            case "printWebServer":
                                string strWebPage = "";

                                // Without an IP address there is no device web page to link to, so
                                // the localized "not available" text is shown instead.
                                if ((getDBStringEmpty(dr, "p_ipAddress")).Length > 0)
                                {
                                    strWebPage = "http://" + getDBStringEmpty(dr, "p_ipAddress");
                                }
                                else
                                {
                                    strWebPage = LangObject.getString(LangID, "SDE_NOT_AVAILABLE1");
                                }
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_PRINTER_WEB_PAGE1"), strWebPage, false, false, strNotifyRow);
                                break;
                            // Below columns for queue section
                            case "shareName":
                                // This and the following queue columns read from the first row
                                // loaded into QueuesDR above.
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_SHARE_NAME"), getDBStringEmpty(QueuesDR, "q_shareName"), false, false, strNotifyRow);
                                break;
                            case "queueLocation":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_QUEUE_LOCATION"), getDBStringEmpty(QueuesDR, "q_location"), false, false, strNotifyRow);
                                break;
                            case "queueShared":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_QUEUE_SHARED"), Common.getStringForBool(LangObject, LangID, getDBBit(QueuesDR, "q_shared")), false, false, strNotifyRow);
                                break;
                            case "queueName":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_QUEUE_NAME"), getDBStringEmpty(QueuesDR, "q_queueName"), false, false, strNotifyRow);
                                break;
                            case "queueStatus":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_QUEUE_STATUS"), errorCode.genQueueStatus(getDBInt64(QueuesDR, "q_statusID"), LangObject, LangID), false, false, strNotifyRow);
                                break;
                            case "queueStatusDate":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_QUEUE_STATUS_DATE"), getDBDateTime(QueuesDR, "q_lastComm").ToString(dateInfo), true, false, strNotifyRow);
                                break;
                            case "lastQueueStatusAttempt":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_LAST_QUEUE_STATUS"), getDBDateTime(QueuesDR, "q_lastCommAttempt").ToString(dateInfo), true, false, strNotifyRow);
                                break;
                            case "portName":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_PORT_NAME"), getDBStringEmpty(QueuesDR, "q_portName"), false, false, strNotifyRow);
                                break;
                            case "portMonitorName":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_PORT_MONITOR_NAME"), getDBStringEmpty(QueuesDR, "q_portMonitorName"), false, false, strNotifyRow);
                                break;
                            case "portNetworkAddress":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_PORT_NETWORK_ADDRESS"), getDBStringEmpty(QueuesDR, "q_networkAddress"), false, false, strNotifyRow);
                                break;
                            case "portIpAddress":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_PORT_IP_ADDRESS"), getDBStringEmpty(QueuesDR, "q_ipAddress"), false, false, strNotifyRow);
                                break;
                            case "printerDriver":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_PRINTER_DRIVER"), getDBStringEmpty(QueuesDR, "q_driverName"), false, false, strNotifyRow);
                                break;
                            case "portType":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_PORT_TYPE"), getPortType(getDBInt32(QueuesDR, "q_portType"), LangID), false, false, strNotifyRow);
                                break;
                            case "queueComment":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_QUEUE_COMMENT"), getDBStringEmpty(QueuesDR, "q_Comment"), false, false, strNotifyRow);
                                break;
                            case "printServerOS":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_PRINT_SERVER_OS"), cSystem.getServerOSTypeString(LangID, (Obrefen.DotNetLib.Print.OSType)getDBInt32(QueuesDR, "c_OSType")), false, false, strNotifyRow);
                                break;
                            case "activeDirectory":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_ACTIVE_DIRECTORY"), domains.getDomainNameByID(getDBInt32(QueuesDR, "c_DomainsID")), false, false, strNotifyRow);
                                break;
                            case "jobTracking":
                                if (CWWPro)
                                {
                                    // Only the Pro edition shows job accounting, matching the same
                                    // rule in the "queueInfo" block.
                                    AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_JOB_ACCOUNTING_QUEUE1"), Common.getStringForBool(LangObject, LangID, getDBBit(QueuesDR, "q_accounting")), false, false, strNotifyRow);
                                }
                                break;

                            case "ipXNetwork":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_IPX_NETWORK"), getDBStringEmpty(dr, "p_ipXNetwork"), false, false, strNotifyRow);
                                break;
                            case "ipXAddress":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_IPX_ADDRESS"), getDBStringEmpty(dr, "p_ipXAddress"), false, false, strNotifyRow);
                                break;
                            case "siteName":
                                // A null site name is shown as empty.
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_SITE_NAME"), Common.emptyIfNull(GS.gs_siteName), false, false, strNotifyRow);
                                break;
                            case "colorCapable":
                                // The tri-state helper turns the stored integer into localized
                                // text, so values beyond yes and no get their own wording.
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_COLOR_CAPABLE1"), Common.getStringForTriState(getDBInt32(dr, "p_colorCapable"), LangObject, LangID), false, false, strNotifyRow);
                                break;
                            case "duplexCapable":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_DUPLEX_CAPABLE"), Common.getStringForTriState(getDBInt32(dr, "p_duplexCapable"), LangObject, LangID), false, false, strNotifyRow);
                                break;
                            case "ratedPPM":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_BLACK_RATED_PPM"), getDBInt32(dr, "p_advertisedPPM").ToString(), false, false, strNotifyRow);
                                break;
                            case "colorPPM":
                                int ncolorPPM = getDBInt32(dr, "p_colorPPM");
                                String strColorPPM = "";

                                // A negative value means the rate is not known, so the localized
                                // "unknown" text replaces the number. Zero is still shown as "0".
                                if (ncolorPPM >= 0)
                                {
                                    strColorPPM = String.Format("{0:N0}", ncolorPPM);
                                }
                                else
                                {
                                    strColorPPM = LangObject.getString(LangID, "SDE_UNKNOWN");
                                }
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_COLOR_RATED_PPM"), strColorPPM, false, false, strNotifyRow);
                                break;
                            case "ipGateway":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_DEFAULT_GATEWAY"), getDBStringEmpty(dr, "p_ipGateway"), false, false, strNotifyRow);
                                break;
                            case "subnetMask":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_SUBNET_MASK"), getDBStringEmpty(dr, "p_subnetMask"), false, false, strNotifyRow);
                                break;
                            case "firmwareLevel":
                                // A "." is appended to the firmware text, even when it is empty.
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_FIRMWARE_LEVEL"), getDBStringEmpty(dr, "p_firmware") + ".", false, false, strNotifyRow);
                                break;
                            case "targetVolume":
                                if (CWWPro)
                                {
                                    AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_TARGET_VOLUME"), getDBInt32(dr, "p_targetVolume").ToString(), false, false, strNotifyRow);
                                }
                                break;
                            case "ipAddressChanged":
                                if (CWWPro)
                                {
                                    AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_IPIPV4_ADDRESS_CHANGED"), Common.getStringForBool(LangObject, LangID, getDBBit(dr, "p_ipAddressChanged")), false, false, strNotifyRow);
                                }
                                break;
                            case "finishing":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_FINISHING_OPTIONS"), Finishing.ConvertFinishingOptionsToString(getDBInt32(dr, "p_finishingCap"), LangObject, LangID), false, false, strNotifyRow);
                                break;
                            case "ipXServerName":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_IPX_PRINT_SERVER"), getDBStringEmpty(dr, "p_ipxServerName"), false, false, strNotifyRow);
                                break;
                            case "utilPercentage":
                                if (CWWPro)
                                {
                                    int nUtil = getDBInt32(dr, "p_utilizationRate");
                                    string strUtil = "";
                                    // Negative means no value. For example, 37 gives "37%", and -1
                                    // gives the localized "not available" text.
                                    if (nUtil >= 0)
                                    {
                                        strUtil = nUtil.ToString() + "%";
                                    }
                                    else
                                    {
                                        strUtil = LangObject.getString(LangID, "SDE_NOT_AVAILABLE");
                                    }
                                    AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_UTILIZATION_PERCENTAGE"), strUtil, false, false, strNotifyRow);
                                }
                                break;
                            case "duplexPct":
                                if (CWWPro)
                                {
                                    int nDuplex = getDBInt32(dr, "p_duplexPct");
                                    string strDuplex = "";
                                    if (nDuplex >= 0)
                                    {
                                        strDuplex = nDuplex.ToString() + "%";
                                    }
                                    else
                                    {
                                        strDuplex = LangObject.getString(LangID, "SDE_NOT_AVAILABLE");
                                    }
                                    // This row ends with a double break, leaving a gap after it in
                                    // the e-mail.
                                    AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_DUPLEX_PERCENTAGE"), strDuplex, false, false, strServicesLink);
                                }
                                break;
                            case "colorPageCount":
                                // Color counts pass the printer's color-capable value, so the
                                // helper can tell an unsupported counter from a real zero.
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_COLOR_IMPRESSIONS"), GetCountString(getDBInt64(dr, "p_pageCountColor"), getDBInt32(dr, "p_colorCapable"), getDBInt32(dr, "p_pageCountColorUnit")), false, false, strNotifyRow);
                                break;
                            case "monoPageCount":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_BLACK_IMPRESSIONS"), GetCountString(getDBInt64(dr, "p_pageCountMono"), 1, getDBInt32(dr, "p_pageCountMonoUnit")), false, false, strNotifyRow);
                                break;
                            case "duplexPageCount":
                                // Duplex counts are likewise qualified by the duplex-capable
                                // column.
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_2_SIDED_SHEETS"), GetCountString(getDBInt64(dr, "p_pageCountDuplex"), getDBInt32(dr, "p_duplexCapable"), getDBInt32(dr, "p_pageCountDuplexUnit")), false, false, strNotifyRow);
                                break;
                            case "printCount":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_PRINTED_IMPRESSIONS"), GetCountString(getDBInt64(dr, "p_printCount"), 1, getDBInt32(dr, "p_printCountUnit")), false, false, strNotifyRow);
                                break;
                            case "faxImpressions":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_FAX_IMPRESSIONS"), GetCountString(getDBInt64(dr, "p2_FaxImpressions"), 1, getDBInt32(dr, "p2_FaxImpressionsUnit")), false, false, strNotifyRow);
                                break;
                            case "colorPrintCount":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_COLOR_PRINTED_IMPRESSIONS"), GetCountString(getDBInt64(dr, "p_printCountColor"), getDBInt32(dr, "p_colorCapable"), getDBInt32(dr, "p_printCountColorUnit")), false, false, strNotifyRow);
                                break;
                            case "monoPrintCount":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_BLACK_PRINTED_IMPRESSIONS"), GetCountString(getDBInt64(dr, "p_printCountMono"), 1, getDBInt32(dr, "p_printCountMonoUnit")), false, false, strNotifyRow);
                                break;
                            case "duplexPrintCount":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_PRINTED_2_SIDED1"), GetCountString(getDBInt64(dr, "p_printCountDuplex"), getDBInt32(dr, "p_duplexCapable"), getDBInt32(dr, "p_printCountDuplexUnit")), false, false, strNotifyRow);
                                break;
                            case "copyCount":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_COPIED_IMPRESSIONS"), GetCountString(getDBInt64(dr, "p_copyCount"), 1, getDBInt32(dr, "p_copyCountUnit")), false, false, strNotifyRow);
                                break;
                            case "colorCopyCount":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_COLOR_COPIED_IMPRESSIONS"), GetCountString(getDBInt64(dr, "p_copyCountColor"), getDBInt32(dr, "p_colorCapable"), getDBInt32(dr, "p_copyCountColorUnit")), false, false, strNotifyRow);
                                break;
                            case "monoCopyCount":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_BLACK_COPIED_IMPRESSIONS"), GetCountString(getDBInt64(dr, "p_copyCountMono"), 1, getDBInt32(dr, "p_copyCountMonoUnit")), false, false, strNotifyRow);
                                break;
                            case "duplexCopyCount":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_COPIED_2_SIDED"), GetCountString(getDBInt64(dr, "p_copyCountDuplex"), getDBInt32(dr, "p_duplexCapable"), getDBInt32(dr, "p_copyCountDuplexUnit")), false, false, strNotifyRow);
                                break;
                            case "analogfaxCount":
                                // The fax counters pass the capable column read as a 64-bit value,
                                // while other capable columns are read as 32-bit.
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_FAX_IMPRESSIONS"), GetCountString(getDBInt64(dr, "p_faxCount"), getDBInt64(dr, "p_faxCapable"), getDBInt32(dr, "p_faxCountUnit")), false, false, strNotifyRow);
                                break;
                            case "analogfaxSentCount":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_EMBEDDED_FAX_IMAGES"), GetCountString(getDBInt64(dr, "p_faxSentCount"), getDBInt64(dr, "p_faxCapable"), getDBInt32(dr, "p_faxSentCountUnit")), false, false, strNotifyRow);
                                break;
                            case "analogfaxReceivedCount":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_EMBEDDED_FAX_IMPRESSIONS"), GetCountString(getDBInt64(dr, "p_faxRecvCount"), getDBInt64(dr, "p_faxCapable"), getDBInt32(dr, "p_faxRecvCountUnit")), false, false, strNotifyRow);
                                break;
                            case "scanCount":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_IMAGES_SENT"), GetCountString(getDBInt64(dr, "p_scanCount"), 1, getDBInt32(dr, "p_scanCountUnit")), false, false, strNotifyRow);
                                break;

                            case "scanToFileCount":
                                // Each scan counter is qualified by its own capability column:
                                // file, e-mail, LAN fax or internet fax.
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_NETWORK_SCANNING_IMAGES"), GetCountString(getDBInt64(dr, "p_scanToFileCount"), getDBInt64(dr, "p_scanFileCapable"), getDBInt32(dr, "p_scanToFileCountUnit")), false, false, strNotifyRow);
                                break;
                            case "scanToEmailCount":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_EMAIL_IMAGES_SENT"), GetCountString(getDBInt64(dr, "p_scanToEmailCount"), getDBInt64(dr, "p_scanEmailCapable"), getDBInt32(dr, "p_scanToEmailCountUnit")), false, false, strNotifyRow);
                                break;
                            case "scanToServerFaxCount":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_SERVER_FAX_IMAGES"), GetCountString(getDBInt64(dr, "p_scanToFaxCount"), getDBInt64(dr, "p_scanLanFaxCapable"), getDBInt32(dr, "p_scanToFaxCountUnit")), false, false, strNotifyRow);
                                break;
                            case "scanToInternetFaxCount":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_INTERNET_FAX_IMAGES"), GetCountString(getDBInt64(dr, "p_scanToIFaxCount"), getDBInt64(dr, "p_scanIFaxCapable"), getDBInt32(dr, "p_scanToIFaxCountUnit")), false, false, strNotifyRow);
                                break;

                            case "subnetAddress":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_SUBNET_ADDRESS"), getDBStringEmpty(dr, "p_subnetAddress"), false, false, strNotifyRow);
                                break;
                            case "discoveryMethod":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_LAST_DISCOVERY_METHOD"), Common.getDiscoveryMethod(getDBInt32(dr, "p_discoveryMethod"), GS, LangObject, LangID), false, false, strNotifyRow);
                                break;
                            case "printerMibLang":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_PRINTER_MIB_LANGUAGE"), Common.getLanguageAndCountryForDevices(getDBStringEmpty(dr, "p_prtMibLang"), getDBStringEmpty(dr, "p_prtMibCountry"), LangObject, LangID), false, false, strNotifyRow);
                                break;
                            case "consoleLang":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_CONSOLE_LANGUAGE"), Common.getLanguageAndCountryForDevices(getDBStringEmpty(dr, "p_prtConsoleLang"), getDBStringEmpty(dr, "p_prtConsoleCountry"), LangObject, LangID), false, false, strNotifyRow);
                                break;
                            case "markingTech":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_MARKING_TECHNOLOGY"), Common.getMarkingTechString(LangObject, LangID, getDBInt32(dr, "p_prtMarkerMarkTech")), false, false, strNotifyRow);
                                break;
                            case "physicalMemory":
                                int nTotalMemory = getDBInt32(dr, "p_hrMemorySize");
                                string strTotalMemory = "";
                                // Negative memory size means not known. For example, 2048 gives
                                // "2,048" followed by the localized MB text.
                                if (nTotalMemory >= 0)
                                {
                                    strTotalMemory = String.Format("{0:N0}", nTotalMemory) + " " + LangObject.getString(LangID, "SDE_MB");
                                }
                                else
                                {
                                    strTotalMemory = LangObject.getString(LangID, "SDE_UNKNOWN");
                                }
                                // This row ends with a double break, leaving a gap after it in the
                                // e-mail.
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_PHYSICAL_MEMORY_TOTAL"), strTotalMemory, false, false, strServicesLink);
                                break;
                            case "printerWebServerEnabled":
                                // The trailing true is passed to the web server helper. The row
                                // shows whatever text it returns for the stored value.
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_PRINTER_WEB_SERVER"), Common.getStringForWebServer(LangObject, LangID, getDBInt32(dr, "p_webEnabled"), true), false, false, strNotifyRow);
                                break;
                            case "scannerInstalled":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_SCANNER_INSTALLED"), Common.getStringForTriState(getDBInt32(dr, "p_scanInstalled"), LangObject, LangID), false, false, strNotifyRow);
                                break;
                            case "analogFaxModem":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_ANALOG_FAX_MODEM"), Common.getStringForTriState(getDBInt32(dr, "p_faxInstalled"), LangObject, LangID), false, false, strNotifyRow);
                                break;
                            case "analogfaxCapable":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_ANALOG_FAX_CAPABLE"), Common.getStringForTriState(getDBInt32(dr, "p_faxCapable"), LangObject, LangID), false, false, strNotifyRow);
                                break;
                            case "trapsEnabled":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_TRAPS_ENABLED"), Common.getStringForTrapsEnabled(getDBInt32(dr, "p_trapsInstalled"), LangObject, LangID), false, false, strNotifyRow);
                                break;
                            case "trapsSupported":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_TRAPS_SUPPORTED"), Common.getStringForTriState(getDBInt32(dr, "p_trapsCapable"), LangObject, LangID), false, false, strNotifyRow);
                                break;
                            case "sysContact":
                                {
                                    AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_SYSTEM_CONTACT"), getDBStringEmpty(dr, "p_sysContact"), false, false, strNotifyRow);
                                    break;
                                }
                            case "pageCountPowerOn":
                                {
                                    long nPageCount = getDBInt64(dr, "p_powerOnCount");
                                    String strPageCount = "";
                                    // A negative power-on count is shown as an empty value, not as
                                    // the "unknown" text used by the other numeric columns.
                                    if (nPageCount >= 0)
                                    {
                                        strPageCount = String.Format("{0:N0}", nPageCount);
                                    }
                                    else
                                    {
                                        strPageCount = "";
                                    }
                                    AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_PAGE_COUNT_SINCE"), strPageCount, false, false, strNotifyRow);
                                    break;
                                }
                            case "machineUpTime":
                                {
                                    // The stored up-time value is passed as a DateTime, and the
                                    // helper turns it into an age text.
                                    AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_MACHINE_UP_TIME"), Common.getStatusAge((DateTime)getDBDateTime(dr, "p_sysUpTime"), LangObject, LangID), false, false, strNotifyRow);
                                    break;
                                }
                            case "deviceTimeZone":
                                {
                                    AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_DEVICE_TIME_ZONE"), getDBStringEmpty(dr, "p_deviceTimeZone"), false, false, strNotifyRow);
                                    break;
                                }

                            case "hardDiskPresent":
                                {
                                    AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_HARD_DISK_PRESENT"), Common.getStringForTriState(getDBInt32(dr, "p_fixedDiskPresent"), LangObject, LangID), false, false, strNotifyRow);
                                    break;
                                }

                            case "hardDiskSize":
                                long nDiskSize = getDBInt64(dr, "p_fixedDiskSize");
                                String strHardDisk = "";
                                // A negative disk size is shown as "unknown". The number is
                                // printed with separators and no unit.
                                if (nDiskSize >= 0)
                                {
                                    strHardDisk = String.Format("{0:N0}", nDiskSize);
                                }
                                else
                                {
                                    strHardDisk = LangObject.getString(LangID, "SDE_UNKNOWN");
                                }
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_HARD_DISK_SIZE"), strHardDisk, false, false, strNotifyRow);
                                break;

                            case "advFinishSupport":
                                {
                                    AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_ADVANCED_FINISHING_SUPPORTED"), Common.getStringForTriState(getDBInt32(dr, "p_advFinisherInstalled"), LangObject, LangID), false, false, strNotifyRow);
                                    break;
                                }
                            // Scan capabilities
                            case "scanFileCapable":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_SCAN_FILE_CAPABLE"), Common.getStringForTriState(getDBInt32(dr, "p_scanFileCapable"), LangObject, LangID), false, false, strNotifyRow);
                                break;

                            case "scanEmailCapable":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_SCAN_EMAIL_CAPABLE"), Common.getStringForTriState(getDBInt32(dr, "p_scanEmailCapable"), LangObject, LangID), false, false, strNotifyRow);
                                break;

                            case "scanLanFaxCapable":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_SCAN_LAN_FAX"), Common.getStringForTriState(getDBInt32(dr, "p_scanLanFaxCapable"), LangObject, LangID), false, false, strNotifyRow);
                                break;

                            case "scanIFaxCapable":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_SCAN_INTERNET_FAX2"), Common.getStringForTriState(getDBInt32(dr, "p_scanIFaxCapable"), LangObject, LangID), false, false, strNotifyRow);
                                break;
                            // AMR STuff
                            case "MeterRegStatus":
                                // The stored integer is cast to the registration status enum
                                // before being converted to localized text.
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_METERING_REGISTRATION_STATUS"), Common.getStringForAMRRegistrationStatus(LangObject, LangID, (enumAMRDeviceRegistrationStatus)getDBInt32(dr, "ps_RegistrationStatus")), false, false, strNotifyRow);
                                break;

                            case "MeterTotSentDate":
                                // Read through Common's helper, not the instance getDBDateTime
                                // used by the other date columns.
                                DateTime dtAMRTotalMeterSentDate = Common.getDBDateTime(dr, "ps_AMRTotalMeterSentDate");

                                string strAMRMeterTotalSentDate = "";
                                // SqlDateTime.MinValue marks a date that was never sent. The
                                // comparison goes through SqlDateTime's implicit conversion, and
                                // the sentinel produces an empty value instead of a date.
                                if (SqlDateTime.MinValue != dtAMRTotalMeterSentDate)
                                {
                                    // The "G" format uses the current culture, unlike the en-US
                                    // format info used for the other dates in this e-mail.
                                    strAMRMeterTotalSentDate = dtAMRTotalMeterSentDate.ToString("G");
                                }

                                // This row ends with a double break.
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_METER_SENT_DATE"), strAMRMeterTotalSentDate, true, false, strServicesLink);
                                break;

                            case "SuppliesSentDate":
                                DateTime dtAMRSuppliesSentDate = Common.getDBDateTime(dr, "ps_ASRLastPublishDate");

                                string strAMRSuppliesSentDate = "";
                                if (SqlDateTime.MinValue != dtAMRSuppliesSentDate)
                                {
                                    strAMRSuppliesSentDate = dtAMRSuppliesSentDate.ToString("G");
                                }

                                // This row ends with a double break too. The RMRD date row below
                                // uses a single break.
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_PCT_SENT_DATE"), strAMRSuppliesSentDate, true, false, strServicesLink);
                                break;

                            case "RMRDSentDate":
                                DateTime dtAMRRMRDSentDate = Common.getDBDateTime(dr, "ps_RMRDLastPublishDate");

                                string strAMRRMRDSentDate = "";
                                if (SqlDateTime.MinValue != dtAMRRMRDSentDate)
                                {
                                    strAMRRMRDSentDate = dtAMRRMRDSentDate.ToString("G");
                                }

                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_PCT_SENT_DATE1"), strAMRRMRDSentDate, true, false, strNotifyRow);
                                break;

                            case "faxPhoneNumber":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_ANALOG_FAX_PHONE"), Common.convertEmptyToUnknown(LangObject, LangID, getDBStringEmpty(dr, "p_faxPhoneNumber")), false, false, strNotifyRow);
                                break;

                            case "faxDescription":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_ANALOG_FAX_DESCRIPTION"), Common.convertEmptyToUnknown(LangObject, LangID, getDBStringEmpty(dr, "p_faxDescr")), false, false, strNotifyRow);
                                break;
                            case "scannerDescription":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_SCANNER_DESCRIPTION"), Common.convertEmptyToUnknown(LangObject, LangID, getDBStringEmpty(dr, "p_scannerDescr")), false, false, strNotifyRow);
                                break;
                            case "discoveryType":
                                // The stored integer is cast to the discovery type enum before
                                // being converted to localized text.
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_LAST_DISCOVERY_TYPE"), Common.getDiscoveryMethodType((E_DiscoveryType)getDBInt32(dr, "p_discoveryType"), LangObject, LangID), false, false, strNotifyRow);
                                break;
                            case "discoveryProtocol":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_PROTOCOL_VERSION"), Common.getDiscoveryProtocolString(getDBInt32(dr, "p2_discoveryProtocol"), LangObject, LangID), false, false, strNotifyRow);
                                break;
                            case "IPAddressSource":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_IP_SOURCE"), Common.getIPSourceString(getDBInt32(dr, "p2_IPAddressSource"), LangObject, LangID), false, false, strNotifyRow);
                                break;
                            case "largePageCount":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_LARGE_IMPRESSIONS"), GetCountString(getDBInt64(dr, "p2_largePageCount"), 1, getDBInt32(dr, "p2_largePageCountUnit")), false, false, strNotifyRow);
                                break;
                            case "largePageCountColor":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_COLOR_LARGE_IMPRESSIONS"), GetCountString(getDBInt64(dr, "p2_largePageCountColor"), 1, getDBInt32(dr, "p2_largePageCountColorUnit")), false, false, strNotifyRow);
                                break;
                            case "largePageCountMono":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_BLACK_LARGE_IMPRESSIONS"), GetCountString(getDBInt64(dr, "p2_largePageCountMono"), 1, getDBInt32(dr, "p2_largePageCountMonoUnit")), false, false, strNotifyRow);
                                break;
                            case "largePrintCountColor":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_COLOR_PRINTED_LARGE"), GetCountString(getDBInt64(dr, "p2_largePrintCountColor"), 1, getDBInt32(dr, "p2_largePrintCountColorUnit")), false, false, strNotifyRow);
                                break;
                            case "largePrintCountMono":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_BLACK_PRINTED_LARGE"), GetCountString(getDBInt64(dr, "p2_largePrintCountMono"), 1, getDBInt32(dr, "p2_largePrintCountMonoUnit")), false, false, strNotifyRow);
                                break;
                            case "largeCopyCountColor":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_COLOR_COPIED_LARGE"), GetCountString(getDBInt64(dr, "p2_largeCopyCountColor"), 1, getDBInt32(dr, "p2_largeCopyCountColorUnit")), false, false, strNotifyRow);
                                break;
                            case "largeCopyCountMono":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_BLACK_COPIED_LARGE"), GetCountString(getDBInt64(dr, "p2_largeCopyCountMono"), 1, getDBInt32(dr, "p2_largeCopyCountMonoUnit")), false, false, strNotifyRow);
                                break;
                            case "largeAnalogFaxCount":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_EMBEDDED_FAX_LARGE"), GetCountString(getDBInt64(dr, "p2_largeAnalogFaxCount"), 1, getDBInt32(dr, "p2_largeAnalogFaxCountUnit")), false, false, strNotifyRow);
                                break;
                            case "managed":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_IN_SCOPE"), Common.getStringForBool(LangObject, LangID, getDBBit(dr, "p_managed")), false, false, strNotifyRow);
                                break;



                            case "supplyLevels":


                                // Prefix for the sub-rows, so size, media, capacity and level
                                // appear under their tray or unit.
                                string strIndentFive = "    ";

                                // These flags record which table types were present, so a
                                // placeholder row can be added for each missing one after the
                                // loop.
                                bool boolInput = false;
                                bool boolOutput = false;
                                bool boolAF = false;

                                DisplayDevice dd = new DisplayDevice(GS);
                                MarkersDisplay md = new MarkersDisplay(GS);
                                FinisherDisplay fd = new FinisherDisplay(GS);

                                // Hashtable lookup goes through Equals on the boxed key, so
                                // deviceData must be keyed by a boxed int printer ID. Without an
                                // entry, the section adds nothing at all, not even the placeholder
                                // rows.
                                if (!deviceData.Contains(printerID))
                                {
                                    break;
                                }

                                ArrayList devArry = (ArrayList)deviceData[printerID];

                                for (int j = 0; j < devArry.Count; j++)
                                {
                                    // Entries are matched by the exact runtime class name. A
                                    // subclass or any other type gets no case and is skipped.
                                    string strInstance = devArry[j].GetType().Name;
                                    switch (strInstance)
                                    {
                                        // Printer Input Table
                                        case "PrinterInputTable":
                                            String strInputName = "";
                                            String strSize = "";
                                            String strMedia = "";
                                            String strLevelImage = "";
                                            String strLevelString = "";
                                            String strCapacity = "";

                                            PrinterInputTable piTable = (PrinterInputTable)devArry[j];
                                            foreach (PrinterInputEntry entry in piTable.InputEntries)
                                            {
                                                // Trays with a null or empty name are skipped
                                                // entirely. No rows are written for them.
                                                if (entry.prtInputName != null && entry.prtInputName.Length > 0)
                                                {
                                                    // A name made only of whitespace passes the outer
                                                    // check. Such a tray is labeled with its description
                                                    // instead.
                                                    if (entry.prtInputName != null && entry.prtInputName.Trim().Length > 0)
                                                    {
                                                        strInputName = entry.prtInputName;
                                                    }
                                                    else
                                                    {
                                                        strInputName = entry.prtInputDescription;
                                                    }

                                                    // A known paper type gets its localized size name.
                                                    // An unknown type with a custom size gets the custom
                                                    // dimensions. Otherwise the size text comes from the
                                                    // helper for the unknown type.
                                                    if (entry.PaperTypeLoaded != ePaperTypes.Unknown)
                                                    {
                                                        strSize = dd.getSizeString(LangID, entry.PaperTypeLoaded);
                                                    }
                                                    else if (entry.customPaperLoaded != null)
                                                    {
                                                        // The custom size needs at least two elements: width
                                                        // first, height second. For example, 210 and 297
                                                        // give "Custom(210 X 297)". The text is not
                                                        // localized.
                                                        strSize = "Custom(" + entry.customPaperLoaded[0] + " X " + entry.customPaperLoaded[1] + ")";
                                                    }
                                                    else
                                                    {
                                                        strSize = dd.getSizeString(LangID, entry.PaperTypeLoaded);
                                                    }

                                                    strMedia = entry.prtInputMediaType;

                                                    // Only the level text is shown. The icon returned
                                                    // alongside it is not used in the e-mail.
                                                    dd.getTrayLevelIconAndString(LangID, entry.PaperLevel, out strLevelImage, out strLevelString);
                                                    // A positive capacity is shown with its unit, for
                                                    // example 500 sheets. -1 means the tray has no
                                                    // capacity and shows "none". Zero or any other
                                                    // negative value shows "unknown".
                                                    if (entry.prtInputMaxCapacity > 0)
                                                    {
                                                        strCapacity = entry.prtInputMaxCapacity + " " + Common.getMarkerUnitString(LangObject, LangID, entry.prtInputCapacityUnit);
                                                    }
                                                    else if (entry.prtInputMaxCapacity == -1)
                                                    {
                                                        strCapacity = LangObject.getString(LangID, "SDE_NONE");
                                                    }
                                                    else
                                                    {
                                                        strCapacity = LangObject.getString(LangID, "SDE_UNKNOWN");
                                                    }

                                                    AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_TRAY"), strInputName, false, false, strNotifyRow);
                                                    AddPrinterDataRowToTable(dtPrinterData, strIndentFive + LangObject.getString(LangID, "SDE_SIZE"), strSize, false, false, strNotifyRow);
                                                    AddPrinterDataRowToTable(dtPrinterData, strIndentFive + LangObject.getString(LangID, "SDE_MEDIA"), strMedia, false, false, strNotifyRow);
                                                    AddPrinterDataRowToTable(dtPrinterData, strIndentFive + LangObject.getString(LangID, "SDE_MAX_CAPACITY"), strCapacity, false, false, strNotifyRow);
                                                    AddPrinterDataRowToTable(dtPrinterData, strIndentFive + LangObject.getString(LangID, "SDE_LEVEL"), strLevelString, false, false, strNotifyRow);
                                                }
                                            }
                                            // Set once the input table is seen, even if every tray
                                            // was skipped for having no name. This suppresses the
                                            // missing-tray placeholder.
                                            boolInput = true;
                                            break;

                                        // Marker Supplies Table
                                        case "MarkerSuppliesTable":
                                            MarkerSuppliesTable mTable = (MarkerSuppliesTable)devArry[j];
                                            // The display helper gives the consumable, capacity
                                            // and status text for each row. These three columns
                                            // must exist in its table.
                                            DataTable dt = md.PrepareMarkersForDisplay(LangObject, LangID, mTable.MarkerEntries);
                                            foreach (DataRow row in dt.Rows)
                                            {
                                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_REPLACEABLE_UNIT"), row["consumable"].ToString(), false, false, strNotifyRow);
                                                AddPrinterDataRowToTable(dtPrinterData, strIndentFive + LangObject.getString(LangID, "SDE_MAX_CAPACITY"), row["maxCapacity"].ToString(), false, false, strNotifyRow);
                                                AddPrinterDataRowToTable(dtPrinterData, strIndentFive + LangObject.getString(LangID, "SDE_LEVEL"), row["status"].ToString(), false, false, strNotifyRow);
                                            }
                                            // Set once the marker table is seen, even if it
                                            // produced no rows.
                                            boolOutput = true;
                                            break;

                                        // Finisher Supplies Table
                                        case "FinisherSuppliesTable":
                                            FinisherSuppliesTable fSuppliesTable = (FinisherSuppliesTable)devArry[j];
                                            // Finisher supplies use the same three result columns
                                            // as the marker table.
                                            DataTable dtAf = fd.PrepareFinishersForDisplay(LangObject, LangID, fSuppliesTable.finSuppliesTable);
                                            foreach (DataRow row in dtAf.Rows)
                                            {
                                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_REPLACEABLE_UNIT"), row["consumable"].ToString(), false, false, strNotifyRow);
                                                AddPrinterDataRowToTable(dtPrinterData, strIndentFive + LangObject.getString(LangID, "SDE_MAX_CAPACITY"), row["maxCapacity"].ToString(), false, false, strNotifyRow);
                                                AddPrinterDataRowToTable(dtPrinterData, strIndentFive + LangObject.getString(LangID, "SDE_LEVEL"), row["status"].ToString(), false, false, strNotifyRow);
                                            }
                                            boolAF = true;

                                            break;
                                    }
                                }

                                // Add Warning for Consumables 
                                if (boolOutput == false)
                                {
                                    // Shown only when no marker table was among the device data
                                    // for this printer.
                                    AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_CONSUMABLES"), LangObject.getString(LangID, "SDE_CONSUMABLE_INFORMATION_NOT"), false, false, strNotifyRow);
                                }

                                // Add Warning for Input
                                if (boolInput == false)
                                {
                                    // Shown only when no input table was among the device data for
                                    // this printer.
                                    AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_PAPER_TRAYS"), LangObject.getString(LangID, "SDE_PAPER_TRAY_INFORMATION"), false, false, strNotifyRow);
                                }

                                //add warning for AFS
                                if (boolAF == false)
                                {
                                    // Shown only when no finisher table was among the device data
                                    // for this printer.
                                    AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_FINISHER_RELATED_CONSUMABLES"), LangObject.getString(LangID, "SDE_CONSUMABLE_INFORMATION_NOT"), false, false, strNotifyRow);
                                }

                                break;

                        }
                    }

                }
            }
            finally
            {
                // Runs even when a lookup or cast above throws. A reader that was never opened, or
                // is already closed, is left alone.
                if (QueuesDR != null && !QueuesDR.IsClosed)
                {
                    QueuesDR.Close();
                }
            }
        }

        private static readonly string[] singleQueueColumns = { "shareName", "queueLocation", "queueShared", "queueName", "queueStatus",
            "queueStatusDate", "lastQueueStatusAttempt", "portName", "portMonitorName", "portNetworkAddress",
            "portIpAddress", "printerDriver", "portType", "queueComment", "printServerOS", "activeDirectory",
            "jobTracking" };

        private static bool IsSingleQueueColumn(string colData)
        {
            return Array.IndexOf(singleQueueColumns, colData) >= 0;
        }
    }
}
