using System;
using System.EnterpriseServices;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Data;
using System.Collections;
using System.Globalization;
using System.Collections.Generic;
using Obrefen.CWW.Discovery;

namespace Obrefen.CWW.CWWLib
{
    public partial class EmailAlerts : Base
    {
        /// <summary>
        /// Appends one labelled row per requested field to dtPrinterData, in the order the names
        /// appear in strNotifyColumns. dr must already be positioned on the printer's row, since
        /// every p_ and p2_ column is read from it directly. deviceData holds supply lists keyed by
        /// printer ID and is only read by the supplyLevels case.
        /// </summary>
        public void GetPrinterDataAsDataTable(DataTable dtPrinterData, String strNotifyColumns, String strAssetManagerColumns,
               IDataReader dr, int intQueueID, Boolean boolDirectoryAlert, LanguageDictionary LangObject, string LangID,
               Hashtable deviceData)
        {
            // Each row carries its own trailing separator. NL keeps the next row directly beneath
            // it, and SNL leaves a blank line after it.
            String NL = Environment.NewLine;
            String SNL = NL + NL;
            // SSNL is declared here but no row in this method passes it.
            String SSNL = NL + NL + NL;

            // The printer ID is read once and reused for the queue list, the device alerts, the
            // web links and the deviceData lookup.
            int printerID = getDBInt32(dr, "p_printerID");

            Computers objComputers = new Computers(GS);
            DomainsDB objDomainsDB = new DomainsDB(Dsn);
            QueueDB objQueueDB = new QueueDB(Dsn);
            IDataReader drQueue = null;

            // The try/finally covers only drQueue. Readers opened inside individual cases are
            // closed by those cases.
            try
            {
                // A directory alert fetches the queue together with its AD data and is checked
                // before intQueueID, so it runs even when the ID is zero or negative.
                if (boolDirectoryAlert == true)
                {
                    drQueue = objQueueDB.getQueuesAndADByQueueID(intQueueID);
                }
                else if (intQueueID > 0)
                {
                    drQueue = objQueueDB.getQueuesAndServerByQueueID(intQueueID);
                }

                // Read() is called once and its result is ignored. If no row exists, the
                // queue-field cases read from a reader that has no current row.
                if (drQueue != null)
                {
                    drQueue.Read();
                }

                String dataString = "";
                // Dates are formatted with the fixed en-US pattern whatever LangID is, so every
                // alert shows them the same way.
                DateTimeFormatInfo dateTimeFormatInfo = new CultureInfo("en-us").DateTimeFormat;
                // A null or empty column list adds no rows at all. The finally block still closes
                // drQueue.
                if (strNotifyColumns != null && strNotifyColumns.Length > 0)
                {
                    // Names are split on commas with no trimming. " ipAddress" with a leading
                    // space matches no case and is skipped through default.
                    string[] columnArray = strNotifyColumns.Split(',');
                    foreach (string columnText in columnArray)
                    {
                        // Without a loaded queue, the single-queue columns have nothing to show.
                        if (drQueue == null && IsSingleQueueColumn(columnText))
                            continue;

                        // Matching is ordinal and case-sensitive, so each name must be spelled
                        // exactly as its case label. A name listed twice adds its rows twice.
                        switch (columnText)
                        {
                            case "ipAddress":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_IP_ADDRESS"), getDBStringEmpty(dr, "p_ipAddress"), false, false, SNL);
                                break;
                            case "printerModel":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_PRINTER_MODEL"), getDBStringEmpty(dr, "p_model"), false, false, SNL);
                                break;
                            case "printServer":
                                // This row is skipped when there is no positive queue ID, even
                                // though a directory alert may have opened drQueue.
                                if (intQueueID > 0)
                                {
                                    AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_PRINT_SERVER"), getDBStringEmpty(drQueue, "c_Name"), false, false, SNL);
                                }
                                break;
                            case "queueInfo":
                                // This lists every distinct queue for the printer, not only
                                // intQueueID, and it uses its own reader so drQueue keeps its
                                // position.
                                IDataReader drQueues = objQueueDB.getDistinctQueuesByPrinterID(printerID);
                                try
                                {
                                    // When the query returns null, the heading and the closing
                                    // blank row are both left out.
                                    if (drQueues != null)
                                    {
                                        // The heading and rule use the fourth argument set to
                                        // true, unlike data rows, and end with a single NL so the
                                        // first queue starts directly below.
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_QUEUE_INFORMATION"), "", false, true, NL);
                                        AddPrinterDataRowToTable(dtPrinterData, "------------------", "", false, true, NL);

                                        while (drQueues.Read())
                                        {
                                            AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_PRINT_SERVER"), getDBStringEmpty(drQueues, "c_Name"), false, false, NL);
                                            AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_QUEUE_NAME"), getDBStringEmpty(drQueues, "q_queueName"), false, false, NL);
                                            AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_SHARE_NAME"), getDBStringEmpty(drQueues, "q_shareName"), false, false, NL);
                                            // Queue status is read as a 64-bit value and turned
                                            // into localised text.
                                            AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_QUEUE_STATUS"), errorCode.genQueueStatus(getDBInt64(drQueues, "q_statusID"), LangObject, LangID), false, false, NL);
                                            AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_QUEUE_LOCATION"), getDBStringEmpty(drQueues, "q_location"), false, false, NL);
                                            AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_QUEUE_SHARED"), Common.getStringForBool(LangObject, LangID, getDBBit(drQueues, "q_shared")), false, false, NL);
                                            AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_QUEUE_COMMENT"), getDBStringEmpty(drQueues, "q_Comment"), false, false, NL);
                                            // The stored integer is cast to the OS enum. Values
                                            // with no enum member still cast without error, and
                                            // the text they produce depends on
                                            // getServerOSTypeString.
                                            AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_PRINT_SERVER_OS"), objComputers.getServerOSTypeString(LangID, (Obrefen.DotNetLib.Print.OSType)getDBInt32(drQueues, "c_OSType")), false, false, NL);
                                            // This looks up the domain once per queue row, so many
                                            // queues mean many lookups.
                                            AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_ACTIVE_DIRECTORY"), objDomainsDB.getDomainNameByID(getDBInt32(drQueues, "c_DomainsID")), false, false, NL);
                                            // The accounting row is added only when CWWPro is
                                            // true. Otherwise the column is never read.
                                            if (CWWPro == true)
                                            {
                                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_JOB_ACCOUNTING_QUEUE1"), Common.getStringForBool(LangObject, LangID, getDBBit(drQueues, "q_accounting")), false, false, NL);
                                            }
                                            AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_PORT_NAME"), getDBStringEmpty(drQueues, "q_portName"), false, false, NL);
                                            AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_PORT_MONITOR_NAME"), getDBStringEmpty(drQueues, "q_portMonitorName"), false, false, NL);
                                            AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_PORT_NETWORK_ADDRESS"), getDBStringEmpty(drQueues, "q_networkAddress"), false, false, NL);
                                            AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_PORT_IP_ADDRESS"), getDBStringEmpty(drQueues, "q_ipAddress"), false, false, NL);
                                            AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_PRINTER_DRIVER"), getDBStringEmpty(drQueues, "q_driverName"), false, false, NL);
                                            AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_PORT_TYPE"), getPortType(getDBInt32(drQueues, "q_portType"), LangID), false, false, NL);
                                            // Dates pass true as the fourth argument, which only
                                            // date and time rows do.
                                            AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_QUEUE_STATUS_DATE"), getDBDateTime(drQueues, "q_lastComm").ToString(dateTimeFormatInfo), true, false, NL);
                                            // The last row of each queue ends with SNL, so queue
                                            // blocks are separated by a blank line.
                                            AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_LAST_QUEUE_STATUS"), getDBDateTime(drQueues, "q_lastCommAttempt").ToString(dateTimeFormatInfo), true, false, SNL);

                                        }
                                        // This blank row closes the queue section even when the
                                        // reader returned no queues.
                                        AddPrinterDataRowToTable(dtPrinterData, "", "", false, true, SNL);
                                    }
                                }
                                finally
                                {
                                    // drQueues is disposed whether the rows were read or an
                                    // exception was thrown, so the connection is not left open
                                    // while the later columns are processed.
                                    if (drQueues != null)
                                    {
                                        drQueues.Dispose();
                                    }
                                }
                                break;
                            case "printerStatus":
                                // p_type and p_statusID are cast straight to enums. The status is
                                // read as 64 bits so wide flag values fit.
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_PRINTER_STATUS1"), errorCode.genPrinterStatus((PrinterType)getDBInt32(dr, "p_type"), (PrinterStatusIDType)getDBInt64(dr, "p_statusID"), LangObject, LangID, GS), false, false, SNL);

                                // Only the supplies mask is set. Every other mask keeps its
                                // default value.
                                ExtendedStatusMasks extendedStatusMasks = new ExtendedStatusMasks();
                                // A 64-bit flags column becomes an ExtendedSuppliesStatus value,
                                // and the warnings text is built from those flags.
                                extendedStatusMasks.SuppliesMask = (ExtendedSuppliesStatus)getDBInt64(dr, "p2_suppliesStatusMask");
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_SUPPLIES_STATUS"), errorCode.genExtendedWarnings((PrinterType)getDBInt32(dr, "p_type"),
                                                                                                                 (PrinterStatusIDType)getDBInt64(dr, "p_statusID"),
                                                                                                                 extendedStatusMasks,
                                                                                                                 LangObject,
                                                                                                                 LangID,
                                                                                                                 GS), false, false, SNL);
                                break;
                            case "DNSName":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_DNS_NAME"), getDBStringEmpty(dr, "p_dnsName"), false, false, SNL);
                                break;
                            case "sysName":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_SYSTEM_NAME"), getDBStringEmpty(dr, "p_printerName"), false, false, SNL);
                                break;
                            case "customerAssetNumber":
                                // An empty asset number is shown as the localised "unknown" text,
                                // not as a blank.
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_CUSTOMER_ASSET_NUMBER"), Common.convertEmptyToUnknown(LangObject, LangID, getDBStringEmpty(dr, "p_customerAssetNumber")), false, false, SNL);
                                break;
                            case "obrefenAssetNumber":
                                // The row is added only when CWWPro is true. Otherwise the case
                                // adds nothing.
                                if (CWWPro == true)
                                {
                                    AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_OBREFEN_ASSET_NUMBER"), Common.convertEmptyToUnknown(LangObject, LangID, getDBStringEmpty(dr, "p_obrefenAssetNumber")), false, false, SNL);
                                }
                                break;
                            case "MACAddress":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_MAC_ADDRESS"), getDBStringEmpty(dr, "p_macAddress"), false, false, SNL);
                                break;
                            case "printerLocation":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_PRINTER_LOCATION"), getDBStringEmpty(dr, "p_location"), false, false, SNL);
                                break;
                            case "serialNumber":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_SERIAL_NUMBER"), Common.convertEmptyToUnknown(LangObject, LangID, getDBStringEmpty(dr, "p_serialNumber")), false, false, SNL);
                                break;
                            case "manufacturer":
                                // dataString is shared across cases, so each case that uses it
                                // resets it first.
                                dataString = "";
                                int manufacturerID = 0;
                                manufacturerID = getDBInt32(dr, "p_manufacturerID");
                                // This uses GS.Dsn, where the other DB objects here use Dsn. A new
                                // ManufacturerDB is made on every pass through this case.
                                ManufacturerDB mfgDB = new ManufacturerDB(GS.Dsn);
                                dataString = mfgDB.getManufacturerName(manufacturerID);

                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_MANUFACTURER"), dataString, false, false, SNL);
                                break;
                            case "assetTag":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_ASSET_TAG"), getDBStringEmpty(dr, "p_assetTag"), false, false, SNL);
                                break;
                            case "pageCount":
                                // {0:N0} adds group separators from the current thread culture,
                                // not the en-US format used for dates. For example, 1234567
                                // becomes "1,234,567" in en-US, followed by the localised unit.
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_PAGE_COUNT"), String.Format("{0:N0} {1}", getDBInt64(dr, "p_pageCount"), getMarkerUnitString(LangID, getDBInt32(dr, "p_pageCountUnit"))), false, false, SNL);
                                break;
                            case "totalImpressions":
                                // The capability argument is the constant 1, so the total is
                                // always treated as supported.
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_TOTAL_IMPRESSIONS"), GetCountString(getDBInt64(dr, "p_totalImpressionsCount"), 1, getDBInt32(dr, "p_totalImpressionsCountUnit")), false, false, SNL);

                                break;
                            case "discoveryDate":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_INITIAL_DISCOVERY_DATE"), getDBDateTime(dr, "p_discoveryDate").ToString(dateTimeFormatInfo), true, false, SNL);
                                break;
                            case "statusDate":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_STATUS_DATE"), getDBDateTime(dr, "p_lastComm").ToString(dateTimeFormatInfo), true, false, SNL);
                                break;
                            case "lastStatusAttempt":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_LAST_STATUS_ATTEMPT"), getDBDateTime(dr, "p_lastCommAttempt").ToString(dateTimeFormatInfo), true, false, SNL);
                                break;
                            case "lastKnownIP":
                                // This is marked as a date/time row like the others with true,
                                // though its value is an IP address.
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_LAST_KNOWN_IP"), getDBStringEmpty(dr, "p_lastIPAddress"), true, false, SNL);
                                break;
                            case "cust1":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_CUSTPROP_1"), getDBStringEmpty(dr, "pcc_Cust1"), false, false, SNL);
                                break;
                            case "cust2":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_CUSTPROP_2"), getDBStringEmpty(dr, "pcc_Cust2"), false, false, SNL);
                                break;
                            case "cust3":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_CUSTPROP_3"), getDBStringEmpty(dr, "pcc_Cust3"), false, false, SNL);
                                break;
                            case "cust4":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_CUSTPROP_4"), getDBStringEmpty(dr, "pcc_Cust4"), false, false, SNL);
                                break;
                            case "cust5":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_CUSTPROP_5"), getDBStringEmpty(dr, "pcc_Cust5"), false, false, SNL);
                                break;
                            // The heading and rule are added even when the printer has no alerts.
                            // Only the per-alert rows depend on the list.
                            case "deviceAlerts":
                                // This is an error state report so email the device alert trap messages.
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_DEVICE_ALERTS"), "", false, true, NL);
                                AddPrinterDataRowToTable(dtPrinterData, "-------------", "", false, true, NL);

                                DeviceAlertsDB dad = new DeviceAlertsDB(Dsn);
                                IList<Obrefen.CWW.CWWLib.Entities.PrinterAlerts> deviceAlertList = dad.getDeviceAlertsByPrinterID(printerID);
                                // A null list skips straight to the closing blank row.
                                if (deviceAlertList != null)
                                {
                                    foreach (Obrefen.CWW.CWWLib.Entities.PrinterAlerts item in deviceAlertList)
                                    {
                                        // The training level of each alert is turned into
                                        // localised text before its description.
                                        int level = item.TrainingLevel;
                                    
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_SKILL_LEVEL"), errorCode.getTrainingString(level, LangObject, LangID), false, false, NL);
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_DESCRIPTION"), item.Description, false, false, NL);
                                    } // end foreach
                                }// end if
                                dad = null;

                                // Blank line under this block
                                AddPrinterDataRowToTable(dtPrinterData, "", "", false, true, SNL);
                                break;
                            // Links are built from the local server name, port and virtual
                            // directory in GS, always using http.
                            case "displayDevice":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_DEVICE_PAGE"), 
                                    "http://" + Common.GetLocalServer( GS ) + ":" + GS.gs_serverPort + "/" + GS.gs_virtualDirectory +
                                    "/Devices/DisplayDevice/displayDevice.aspx?printerID=" + printerID, false, false, SNL);
                                break;
                            case "displayDeviceDetails":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_DETAILED_DEVICE_PAGE"),
                                    "http://" + Common.GetLocalServer( GS ) + ":" + GS.gs_serverPort + "/" + GS.gs_virtualDirectory +
                                    "/Devices/DisplayDevice/displayDeviceDetails.aspx?printerID=" + printerID, false, false, SNL);
                                break;
                            case "displayQueues":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_DETAILED_QUEUE_PROPERTIES"),
                                    "http://" + Common.GetLocalServer( GS ) + ":" + GS.gs_serverPort + "/" + GS.gs_virtualDirectory +
                                    "/Devices/DisplayDevice/displaydevice.aspx?printerID=" + printerID + "&queueID=" + intQueueID, false, false, SNL);
                                break;
                            case "printWebServer":
                                dataString = "";
                                // p_ipAddress is read twice. An empty address shows the localised
                                // "not available" text, not a link.
                                if (getDBStringEmpty(dr, "p_ipAddress").Length > 0)
                                {
                                    dataString = "http://" + getDBStringEmpty(dr, "p_ipAddress");
                                }
                                else
                                {
                                    dataString = LangObject.getString(LangID, "SDE_NOT_AVAILABLE1");
                                }
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_PRINTER_WEB_PAGE1"), dataString, false, false, SNL);
                                break;
                            // This case and the other drQueue cases below are skipped above when
                            // no queue was loaded. They rely on the earlier query having found a
                            // row.
                            case "shareName":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_SHARE_NAME"), getDBStringEmpty(drQueue, "q_shareName"), false, false, SNL);
                                break;
                            case "queueLocation":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_QUEUE_LOCATION"), getDBStringEmpty(drQueue, "q_location"), false, false, SNL);
                                break;
                            case "queueShared":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_QUEUE_SHARED"), Common.getStringForBool(LangObject, LangID, getDBBit(drQueue, "q_shared")), false, false, SNL);
                                break;
                            case "queueName":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_QUEUE_NAME"), getDBStringEmpty(drQueue, "q_queueName"), false, false, SNL);
                                break;
                            case "queueStatus":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_QUEUE_STATUS"), errorCode.genQueueStatus(getDBInt64(drQueue, "q_statusID"), LangObject, LangID), false, false, SNL);
                                break;
                            case "queueStatusDate":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_QUEUE_STATUS_DATE"), getDBDateTime(drQueue, "q_lastComm").ToString(dateTimeFormatInfo), true, false, SNL);
                                break;
                            case "lastQueueStatusAttempt":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_LAST_QUEUE_STATUS"), getDBDateTime(drQueue, "q_lastCommAttempt").ToString(dateTimeFormatInfo), true, false, SNL);
                                break;
                            case "portName":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_PORT_NAME"), getDBStringEmpty(drQueue, "q_portName"), false, false, SNL);
                                break;
                            case "portMonitorName":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_PORT_MONITOR_NAME"), getDBStringEmpty(drQueue, "q_portMonitorName"), false, false, SNL);
                                break;
                            case "portNetworkAddress":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_PORT_NETWORK_ADDRESS"), getDBStringEmpty(drQueue, "q_networkAddress"), false, false, SNL);
                                break;
                            case "portIpAddress":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_PORT_IP_ADDRESS"), getDBStringEmpty(drQueue, "q_ipAddress"), false, false, SNL);
                                break;
                            case "printerDriver":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_PRINTER_DRIVER"), getDBStringEmpty(drQueue, "q_driverName"), false, false, SNL);
                                break;
                            case "portType":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_PORT_TYPE"), getPortType(getDBInt32(drQueue, "q_portType"), LangID), false, false, SNL);
                                break;
                            case "queueComment":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_QUEUE_COMMENT"), getDBStringEmpty(drQueue, "q_Comment"), false, false, SNL);
                                break;
                            case "printServerOS":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_PRINT_SERVER_OS"), objComputers.getServerOSTypeString(LangID, (Obrefen.DotNetLib.Print.OSType)getDBInt32(drQueue, "c_OSType")), false, false, SNL);
                                break;
                            case "activeDirectory":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_ACTIVE_DIRECTORY"), objDomainsDB.getDomainNameByID(getDBInt32(drQueue, "c_DomainsID")), false, false, SNL);
                                break;
                            case "jobTracking":
                                if (CWWPro == true)
                                {
                                    AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_JOB_ACCOUNTING_QUEUE1"), Common.getStringForBool(LangObject, LangID, getDBBit(drQueue, "q_accounting")), false, false, SNL);
                                }
                                break;
                            case "ipXNetwork":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_IPX_NETWORK"), getDBStringEmpty(dr, "p_ipXNetwork"), false, false, SNL);
                                break;
                            case "ipXAddress":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_IPX_ADDRESS"), getDBStringEmpty(dr, "p_ipXAddress"), false, false, SNL);
                                break;
                            case "siteName":
                                // A null site name in GS becomes an empty value instead of a null
                                // cell.
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_SITE_NAME"), Common.emptyIfNull(GS.gs_siteName), false, false, SNL);

                                break;
                            case "colorCapable":
                                // Tri-state values are shown through getStringForTriState.
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_COLOR_CAPABLE1"), Common.getStringForTriState(getDBInt32(dr, "p_colorCapable"), LangObject, LangID), false, false, SNL);
                                break;
                            case "duplexCapable":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_DUPLEX_CAPABLE"), Common.getStringForTriState(getDBInt32(dr, "p_duplexCapable"), LangObject, LangID), false, false, SNL);
                                break;
                            case "ratedPPM":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_BLACK_RATED_PPM"), getDBInt32(dr, "p_advertisedPPM").ToString(), false, false, SNL);
                                break;
                            case "colorPPM":
                                int iColorPPM = getDBInt32(dr, "p_colorPPM");
                                dataString = "";
                                // A negative stored PPM means unknown.
                                if (iColorPPM >= 0)
                                {
                                    // iColorPPM is turned into a string before formatting, so N0
                                    // has no numeric effect and no group separators are added.
                                    dataString = String.Format("{0:N0}", iColorPPM.ToString());

                                }
                                else
                                {
                                    dataString = LangObject.getString(LangID, "SDE_UNKNOWN");
                                }
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_COLOR_RATED_PPM"), dataString, false, false, SNL);
                                break;
                            case "ipGateway":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_DEFAULT_GATEWAY"), getDBStringEmpty(dr, "p_ipGateway"), false, false, SNL);
                                break;
                            case "subnetMask":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_SUBNET_MASK"), getDBStringEmpty(dr, "p_subnetMask"), false, false, SNL);
                                break;
                            case "firmwareLevel":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_FIRMWARE_LEVEL"), getDBStringEmpty(dr, "p_firmware"), false, false, SNL);
                                break;
                            case "targetVolume":
                                if (CWWPro == true)
                                {
                                    AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_TARGET_VOLUME"), getDBInt32(dr, "p_targetVolume").ToString(), false, false, SNL);
                                }
                                break;
                            case "ipAddressChanged":
                                if (CWWPro == true)
                                {
                                    AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_IPIPV4_ADDRESS_CHANGED"), Common.getStringForBool(LangObject, LangID, getDBBit(dr, "p_ipAddressChanged")), false, false, SNL);
                                }
                                break;
                            case "finishing":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_FINISHING_OPTIONS"), Finishing.ConvertFinishingOptionsToString(getDBInt32(dr, "p_finishingCap"), LangObject, LangID), false, false, SNL);
                                break;
                            case "ipXServerName":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_IPX_PRINT_SERVER"), getDBStringEmpty(dr, "p_ipxServerName"), false, false, SNL);
                                break;
                            case "utilPercentage":
                                // Both percentage cases add a row only when CWWPro is true. A
                                // negative value shows "not available" instead of a percent.
                                if (CWWPro == true)
                                {
                                    int iUsage = getDBInt32(dr, "p_utilizationRate");
                                    dataString = "";
                                    if (iUsage >= 0)
                                    {
                                        dataString = iUsage.ToString() + "%";
                                    }
                                    else
                                    {
                                        dataString = LangObject.getString(LangID, "SDE_NOT_AVAILABLE");
                                    }
                                    AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_UTILIZATION_PERCENTAGE"), dataString, false, false, SNL);
                                }
                                break;
                            case "duplexPct":
                                if (CWWPro == true)
                                {
                                    int iDuplexPercent = getDBInt32(dr, "p_duplexPct");
                                    dataString = "";
                                    if (iDuplexPercent >= 0)
                                    {
                                        dataString = iDuplexPercent.ToString() + "%";
                                    }
                                    else
                                    {
                                        dataString = LangObject.getString(LangID, "SDE_NOT_AVAILABLE");
                                    }
                                    AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_DUPLEX_PERCENTAGE"), dataString, false, false, SNL);
                                }
                                break;
                            case "colorPageCount":
                                // The colour and duplex counters pass the device's capability
                                // column, so GetCountString can tell an incapable device apart
                                // from a zero count. The mono and total counters pass 1.
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_COLOR_IMPRESSIONS"), GetCountString(getDBInt64(dr, "p_pageCountColor"), getDBInt32(dr, "p_colorCapable"), getDBInt32(dr, "p_pageCountColorUnit")), false, false, SNL);

                                break;
                            case "monoPageCount":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_BLACK_IMPRESSIONS"), GetCountString(getDBInt64(dr, "p_pageCountMono"), 1, getDBInt32(dr, "p_pageCountMonoUnit")), false, false, SNL);

                                break;
                            case "duplexPageCount":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_2_SIDED_SHEETS"), GetCountString(getDBInt64(dr, "p_pageCountDuplex"), getDBInt32(dr, "p_duplexCapable"), getDBInt32(dr, "p_pageCountDuplexUnit")), false, false, SNL);

                                break;
                            case "printCount":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_PRINTED_IMPRESSIONS"), GetCountString(getDBInt64(dr, "p_printCount"), 1, getDBInt32(dr, "p_printCountUnit")), false, false, SNL);
                                break;
                            case "colorPrintCount":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_COLOR_PRINTED_IMPRESSIONS"), GetCountString(getDBInt64(dr, "p_printCountColor"), getDBInt32(dr, "p_colorCapable"), getDBInt32(dr, "p_printCountColorUnit")), false, false, SNL);
                                break;
                            case "monoPrintCount":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_BLACK_PRINTED_IMPRESSIONS"), GetCountString(getDBInt64(dr, "p_printCountMono"), 1, getDBInt32(dr, "p_printCountMonoUnit")), false, false, SNL);
                                break;
                            case "duplexPrintCount":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_PRINTED_2_SIDED1"), GetCountString(getDBInt64(dr, "p_printCountDuplex"), getDBInt32(dr, "p_duplexCapable"), getDBInt32(dr, "p_printCountDuplexUnit")), false, false, SNL);
                                break;
                            case "copyCount":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_COPIED_IMPRESSIONS"), GetCountString(getDBInt64(dr, "p_copyCount"), 1, getDBInt32(dr, "p_copyCountUnit")), false, false, SNL);
                                break;
                            case "colorCopyCount":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_COLOR_COPIED_IMPRESSIONS"), GetCountString(getDBInt64(dr, "p_copyCountColor"), getDBInt32(dr, "p_colorCapable"), getDBInt32(dr, "p_copyCountColorUnit")), false, false, SNL);
                                break;
                            case "monoCopyCount":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_BLACK_COPIED_IMPRESSIONS"), GetCountString(getDBInt64(dr, "p_copyCountMono"), 1, getDBInt32(dr, "p_copyCountMonoUnit")), false, false, SNL);
                                break;
                            case "duplexCopyCount":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_COPIED_2_SIDED"), GetCountString(getDBInt64(dr, "p_copyCountDuplex"), getDBInt32(dr, "p_duplexCapable"), getDBInt32(dr, "p_copyCountDuplexUnit")), false, false, SNL);
                                break;
                            case "analogfaxCount":
                                // The fax and scan capability flags are read as 64-bit values
                                // here, but as 32-bit values in the tri-state rows further down.
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_FAX_IMPRESSIONS"), GetCountString(getDBInt64(dr, "p_faxCount"), getDBInt64(dr, "p_faxCapable"), getDBInt32(dr, "p_faxCountUnit")), false, false, SNL);
                                break;
                            case "analogfaxSentCount":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_EMBEDDED_FAX_IMAGES"), GetCountString(getDBInt64(dr, "p_faxSentCount"), getDBInt64(dr, "p_faxCapable"), getDBInt32(dr, "p_faxSentCountUnit")), false, false, SNL);
                                break;
                            case "analogfaxReceivedCount":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_EMBEDDED_FAX_IMPRESSIONS"), GetCountString(getDBInt64(dr, "p_faxRecvCount"), getDBInt64(dr, "p_faxCapable"), getDBInt32(dr, "p_faxRecvCountUnit")), false, false, SNL);
                                break;
                            case "scanCount":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_IMAGES_SENT"), GetCountString(getDBInt64(dr, "p_scanCount"), 1, getDBInt32(dr, "p_scanCountUnit")), false, false, SNL);
                                break;
                            case "scanToFileCount":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_NETWORK_SCANNING_IMAGES"), GetCountString(getDBInt64(dr, "p_scanToFileCount"), getDBInt64(dr, "p_scanFileCapable"), getDBInt32(dr, "p_scanToFileCountUnit")), false, false, SNL);
                                break;
                            case "scanToEmailCount":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_EMAIL_IMAGES_SENT"), GetCountString(getDBInt64(dr, "p_scanToEmailCount"), getDBInt64(dr, "p_scanEmailCapable"), getDBInt32(dr, "p_scanToEmailCountUnit")), false, false, SNL);
                                break;
                            case "scanToServerFaxCount":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_SERVER_FAX_IMAGES"), GetCountString(getDBInt64(dr, "p_scanToFaxCount"), getDBInt64(dr, "p_scanLanFaxCapable"), getDBInt32(dr, "p_scanToFaxCountUnit")), false, false, SNL);
                                break;
                            case "scanToInternetFaxCount":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_INTERNET_FAX_IMAGES"), GetCountString(getDBInt64(dr, "p_scanToIFaxCount"), getDBInt64(dr, "p_scanIFaxCapable"), getDBInt32(dr, "p_scanToIFaxCountUnit")), false, false, SNL);
                                break;
                            case "subnetAddress":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_SUBNET_ADDRESS"), getDBStringEmpty(dr, "p_subnetAddress"), false, false, SNL);
                                break;
                            case "discoveryMethod":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_LAST_DISCOVERY_METHOD"), Common.getDiscoveryMethod(getDBInt32(dr, "p_discoveryMethod"), GS, LangObject, LangID), false, false, SNL);
                                break;
                            case "printerMibLang":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_PRINTER_MIB_LANGUAGE"), Common.getLanguageAndCountryForDevices(getDBStringEmpty(dr, "p_prtMibLang"), getDBStringEmpty(dr, "p_prtMibCountry"), LangObject, LangID), false, false, SNL);
                                break;
                            case "consoleLang":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_CONSOLE_LANGUAGE"), Common.getLanguageAndCountryForDevices(getDBStringEmpty(dr, "p_prtConsoleLang"), getDBStringEmpty(dr, "p_prtConsoleCountry"), LangObject, LangID), false, false, SNL);
                                break;
                            case "markingTech":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_MARKING_TECHNOLOGY"), Common.getMarkingTechString(LangObject, LangID, getDBInt32(dr, "p_prtMarkerMarkTech")), false, false, SNL);
                                break;
                            case "physicalMemory":
                                int iMemorySize = getDBInt32(dr, "p_hrMemorySize");
                                dataString = "";
                                if (iMemorySize >= 0)
                                {
                                    // The same ToString-then-N0 pattern as colorPPM: the memory
                                    // size is printed without group separators, then followed by
                                    // the localised MB unit.
                                    dataString = String.Format("{0:N0}", iMemorySize.ToString()) + " " +
                                        LangObject.getString(LangID, "SDE_MB");
                                }
                                else
                                {
                                    dataString = LangObject.getString(LangID, "SDE_UNKNOWN");
                                }
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_PHYSICAL_MEMORY_TOTAL"), dataString, false, false, SNL);
                                break;
                            case "printerWebServerEnabled":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_PRINTER_WEB_SERVER"), Common.getStringForWebServer(LangObject, LangID, getDBInt32(dr, "p_webEnabled"), true), false, false, SNL);
                                break;
                            case "scannerInstalled":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_SCANNER_INSTALLED"), Common.getStringForTriState(getDBInt32(dr, "p_scanInstalled"), LangObject, LangID), false, false, SNL);
                                break;
                            case "analogFaxModem":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_ANALOG_FAX_MODEM"), Common.getStringForTriState(getDBInt32(dr, "p_faxInstalled"), LangObject, LangID), false, false, SNL);
                                break;
                            case "analogfaxCapable":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_ANALOG_FAX_CAPABLE"), Common.getStringForTriState(getDBInt32(dr, "p_faxCapable"), LangObject, LangID), false, false, SNL);
                                break;
                            case "trapsEnabled":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_TRAPS_ENABLED"), Common.getStringForTrapsEnabled(getDBInt32(dr, "p_trapsInstalled"), LangObject, LangID), false, false, SNL);
                                break;
                            case "trapsSupported":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_TRAPS_SUPPORTED"), Common.getStringForTriState(getDBInt32(dr, "p_trapsCapable"), LangObject, LangID), false, false, SNL);
                                break;
                            case "sysContact":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_SYSTEM_CONTACT"), getDBStringEmpty(dr, "p_sysContact"), false, false, SNL);
                                break;
                            case "pageCountPowerOn":
                                Int64 iPageCountSince = getDBInt64(dr, "p_powerOnCount");
                                dataString = "";
                                // A negative power-on count shows an empty value, not "unknown".
                                // Both branches clear dataString.
                                if (iPageCountSince >= 0)
                                {
                                    dataString = String.Format("{0:N0}", iPageCountSince);
                                }
                                else
                                {
                                    dataString = "";
                                }
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_PAGE_COUNT_SINCE"), dataString, false, false, SNL);
                                break;
                            case "machineUpTime":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_MACHINE_UP_TIME"), Common.getStatusAge(getDBDateTime(dr, "p_sysUpTime"), LangObject, LangID), false, false, SNL);
                                break;
                            case "deviceTimeZone":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_DEVICE_TIME_ZONE"), getDBStringEmpty(dr, "p_deviceTimeZone"), false, false, SNL);
                                break;
                            case "hardDiskPresent":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_HARD_DISK_PRESENT"), Common.getStringForTriState(getDBInt32(dr, "p_fixedDiskPresent"), LangObject, LangID), false, false, SNL);
                                break;
                            case "hardDiskSize":
                                Int64 iDiskSize = getDBInt64(dr, "p_fixedDiskSize");
                                dataString = "";
                                // Zero is a valid size and is shown as "0". Only a negative value
                                // shows "unknown".
                                if (iDiskSize >= 0)
                                {
                                    dataString = String.Format("{0:N0}", iDiskSize);
                                }
                                else
                                {
                                    dataString = LangObject.getString(LangID, "SDE_UNKNOWN");
                                }
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_HARD_DISK_SIZE"), dataString, false, false, SNL);
                                break;
                            case "advFinishSupport":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_ADVANCED_FINISHING_SUPPORTED"), Common.getStringForTriState(getDBInt32(dr, "p_advFinisherInstalled"), LangObject, LangID), false, false, SNL);
                                break;
                            case "scanFileCapable":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_SCAN_FILE_CAPABLE"), Common.getStringForTriState(getDBInt32(dr, "p_scanFileCapable"), LangObject, LangID), false, false, SNL);
                                break;
                            case "scanEmailCapable":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_SCAN_EMAIL_CAPABLE"), Common.getStringForTriState(getDBInt32(dr, "p_scanEmailCapable"), LangObject, LangID), false, false, SNL);
                                break;
                            case "scanLanFaxCapable":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_SCAN_LAN_FAX"), Common.getStringForTriState(getDBInt32(dr, "p_scanLanFaxCapable"), LangObject, LangID), false, false, SNL);
                                break;
                            case "scanIFaxCapable":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_SCAN_INTERNET_FAX2"), Common.getStringForTriState(getDBInt32(dr, "p_scanIFaxCapable"), LangObject, LangID), false, false, SNL);
                                break;
                            case "MeterRegStatus":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_METERING_REGISTRATION_STATUS"), Common.getStringForAMRRegistrationStatus(LangObject, LangID, (enumAMRDeviceRegistrationStatus)getDBInt32(dr, "ps_RegistrationStatus")), false, false, SNL);
                                break;
                            case "MeterTotSentDate":
                                // These columns are read through Common.getDBDateTime, not the
                                // inherited helper.
                                DateTime dtMeterSentDate = Common.getDBDateTime(dr, "ps_AMRTotalMeterSentDate");
                                dataString = "";
                                // SqlDateTime.MinValue stands for "never sent" and leaves the
                                // value empty. The cast throws if the date falls before 1753.
                                if (SqlDateTime.MinValue != (SqlDateTime)dtMeterSentDate)
                                {
                                    // "G" uses the current thread culture, unlike the fixed en-US
                                    // dates above.
                                    dataString = dtMeterSentDate.ToString("G");
                                }
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_METER_SENT_DATE"), dataString, true, false, SNL);
                                break;
                            case "SuppliesSentDate":
                                DateTime dtSentDate = Common.getDBDateTime(dr, "ps_ASRLastPublishDate");
                                dataString = "";
                                if (SqlDateTime.MinValue != (SqlDateTime)dtSentDate)
                                {
                                    dataString = dtSentDate.ToString("G");
                                }
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_PCT_SENT_DATE"), dataString, true, false, SNL);
                                break;
                            case "RMRDSentDate":
                                DateTime dtRMRDSentDate = Common.getDBDateTime(dr, "ps_RMRDLastPublishDate");
                                dataString = "";
                                if (SqlDateTime.MinValue != (SqlDateTime)dtRMRDSentDate)
                                {
                                    dataString = dtRMRDSentDate.ToString("G");
                                }
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_PCT_SENT_DATE1"), dataString, true, false, SNL);
                                break;
                            case "faxPhoneNumber":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_ANALOG_FAX_PHONE"), Common.convertEmptyToUnknown(LangObject, LangID, getDBStringEmpty(dr, "p_faxPhoneNumber")), false, false, SNL);
                                break;
                            case "faxDescription":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_ANALOG_FAX_DESCRIPTION"), Common.convertEmptyToUnknown(LangObject, LangID, getDBStringEmpty(dr, "p_faxDescr")), false, false, SNL);
                                break;
                            case "scannerDescription":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_SCANNER_DESCRIPTION"), Common.convertEmptyToUnknown(LangObject, LangID, getDBStringEmpty(dr, "p_scannerDescr")), false, false, SNL);
                                break;
                            case "discoveryType":
                                // The stored integer is cast to the discovery-type enum before it
                                // is looked up.
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_LAST_DISCOVERY_TYPE"), Common.getDiscoveryMethodType((Obrefen.CWW.XrxDiscoveryConst.E_DiscoveryType)getDBInt32(dr, "p_discoveryType"), LangObject, LangID), false, false, SNL);
                                break;
                            case "discoveryProtocol":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_PROTOCOL_VERSION"), Common.getDiscoveryProtocolString(getDBInt32(dr, "p2_discoveryProtocol"), LangObject, LangID), false, false, SNL);
                                break;
                            case "IPAddressSource":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_IP_SOURCE"), Common.getIPSourceString(getDBInt32(dr, "p2_IPAddressSource"), LangObject, LangID), false, false, SNL);
                                break;
                            case "largePageCount":
                                // The large-format counters all pass the constant 1 as the
                                // capability, whatever the device can do.
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_LARGE_IMPRESSIONS"), GetCountString(getDBInt64(dr, "p2_largePageCount"), 1, getDBInt32(dr, "p2_largePageCountUnit")), false, false, SNL);
                                break;
                            case "largePageCountColor":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_COLOR_LARGE_IMPRESSIONS"), GetCountString(getDBInt64(dr, "p2_largePageCountColor"), 1, getDBInt32(dr, "p2_largePageCountColorUnit")), false, false, SNL);
                                break;
                            case "largePageCountMono":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_BLACK_LARGE_IMPRESSIONS"), GetCountString(getDBInt64(dr, "p2_largePageCountMono"), 1, getDBInt32(dr, "p2_largePageCountMonoUnit")), false, false, SNL);
                                break;
                            case "largePrintCountColor":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_COLOR_PRINTED_LARGE"), GetCountString(getDBInt64(dr, "p2_largePrintCountColor"), 1, getDBInt32(dr, "p2_largePrintCountColorUnit")), false, false, SNL);
                                break;
                            case "largePrintCountMono":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_BLACK_PRINTED_LARGE"), GetCountString(getDBInt64(dr, "p2_largePrintCountMono"), 1, getDBInt32(dr, "p2_largePrintCountMonoUnit")), false, false, SNL);
                                break;
                            case "largeCopyCountColor":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_COLOR_COPIED_LARGE"), GetCountString(getDBInt64(dr, "p2_largeCopyCountColor"), 1, getDBInt32(dr, "p2_largeCopyCountColorUnit")), false, false, SNL);
                                break;
                            case "largeCopyCountMono":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_BLACK_COPIED_LARGE"), GetCountString(getDBInt64(dr, "p2_largeCopyCountMono"), 1, getDBInt32(dr, "p2_largeCopyCountMonoUnit")), false, false, SNL);
                                break;
                            case "largeAnalogFaxCount":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_EMBEDDED_FAX_LARGE"), GetCountString(getDBInt64(dr, "p2_largeAnalogFaxCount"), 1, getDBInt32(dr, "p2_largeAnalogFaxCountUnit")), false, false, SNL);
                                break;
                            case "managed":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_MANAGED"), Common.getStringForBool(LangObject, LangID, getDBBit(dr, "p_managed")), false, false, SNL);
                                break;
                            case "EipEnabled":
                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_EIP_ENABLED"), Common.getStringForBool(LangObject, LangID, getDBBit(dr, "p2_EipEnabled")), false, false, SNL);
                                break;

                            case "supplyLevels":

                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_SUPPLY_LEVELS"), "", false, true, NL);
                                AddPrinterDataRowToTable(dtPrinterData, "-------------", "", false, true, NL);

                                String space = "    ";
                                bool bPaperTraysDataFound = false;
                                bool bMarkersDataFound = false;
                                bool bFinishersDataFound = false;

                                DisplayDevice dispDev = new DisplayDevice(GS);
                                MarkersDisplay md = new MarkersDisplay(GS);
                                FinisherDisplay fd = new FinisherDisplay(GS);

                                // With no supply data for the printer, the case ends right after
                                // the heading. The three "not available" rows and the closing
                                // blank row are not added.
                                if (!deviceData.Contains(printerID))
                                    break;

                                // Each entry in the list is one supply table. Its runtime type
                                // name decides how it is shown.
                                ArrayList supplies = (ArrayList)deviceData[printerID];

                                DataTable dtMarkersInput;
                                DataTable dtFinisherInput;

                                for (int i = 0; i < supplies.Count; i++)
                                {
                                    // Dispatch compares the bare class name with no namespace, so
                                    // renaming one of these classes drops its section without any
                                    // error. Other types are skipped silently.
                                    string type = supplies[i].GetType().Name;
                                    switch (type)
                                    {
                                        case "PrinterInputTable":

                                            // These values are declared per table, not per tray,
                                            // so they are overwritten on every tray row.
                                            string trayName = "";
                                            string paperSize = "";
                                            string mediaType = "";
                                            string levelString = "";
                                            string iconNameJpeg = "";
                                            string sMaxCapacity = "";

                                            PrinterInputTable trayData = (PrinterInputTable)supplies[i];
                                            foreach (PrinterInputEntry paperTray in trayData.InputEntries)
                                            {
                                                // Trays with a null or empty name are skipped
                                                // completely. A name made only of whitespace passes
                                                // and falls back to the description.
                                                if (paperTray.prtInputName != null && paperTray.prtInputName.Length > 0)
                                                {
                                                    //If name is empty, try to use description
                                                    if (paperTray.prtInputName != null && paperTray.prtInputName.Trim().Length > 0)
                                                    {
                                                        trayName = paperTray.prtInputName;
                                                    }
                                                    else
                                                    {
                                                        trayName = paperTray.prtInputDescription;
                                                    }

                                                    if (paperTray.PaperTypeLoaded != ePaperTypes.Unknown)
                                                    {
                                                        paperSize = dispDev.getSizeString(LangID, paperTray.PaperTypeLoaded);
                                                    }
                                                    else
                                                    {
                                                        // customPaperLoaded is expected to hold at least two
                                                        // values. Only the first two are used, giving text
                                                        // like "Custom(210 X 297)". This label is not
                                                        // localised.
                                                        if (paperTray.customPaperLoaded != null)
                                                        {
                                                            paperSize = "Custom(" + paperTray.customPaperLoaded[0] + " X " + paperTray.customPaperLoaded[1] + ")";
                                                        }
                                                        else
                                                        {
                                                            paperSize = dispDev.getSizeString(LangID, paperTray.PaperTypeLoaded);
                                                        }
                                                    }

                                                    mediaType = paperTray.prtInputMediaType;

                                                    dispDev.getTrayLevelIconAndString(LangID, paperTray.PaperLevel, out iconNameJpeg, out levelString);

                                                    // A positive capacity is shown with its unit. -1
                                                    // means none, and 0 or any other negative value
                                                    // means unknown.
                                                    if (paperTray.prtInputMaxCapacity > 0)
                                                    {
                                                        sMaxCapacity = paperTray.prtInputMaxCapacity + " " +
                                                            Common.getMarkerUnitString(LangObject, LangID, paperTray.prtInputCapacityUnit);
                                                    }
                                                    else
                                                    {
                                                        if (paperTray.prtInputMaxCapacity == -1)
                                                        {
                                                            sMaxCapacity = LangObject.getString(LangID, "SDE_NONE");
                                                        }
                                                        else
                                                        {
                                                            sMaxCapacity = LangObject.getString(LangID, "SDE_UNKNOWN");
                                                        }
                                                    }

                                                    AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_TRAY"), trayName, false, false, NL);
                                                    AddPrinterDataRowToTable(dtPrinterData, space + LangObject.getString(LangID, "SDE_SIZE"), paperSize, false, false, NL);
                                                    AddPrinterDataRowToTable(dtPrinterData, space + LangObject.getString(LangID, "SDE_MEDIA"), mediaType, false, false, NL);
                                                    AddPrinterDataRowToTable(dtPrinterData, space + LangObject.getString(LangID, "SDE_MAX_CAPACITY"), sMaxCapacity, false, false, NL);
                                                    AddPrinterDataRowToTable(dtPrinterData, space + LangObject.getString(LangID, "SDE_LEVEL"), levelString, false, false, NL);
                                                }
                                            }

                                            // A tray table counts as found even if every tray in
                                            // it was skipped, so the "no tray information" row is
                                            // then left out.
                                            bPaperTraysDataFound = true;

                                            AddPrinterDataRowToTable(dtPrinterData, "", "", false, true, NL);
                                            break;

                                        case "MarkerSuppliesTable":

                                            MarkerSuppliesTable suppliesTable = (MarkerSuppliesTable)supplies[i];
                                            // Raw marker entries are turned into display rows with
                                            // consumable, maxCapacity and status columns, which
                                            // the loop reads by name.
                                            dtMarkersInput
                                                = md.PrepareMarkersForDisplay(LangObject, LangID, suppliesTable.MarkerEntries );

                                            foreach (DataRow drSupplyData in dtMarkersInput.Rows)
                                            {
                                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_REPLACEABLE_UNIT"), drSupplyData["consumable"].ToString(), false, false, NL);
                                                AddPrinterDataRowToTable(dtPrinterData, space + LangObject.getString(LangID, "SDE_MAX_CAPACITY"), drSupplyData["maxCapacity"].ToString(), false, false, NL);
                                                AddPrinterDataRowToTable(dtPrinterData, space + LangObject.getString(LangID, "SDE_LEVEL"), drSupplyData["status"].ToString(), false, false, NL);
                                            }

                                            // The flag is set even when the prepared table has no
                                            // rows.
                                            bMarkersDataFound = true;

                                            AddPrinterDataRowToTable(dtPrinterData, "", "", false, true, NL);
                                            break;

                                        case "FinisherSuppliesTable":

                                            FinisherSuppliesTable finisherSuppliesTable = (FinisherSuppliesTable)supplies[i];

                                            dtFinisherInput
                                                = fd.PrepareFinishersForDisplay(LangObject, LangID, finisherSuppliesTable.finSuppliesTable );

                                            foreach (DataRow drFinisherSupplyData in dtFinisherInput.Rows)
                                            {
                                                AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_REPLACEABLE_UNIT"), drFinisherSupplyData["consumable"].ToString(), false, false, NL);
                                                AddPrinterDataRowToTable(dtPrinterData, space + LangObject.getString(LangID, "SDE_MAX_CAPACITY"), drFinisherSupplyData["maxCapacity"].ToString(), false, false, NL);
                                                AddPrinterDataRowToTable(dtPrinterData, space + LangObject.getString(LangID, "SDE_LEVEL"), drFinisherSupplyData["status"].ToString(), false, false, NL);
                                            }

                                            bFinishersDataFound = true;

                                            AddPrinterDataRowToTable(dtPrinterData, "", "", false, true, NL);
                                            break;
                                    }
                                }

                                // The "not available" rows come after all the tables, so they
                                // appear after any sections that were found.
                                if (!bMarkersDataFound)
                                {
                                    AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_CONSUMABLES"),
                                        LangObject.getString(LangID, "SDE_CONSUMABLE_INFORMATION_NOT"),
                                        false, false, NL);
                                }

                                if (!bPaperTraysDataFound)
                                {
                                    AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_PAPER_TRAYS"),
                                        LangObject.getString(LangID, "SDE_PAPER_TRAY_INFORMATION"),
                                        false, false, NL);
                                }

                                // Finisher consumables reuse the same "not available" text as
                                // markers, under their own label.
                                if (!bFinishersDataFound)
                                {
                                    AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_FINISHER_RELATED_CONSUMABLES"),
                                        LangObject.getString(LangID, "SDE_CONSUMABLE_INFORMATION_NOT"),
                                        false, false, NL);
                                }

                                //Add an empty row
                                AddPrinterDataRowToTable(dtPrinterData, "", "", false, true, SNL);
                                break;

                            // Unknown column names add nothing, so new names can be stored before
                            // a case exists for them.
                            default: // catches all unknowns
                                break;
                        } // end switch
                    } // end foreach
                }// end if strNotifyColumns.Lenght > 0
            }
            finally
            {
                if (drQueue != null)
                {
                    // drQueue is closed only when it was opened and is still open. Disposal is
                    // left to Close.
                    if (!drQueue.IsClosed)
                    {
                        drQueue.Close();
                    }
                }
            }
        }
    }
}
