namespace Obrefen.CWW.CWWLib
{
#region "Namespaces"
    using System;
    using System.Collections;
    using System.Data;
    using System.Data.SqlTypes;
    using System.Collections.Generic;
    using System.Linq;
#endregion

    public partial class EmailAlerts : Base
    {

        /// <summary>
        /// Get the requested information from the print device as a datatable (used in DSC)
        /// </summary>
        /// <param name="dtPrinterData">
        /// A DataTable that gets populated with the print device information wanted
        /// </param>
        /// <param name="strNotifyColumns">
        /// Info selected in Notification page
        /// </param>
        /// <param name="strAssetManagerColumns">
        /// Info selected in Notification page
        /// </param>
        /// <param name="dr">
        /// DataSource for the print device info
        /// </param>
        /// <param name="intQueueID">
        /// The ID of the queue where the alert is related to, 0 if alert is not queue based
        /// </param>
        /// <param name="boolDirectoryAlert">
        /// True if this is an alert due to directory discovery, otherwise False
        /// </param>
        /// <param name="LangObject">
        /// Language object with all the text strings in it
        /// </param>
        /// <param name="LangID">
        /// The language tag used in the language object
        /// </param>
        /// <param name="deviceData">
        /// Collected tray and supplies tables, keyed by printer ID
        /// </param>
        public void GetPrinterDataAsDataTableDsc1(DataTable dtPrinterData, string strNotifyColumns, string strAssetManagerColumns, IDataReader dr, int intQueueID, bool boolDirectoryAlert, LanguageDictionary LangObject, string LangID, Hashtable deviceData)
        {
            string s_Lf = System.Environment.NewLine;
            string s_Lf2 = System.Environment.NewLine + System.Environment.NewLine;

            // The printer ID keys deviceData and is used in the device alerts lookup and the
            // device page links.
            int printerID = getDBInt32(dr, "p_printerID");
            string strAssociationID = getDBStringEmpty(dr, "p_associationId");
            // These helpers are created for every call, even when no item needs them.
            Computers clsWks = new Computers(GS);
            DomainsDB clsDvdb = new DomainsDB(Dsn);
            QueueDB clsQueueDB = new QueueDB(Dsn);
            IDataReader drTemp = null;
            // The filter flag is read once, so a change to the setting during the call does not
            // affect this message.
            bool isGSFilteredNotification = GS.gs_FilteredNotification;

            try
            {
                // Read found queues since they can only be used through a datareader
                if (boolDirectoryAlert)
                {
                    // A directory alert uses the queue-and-directory query even when intQueueID is
                    // 0.
                    drTemp = clsQueueDB.getQueuesAndADByQueueID(intQueueID); // The queue is saved in the 
                }
                else if (intQueueID > 0)
                {
                    drTemp = clsQueueDB.getQueuesAndServerByQueueID(intQueueID); // attachments. These will normally not be retuned from SPROC getPrinterInfo
                }
                // Only the first row is used, and the result of Read is not checked. If the queue
                // is not found, the column reads that follow see a reader with no current row.
                if (drTemp != null)
                {
                    drTemp.Read();
                }

                // 3.8.3.6
                // dateFormatInfo must be set to use the culture "en-us". Otherwise all dates will be interpreted relative the server location 
                // (or clients location if server is tyring to interpret client URL request(reboot xrmpswd).
                // Test cases:
                // *Run xrmppswd from server 
                // *Run xrmpswd from client
                // *Notifications show dates in correct format even when shared paper is selected from a server.
                System.Globalization.DateTimeFormatInfo dateFormatInfo = new System.Globalization.CultureInfo("en-us").DateTimeFormat;

                // Add device data that is checked on the notification page
                if (strNotifyColumns != null && strNotifyColumns.Length > 0)
                {
                    // The column setting has the form "protocol;item,item,...". It must contain a
                    // ';', because columns[1] is read without a check, and anything after a second
                    // ';' is ignored.
                    string[] columns = strNotifyColumns.Split(';');

                    // The protocol decides which sections a filtered notification keeps. "PCS"
                    // keeps printer status, "PCMS" keeps supplies status and "PPS" keeps paper
                    // trays and consumables. Any other value keeps the server IP address and
                    // version rows under deviceAgentInfo and ipAddress.
                    string protocol = columns[0].ToString();

                    // Items are handled in the order listed, so the rows in the e-mail follow that
                    // order. A duplicated item adds its rows twice. An unrecognised item adds
                    // nothing.
                    string[] dataToShow = columns[1].Split(',');

                    foreach (string s in dataToShow)
                    {
                        // 3.4.2.3 code that handles the sub-group header
                        if (s.StartsWith("%H:"))
                        {
                            // 9.0 Adds the SDE_OBREFEN_SERVICES_MANAGER11 header to e-mail / talkoutloud only if usePortalLinks flag is set to true
                            if (GS.gs_usePortalLinks || s.Contains("SDE_OBREFEN_SERVICES_MANAGER11") == false)
                            {
                                // Unfiltered notifications show every header except the consumable
                                // one. In this method the consumable header is never shown.
                                if (isGSFilteredNotification == false)
                                {
                                    //CWL-10603: For Filtered Notifications Consumables and Input info is not required so we need to ignore it 
                                    if (s.Contains("SDE_CONSUMABLE_INFO") == false)
                                    {
                                        // s_Lf2 in front puts a blank line before each section
                                        // header.
                                        AddPrinterDataRowToTable(dtPrinterData, s_Lf2 + LangObject.getString(LangID, s.Substring(3)), string.Empty, false, false, s_Lf);

                                        System.Text.StringBuilder bar = new System.Text.StringBuilder();
                                        // The underline length comes from the key, not from the
                                        // translated text. It equals the key length plus one. For
                                        // example, "%H:SDE_X" has 8 characters and gets 6 dashes,
                                        // while the key "SDE_X" has 5 characters. Translations
                                        // longer or shorter than the key get a mismatched
                                        // underline.
                                        for (int i = 0; i < s.Length - 2; i++)
                                        {
                                            bar.Append("-");
                                        }
                                        AddPrinterDataRowToTable(dtPrinterData, bar.ToString(), string.Empty, false, true, s_Lf);
                                    }
                                }
                                else
                                {
                                    // 9.0 Removes the Header of the Section if the gs_FilteredNotification flag is set to true and there is no data in that section i.e only if we have the device attribute configured
                                    if (s.Contains("SDE_OBREFEN_SERVICES_MANAGER11") == false && s.Contains("SDE_DEVICE_DETAILS") == false && s.Contains("SDE_CONSUMABLE_INFO") == false && s.Contains("SDE_BILLING_METER_INFO") == false && s.Contains("SDE_USAGE_COUNTER_INFO") == false)
                                    {
                                        AddPrinterDataRowToTable(dtPrinterData, s_Lf2 + LangObject.getString(LangID, s.Substring(3)), string.Empty, false, false, s_Lf);

                                        System.Text.StringBuilder bar = new System.Text.StringBuilder();
                                        for (int i = 0; i < s.Length - 2; i++)
                                        {
                                            bar.Append("-");
                                        }
                                        AddPrinterDataRowToTable(dtPrinterData, bar.ToString(), string.Empty, false, true, s_Lf);
                                    }
                                }
                            }
                        }
                        // Without a loaded queue, the single-queue columns have nothing to show.
                        else if (drTemp != null || !IsSingleQueueColumn(s))
                        {
                            switch (s)
                            {
                                #region SERVER
                                case "deviceAgentInfo":
                                    // The site name is shown with a trailing period, even when it
                                    // is empty.
                                    AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_SYSTEM_NAME"), GS.gs_siteName + ".", false, false, s_Lf);

                                    // For protocols other than PCS, PCMS and PPS, the server IP
                                    // address and version are always listed. For those three
                                    // protocols they are dropped when notifications are filtered.
                                    if (!(protocol.Equals("PCS") || protocol.Equals("PCMS") || protocol.Equals("PPS")))
                                    {
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_IP_ADDRESS"), GS.gs_localServerIPAddress, false, false, s_Lf);
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_VERSION"), GS.gs_version, false, false, s_Lf);
                                    }
                                    else if (isGSFilteredNotification == false)
                                    {
                                        // For Filtered Notifications IP Address and Version is not required so we need to ignore it
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_IP_ADDRESS"), GS.gs_localServerIPAddress, false, false, s_Lf);
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_VERSION"), GS.gs_version, false, false, s_Lf);
                                    }

                                    break;


                                // Service links appear only with portal links enabled and
                                // filtering off. Each link uses its exact URL plus the association
                                // ID when the device has one, and the generic URL otherwise.
                                case "serviceLinks":

                                    if (GS.gs_usePortalLinks && isGSFilteredNotification == false)
                                    {
                                        //CWL-10603: For Filtered Notifications Service Links is not required so we need to ignore it 
                                        string sOrderSuppliesURL = GS.OrderSuppliesURL;
                                        // An empty association ID means the device is not linked,
                                        // so the generic order-supplies URL is kept.
                                        if (strAssociationID != "")
                                        {
                                            sOrderSuppliesURL = GS.OrderSuppliesExactURL + strAssociationID;
                                        }
                                        // The first link row carries the "click links below"
                                        // heading and the first bullet in its label. The following
                                        // rows add only "- " bullets. Each row ends with a blank
                                        // line.
                                        AddPrinterDataRowToTable(dtPrinterData,
                                        LangObject.getString(LangID, "SDE_CLICK_LINKS_BELOW") + s_Lf + "- " +
                                        LangObject.getString(LangID, "SDE_ORDER_SUPPLIES"),
                                        s_Lf + sOrderSuppliesURL, false, false, s_Lf2);

                                        string sSiteURL = GS.RequestServiceURL;
                                        if (strAssociationID != "")
                                        {
                                            sSiteURL = GS.RequestServiceExactURL + strAssociationID;
                                        }
                                        AddPrinterDataRowToTable(dtPrinterData, "- " + LangObject.getString(LangID, "SDE_REQUEST_SERVICE"), s_Lf + sSiteURL, false, false, s_Lf2);

                                        string sReadsURL = GS.MeterReadsURL;
                                        if (strAssociationID != "")
                                        {
                                            sReadsURL = GS.MeterReadsExactURL + strAssociationID;
                                        }
                                        AddPrinterDataRowToTable(dtPrinterData, "- " + LangObject.getString(LangID, "SDE_VIEW_LAST_METER"), s_Lf + sReadsURL, false, false, s_Lf2);
                                    }

                                    break;

                                case "ipAddress":
                                    // The device IP row follows the same protocol rule as the
                                    // server IP row under deviceAgentInfo.
                                    if (!(protocol.Equals("PCS") || protocol.Equals("PCMS") || protocol.Equals("PPS")))
                                    {
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_IP_ADDRESS"), getDBStringEmpty(dr, "p_ipAddress"), false, false, s_Lf);
                                    }
                                    else if (isGSFilteredNotification == false)
                                    {
                                        //CWL-10603: For Filtered Notifications we need check the variable and display info if its false
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_IP_ADDRESS"), getDBStringEmpty(dr, "p_ipAddress"), false, false, s_Lf);
                                    }
                                    break;

                                case "printerModel":
                                    AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_PRINTER_MODEL"), getDBStringEmpty(dr, "p_model"), false, false, s_Lf);
                                    break;

                                case "printServer":
                                    // The print server name comes from the queue reader, so it is
                                    // shown only for queue-based alerts. In a directory alert with
                                    // queue ID 0, this row is left out.
                                    if (intQueueID > 0)
                                    {
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_PRINT_SERVER"), getDBStringEmpty(drTemp, "c_Name"), false, false, s_Lf);
                                    }
                                    break;

                                case "printerStatus":

                                    // Display printer status for a printer status alert, or always when notifications are not filtered
                                    if (protocol.Equals("PCS") || isGSFilteredNotification == false)
                                    {
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_PRINTER_STATUS1"), errorCode.genPrinterStatus((PrinterType)getDBInt32(dr, "p_type"), (PrinterStatusIDType)getDBInt64(dr, "p_statusID"), LangObject, LangID, GS), false, false, s_Lf);
                                    }

                                    // With filtering on, extended supplies status is shown only
                                    // for a "PCMS" alert. Only the supplies mask is filled in the
                                    // masks object.
                                    if (protocol.Equals("PCMS") || isGSFilteredNotification == false)
                                    {
                                        // Display extended supplies status for a supplies status alert, or always when notifications are not filtered
                                        ExtendedStatusMasks extendedStatus = new ExtendedStatusMasks();
                                        extendedStatus.SuppliesMask = (ExtendedSuppliesStatus)getDBInt64(dr, "p2_suppliesStatusMask");

                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_SUPPLIES_STATUS"), errorCode.genExtendedWarnings((PrinterType)getDBInt32(dr, "p_type"), (PrinterStatusIDType)getDBInt64(dr, "p_statusID"), extendedStatus, LangObject, LangID, GS), false, false, s_Lf);
                                    }

                                    // Display paper trays and consumables for a paper status alert, or always when notifications are not filtered
                                    if (protocol.Equals("PPS") || isGSFilteredNotification == false)
                                    {
                                        // Four spaces indent the detail rows under each tray or
                                        // unit label.
                                        string paperTrayTitle = "    ";

                                        // These flags record which kinds of table were present.
                                        // They decide below which "information not available" rows
                                        // to add.
                                        bool trayInfoDisplayed = false;
                                        bool consumableInfoDisplayed = false;
                                        bool finisherInfoDisplayed = false;

                                        DisplayDevice DD = new DisplayDevice(GS);
                                        MarkersDisplay MD = new MarkersDisplay(GS);
                                        FinisherDisplay FD = new FinisherDisplay(GS);

                                        // deviceData is keyed by the boxed int printer ID. A key
                                        // stored as another numeric type, such as a long, would
                                        // not match here.
                                        if (!deviceData.Contains(printerID))
                                        {
                                            // This break leaves the whole "printerStatus" case,
                                            // not just this block. A printer with no entry in
                                            // deviceData therefore gets no tray, consumable or
                                            // finisher rows, and none of the "information not
                                            // available" rows either.
                                            break;
                                        }

                                        ArrayList entries = (ArrayList)deviceData[printerID];

                                        for (int i = 0; i < entries.Count; i++)
                                        {
                                            // Entries are matched by their runtime type name only.
                                            // Entry types not listed below are skipped silently.
                                            switch (entries[i].GetType().Name)
                                            {
                                                case "PrinterInputTable":

                                                    // Add printer input information
                                                    string inputName = "";
                                                    // These values are declared outside the loop but are
                                                    // reassigned for every input that is shown, so no
                                                    // value carries over from one tray to the next.
                                                    string sizeString = "";
                                                    string mediaString = "";
                                                    string statusIcon = "";
                                                    string statusString = "";
                                                    string capacityString = "";

                                                    Obrefen.CWW.Discovery.PrinterInputTable input = (Obrefen.CWW.Discovery.PrinterInputTable)entries[i];
                                                    foreach (Obrefen.CWW.Discovery.PrinterInputEntry myPrtInputEntry in input.InputEntries)
                                                    {

                                                        // Inputs with a null or empty name are skipped
                                                        // entirely. A name made only of spaces passes this
                                                        // check, and the inner check then falls back to the
                                                        // description.
                                                        if (myPrtInputEntry.prtInputName != null && myPrtInputEntry.prtInputName.Length > 0)
                                                        {
                                                            if (myPrtInputEntry.prtInputName != null && (myPrtInputEntry.prtInputName.Trim().Length > 0))
                                                            {
                                                                inputName = myPrtInputEntry.prtInputName;
                                                            }
                                                            else
                                                            {
                                                                inputName = myPrtInputEntry.prtInputDescription;
                                                            }

                                                            // A known paper size is translated. An unknown size
                                                            // with custom dimensions is shown as "Custom(w X h)"
                                                            // from the first two values. Otherwise the size
                                                            // string for unknown is used.
                                                            if (myPrtInputEntry.PaperTypeLoaded != Obrefen.CWW.Discovery.ePaperTypes.Unknown)
                                                            {
                                                                sizeString = DD.getSizeString(LangID, myPrtInputEntry.PaperTypeLoaded);
                                                            }
                                                            else if (myPrtInputEntry.customPaperLoaded != null)
                                                            {
                                                                // customPaperLoaded must hold at least two values
                                                                // when it is not null.
                                                                sizeString = "Custom(" + myPrtInputEntry.customPaperLoaded[0] + " X " + myPrtInputEntry.customPaperLoaded[1] + ")";
                                                            }
                                                            else
                                                            {
                                                                sizeString = DD.getSizeString(LangID, myPrtInputEntry.PaperTypeLoaded);
                                                            }

                                                            mediaString = myPrtInputEntry.prtInputMediaType;

                                                            DD.getTrayLevelIconAndString(LangID, myPrtInputEntry.PaperLevel, out statusIcon, out statusString);

                                                            // A positive capacity is shown with its unit. -1
                                                            // means the tray has no capacity and shows "none".
                                                            // Zero and any other negative value show "unknown".
                                                            if (myPrtInputEntry.prtInputMaxCapacity > 0)
                                                            {
                                                                capacityString = myPrtInputEntry.prtInputMaxCapacity + " " + Common.getMarkerUnitString(LangObject, LangID, myPrtInputEntry.prtInputCapacityUnit);
                                                            }
                                                            else if (myPrtInputEntry.prtInputMaxCapacity == -1)
                                                            {
                                                                capacityString = LangObject.getString(LangID, "SDE_NONE");
                                                            }
                                                            else
                                                            {
                                                                capacityString = LangObject.getString(LangID, "SDE_UNKNOWN");
                                                            }

                                                            // Each tray produces five rows. The tray name row is
                                                            // not indented and the detail rows are.
                                                            AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_TRAY"), inputName, false, false, s_Lf);
                                                            AddPrinterDataRowToTable(dtPrinterData, paperTrayTitle + LangObject.getString(LangID, "SDE_SIZE"), sizeString, false, false, s_Lf);
                                                            AddPrinterDataRowToTable(dtPrinterData, paperTrayTitle + LangObject.getString(LangID, "SDE_MEDIA"), mediaString, false, false, s_Lf);
                                                            AddPrinterDataRowToTable(dtPrinterData, paperTrayTitle + LangObject.getString(LangID, "SDE_MAX_CAPACITY"), capacityString, false, false, s_Lf);
                                                            AddPrinterDataRowToTable(dtPrinterData, paperTrayTitle + LangObject.getString(LangID, "SDE_LEVEL"), statusString, false, false, s_Lf);
                                                        }
                                                    }
                                                    // This flag is set even when every input entry was
                                                    // skipped or the table was empty. In that case no
                                                    // tray rows and no "not available" row appear for
                                                    // trays.
                                                    trayInfoDisplayed = true;
                                                    break;

                                                case "MarkerSuppliesTable":

                                                    // Add marker supplies information
                                                    Obrefen.CWW.Discovery.MarkerSuppliesTable markers = (Obrefen.CWW.Discovery.MarkerSuppliesTable)entries[i];

                                                    // The marker rows are prepared elsewhere. This code
                                                    // relies only on the "consumable", "maxCapacity" and
                                                    // "status" columns of the returned table.
                                                    DataTable dtMarkerSupplies = MD.PrepareMarkersForDisplay(LangObject, LangID, markers.MarkerEntries);

                                                    foreach (DataRow row in dtMarkerSupplies.Rows)
                                                    {
                                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_REPLACEABLE_UNIT"), row["consumable"].ToString(), false, false, s_Lf);
                                                        AddPrinterDataRowToTable(dtPrinterData, paperTrayTitle + LangObject.getString(LangID, "SDE_MAX_CAPACITY"), row["maxCapacity"].ToString(), false, false, s_Lf);
                                                        AddPrinterDataRowToTable(dtPrinterData, paperTrayTitle + LangObject.getString(LangID, "SDE_LEVEL"), row["status"].ToString(), false, false, s_Lf);
                                                    }
                                                    // Like the tray flag, this is set even when
                                                    // dtMarkerSupplies has no rows. That suppresses the
                                                    // "consumable information not available" row.
                                                    consumableInfoDisplayed = true;
                                                    break;

                                                case "FinisherSuppliesTable":

                                                    // Add finisher-related consumables
                                                    Obrefen.CWW.Discovery.FinisherSuppliesTable finishers = (Obrefen.CWW.Discovery.FinisherSuppliesTable)entries[i];

                                                    // The finisher table is expected to have the same
                                                    // three columns as the marker table, and it uses the
                                                    // same row layout.
                                                    DataTable dt = FD.PrepareFinishersForDisplay(LangObject, LangID, finishers.finSuppliesTable);

                                                    foreach (DataRow row in dt.Rows)
                                                    {
                                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_REPLACEABLE_UNIT"), row["consumable"].ToString(), false, false, s_Lf);
                                                        AddPrinterDataRowToTable(dtPrinterData, paperTrayTitle + LangObject.getString(LangID, "SDE_MAX_CAPACITY"), row["maxCapacity"].ToString(), false, false, s_Lf);
                                                        AddPrinterDataRowToTable(dtPrinterData, paperTrayTitle + LangObject.getString(LangID, "SDE_LEVEL"), row["status"].ToString(), false, false, s_Lf);
                                                    }

                                                    // This is set even for an empty finisher table. The
                                                    // "not available" row then appears only when no
                                                    // FinisherSuppliesTable entry exists at all.
                                                    finisherInfoDisplayed = true;
                                                    break;
                                            }
                                        }

                                        // These placeholder rows are added only after every entry
                                        // has been examined, so they always come after any real
                                        // tray or supply rows.
                                        if (!consumableInfoDisplayed)
                                        {
                                            AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_CONSUMABLES"), LangObject.getString(LangID, "SDE_CONSUMABLE_INFORMATION_NOT"), false, false, s_Lf);
                                        }

                                        if (!trayInfoDisplayed)
                                        {
                                            AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_PAPER_TRAYS"), LangObject.getString(LangID, "SDE_PAPER_TRAY_INFORMATION"), false, false, s_Lf);
                                        }

                                        if (!finisherInfoDisplayed)
                                        {
                                            AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_FINISHER_RELATED_CONSUMABLES"), LangObject.getString(LangID, "SDE_CONSUMABLE_INFORMATION_NOT"), false, false, s_Lf);
                                        }
                                    }

                                    break;

                                case "finishing":
                                    if (isGSFilteredNotification == false)
                                    {
                                        //CWL-10603: For Filtered Notifications Finishing is not required so we need to ignore it 
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_FINISHING_OPTIONS"), Finishing.ConvertFinishingOptionsToString(getDBInt32(dr, "p_finishingCap"), LangObject, LangID), false, false, s_Lf);
                                    }
                                    break;

                                #endregion

                                #region DEVICE

                                case "DNSName":
                                    if (isGSFilteredNotification == false)
                                    {
                                        //CWL-10603: For Filtered Notifications DNS Name is not required so we need to ignore it 
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_DNS_NAME"), getDBStringEmpty(dr, "p_dnsName"), false, false, s_Lf);
                                    }
                                    break;

                                case "sysName":
                                    AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_SYSTEM_NAME"), getDBStringEmpty(dr, "p_printerName"), false, false, s_Lf);
                                    break;

                                case "customerAssetNumber":
                                    if (isGSFilteredNotification == false)
                                    {
                                        //CWL-10603: For Filtered Notifications Customer Asset Number is not required so we need to ignore it 
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_CUSTOMER_ASSET_NUMBER"), Common.convertEmptyToUnknown(LangObject, LangID, getDBStringEmpty(dr, "p_customerAssetNumber")), false, false, s_Lf);
                                    }
                                    break;

                                case "obrefenAssetNumber":
                                    if (CWWPro && isGSFilteredNotification == false)
                                    {
                                        //CWL-10603: For Filtered Notifications Obrefen Asset Number is not required so we need to ignore it 
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_OBREFEN_ASSET_NUMBER"), Common.convertEmptyToUnknown(LangObject, LangID, getDBStringEmpty(dr, "p_obrefenAssetNumber")), false, false, s_Lf);
                                    }
                                    break;

                                case "MACAddress":
                                    if (isGSFilteredNotification == false)
                                    {
                                        //CWL-10603: For Filtered Notifications Mac Address is not required so we need to ignore it 
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_MAC_ADDRESS"), getDBStringEmpty(dr, "p_macAddress"), false, false, s_Lf);
                                    }
                                    break;

                                case "printerLocation":
                                    // A period is appended only when a location exists. An empty
                                    // location gives an empty value, not a lone ".".
                                    AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_PRINTER_LOCATION"), (!String.IsNullOrEmpty(getDBStringEmpty(dr, "p_location"))) ? (getDBStringEmpty(dr, "p_location") + ".") : "", false, false, s_Lf);
                                    break;

                                case "serialNumber":
                                    // An empty serial number is replaced with the localised
                                    // "unknown" text, so the row is never blank.
                                    AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_SERIAL_NUMBER"), Common.convertEmptyToUnknown(LangObject, LangID, getDBStringEmpty(dr, "p_serialNumber")), false, false, s_Lf);
                                    break;

                                case "manufacturer":

                                    // The manufacturer name is looked up in the database on every
                                    // use, because the reader holds only the ID.
                                    string manuName = "";
                                    int manuID = 0;
                                    manuID = getDBInt32(dr, "p_manufacturerID");

                                    ManufacturerDB clsMDB;
                                    clsMDB = new ManufacturerDB(GS.Dsn);
                                    manuName = clsMDB.getManufacturerName(manuID);

                                    AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_MANUFACTURER"), manuName, false, false, s_Lf);
                                    break;

                                case "assetTag":
                                    if (isGSFilteredNotification == false)
                                    {
                                        //CWL-10603: For Filtered Notifications Asset Tag  is not required so we need to ignore it 
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_ASSET_TAG"), getDBStringEmpty(dr, "p_assetTag"), false, false, s_Lf);
                                    }
                                    break;

                                case "pageCount":
                                    // The page count is grouped by thousands, for example 1234567
                                    // shows as "1,234,567", followed by its localised unit.
                                    if (isGSFilteredNotification == false)
                                    {
                                        //CWL-10603: For Filtered Notifications Page Count is not required so we need to ignore it 
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_PAGE_COUNT"), String.Format("{0:N0} {1}", getDBInt64(dr, "p_pageCount"), getMarkerUnitString(LangID, getDBInt32(dr, "p_pageCountUnit"))), false, false, s_Lf);
                                    }
                                    break;

                                // GetCountString receives a capability value as its second
                                // argument. Counts with no capability column pass 1, and the
                                // colour, duplex, fax and scan counts pass the matching capability
                                // column.
                                case "totalImpressions":
                                    if (isGSFilteredNotification == false)
                                    {
                                        //CWL-10603: For Filtered Notifications Total Impressions is not required so we need to ignore it 
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_TOTAL_IMPRESSIONS"), GetCountString(getDBInt64(dr, "p_totalImpressionsCount"), 1, getDBInt32(dr, "p_totalImpressionsCountUnit")), false, false, s_Lf);
                                    }
                                    break;

                                case "discoveryDate":
                                    if (isGSFilteredNotification == false)
                                    {
                                        //CWL-10603: For Filtered Notifications Discovery Date is not required so we need to ignore it 
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_INITIAL_DISCOVERY_DATE"), getDBDateTime(dr, "p_discoveryDate").ToString(dateFormatInfo), true, false, s_Lf);
                                    }
                                    break;

                                // The status date is shown whether or not the notification is
                                // filtered.
                                case "statusDate":
                                    AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_STATUS_DATE"), getDBDateTime(dr, "p_lastComm").ToString(dateFormatInfo), true, false, s_Lf);
                                    break;

                                case "lastStatusAttempt":
                                    // Unlike the other date rows, the last status attempt ends
                                    // with a period.
                                    AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_LAST_STATUS_ATTEMPT"), getDBDateTime(dr, "p_lastCommAttempt").ToString(dateFormatInfo) + ".", true, false, s_Lf);
                                    break;

                                case "lastKnownIP":
                                    if (isGSFilteredNotification == false)
                                    {
                                        //CWL-10603: For Filtered Notifications Device Last Known IP is not required so we need to ignore it 
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_LAST_KNOWN_IP"), getDBStringEmpty(dr, "p_lastIPAddress"), true, false, s_Lf);
                                    }
                                    break;

                                case "cust1":
                                    if (isGSFilteredNotification == false)
                                    {
                                        //CWL-10603: For Filtered Notifications Cust1 is not required so we need to ignore it 
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_CUSTPROP_1"), getDBStringEmpty(dr, "pcc_Cust1"), false, false, s_Lf);
                                    }
                                    break;

                                case "cust2":
                                    if (isGSFilteredNotification == false)
                                    {
                                        //CWL-10603: For Filtered Notifications Cust2 is not required so we need to ignore it 
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_CUSTPROP_2"), getDBStringEmpty(dr, "pcc_Cust2"), false, false, s_Lf);
                                    }
                                    break;

                                case "cust3":
                                    if (isGSFilteredNotification == false)
                                    {
                                        //CWL-10603: For Filtered Notifications Cust3 is not required so we need to ignore it 
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_CUSTPROP_3"), getDBStringEmpty(dr, "pcc_Cust3"), false, false, s_Lf);
                                    }
                                    break;

                                case "cust4":
                                    if (isGSFilteredNotification == false)
                                    {
                                        //CWL-10603: For Filtered Notifications Cust4 is not required so we need to ignore it 
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_CUSTPROP_4"), getDBStringEmpty(dr, "pcc_Cust4"), false, false, s_Lf);
                                    }
                                    break;

                                case "cust5":
                                    if (isGSFilteredNotification == false)
                                    {
                                        //CWL-10603: For Filtered Notifications Cust5 is not required so we need to ignore it 
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_CUSTPROP_5"), getDBStringEmpty(dr, "pcc_Cust5"), false, false, s_Lf);
                                    }
                                    break;

                                // Device alerts are fetched for every notification, filtered or
                                // not. Each alert adds a skill-level row and a description row,
                                // and a null list adds nothing.
                                case "deviceAlerts":
                                    DeviceAlertsDB db = new DeviceAlertsDB(Dsn);
                                    IList<Obrefen.CWW.CWWLib.Entities.PrinterAlerts> PAResult = db.getDeviceAlertsByPrinterID(printerID);
                                    if (PAResult != null)
                                    {
                                        foreach (Obrefen.CWW.CWWLib.Entities.PrinterAlerts PA in PAResult)
                                        {
                                            int trainingLevel = PA.TrainingLevel;
                                            AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_SKILL_LEVEL"), errorCode.getTrainingString(trainingLevel, LangObject, LangID), false, false, s_Lf);
                                            AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_DESCRIPTION"), PA.Description, false, false, s_Lf);
                                        }
                                    }
                                    db = null;
                                    break;

                                case "displayDevice":
                                    if (isGSFilteredNotification == false)
                                    {
                                        //CWL-10603: For Filtered Notifications Web User Interface is not required so we need to ignore it 
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_DEVICE_PAGE"), "http://" + Common.GetLocalServer(GS) + ":" + GS.gs_serverPort.ToString() + "/" + GS.gs_virtualDirectory + "/Devices/DisplayDevice/displayDevice.aspx?printerID=" + printerID.ToString(), false, false, s_Lf);
                                    }
                                    break;

                                case "displayDeviceDetails":
                                    if (isGSFilteredNotification == false)
                                    {
                                        //CWL-10603: For Filtered Notifications Detailed Device Page is not required so we need to ignore it 
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_DETAILED_DEVICE_PAGE"), "http://" + Common.GetLocalServer(GS) + ":" + GS.gs_serverPort.ToString() + "/" + GS.gs_virtualDirectory + "/Devices/DisplayDevice/displayDeviceDetails.aspx?printerID=" + printerID.ToString(), false, false, s_Lf);
                                    }
                                    break;

                                case "displayQueues":
                                    if (isGSFilteredNotification == false)
                                    {
                                        //CWL-10603: For Filtered Notifications Detailed Queue Properties Page is not required so we need to ignore it 
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_DETAILED_QUEUE_PROPERTIES"), "http://" + Common.GetLocalServer(GS) + ":" + GS.gs_serverPort.ToString() + "/" + GS.gs_virtualDirectory + "/Devices/DisplayDevice/displaydevice.aspx?printerID=" + printerID.ToString() + "&queueID=" + intQueueID.ToString(), false, false, s_Lf);
                                    }
                                    break;

                                case "printWebServer":
                                    if (!isGSFilteredNotification)
                                    {
                                        string webURL = "";
                                        // The printer web page is offered only when the device has
                                        // an IP address. Otherwise the localised "not available"
                                        // text is shown in place of a link.
                                        if (getDBStringEmpty(dr, "p_ipAddress").Length > 0)
                                        {
                                            webURL = "http://" + getDBStringEmpty(dr, "p_ipAddress");
                                        }
                                        else
                                        {
                                            webURL = LangObject.getString(LangID, "SDE_NOT_AVAILABLE1");
                                        }
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_PRINTER_WEB_PAGE1"), webURL, false, false, s_Lf);
                                    }
                                    break;

                                case "shareName":
                                    if (isGSFilteredNotification == false)
                                    {
                                        //CWL-10603: For Filtered Notifications Share name is not required so we need to ignore it 
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_SHARE_NAME"), getDBStringEmpty(drTemp, "q_shareName"), false, false, s_Lf);
                                    }
                                    break;

                                case "queueLocation":
                                    if (isGSFilteredNotification == false)
                                    {
                                        //CWL-10603: For Filtered Notifications Queue Location is not required so we need to ignore it 
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_QUEUE_LOCATION"), getDBStringEmpty(drTemp, "q_location"), false, false, s_Lf);
                                    }
                                    break;

                                case "queueShared":
                                    if (isGSFilteredNotification == false)
                                    {
                                        //CWL-10603: For Filtered Notifications Queue Shared is not required so we need to ignore it 
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_QUEUE_SHARED"), Common.getStringForBool(LangObject, LangID, getDBBit(drTemp, "q_shared")), false, false, s_Lf);
                                    }
                                    break;

                                case "queueName":
                                    if (isGSFilteredNotification == false)
                                    {
                                        //CWL-10603: For Filtered Notifications Queue Name is not required so we need to ignore it 
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_QUEUE_NAME"), getDBStringEmpty(drTemp, "q_queueName"), false, false, s_Lf);
                                    }
                                    break;

                                case "queueStatus":
                                    if (isGSFilteredNotification == false)
                                    {
                                        //CWL-10603: For Filtered Notifications Queue Status is not required so we need to ignore it 
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_QUEUE_STATUS"), errorCode.genQueueStatus(getDBInt64(drTemp, "q_statusID"), LangObject, LangID), false, false, s_Lf);
                                    }
                                    break;

                                case "queueStatusDate":
                                    if (isGSFilteredNotification == false)
                                    {
                                        //CWL-10603: For Filtered Notifications Queue Status Date is not required so we need to ignore it 
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_QUEUE_STATUS_DATE"), getDBDateTime(drTemp, "q_lastComm").ToString(dateFormatInfo), true, false, s_Lf);
                                    }
                                    break;

                                case "lastQueueStatusAttempt":
                                    if (isGSFilteredNotification == false)
                                    {
                                        //CWL-10603: For Filtered Notifications Last Queue Status(es) is not required so we need to ignore it 
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_LAST_QUEUE_STATUS"), getDBDateTime(drTemp, "q_lastCommAttempt").ToString(dateFormatInfo), true, false, s_Lf);
                                    }
                                    break;

                                case "portName":
                                    if (isGSFilteredNotification == false)
                                    {
                                        //CWL-10603: For Filtered Notifications Port Name is not required so we need to ignore it 
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_PORT_NAME"), getDBStringEmpty(drTemp, "q_portName"), false, false, s_Lf);
                                    }
                                    break;

                                case "portMonitorName":
                                    if (isGSFilteredNotification == false)
                                    {
                                        //CWL-10603: For Filtered Notifications Port Monitor Name is not required so we need to ignore it 
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_PORT_MONITOR_NAME"), getDBStringEmpty(drTemp, "q_portMonitorName"), false, false, s_Lf);
                                    }
                                    break;

                                case "portNetworkAddress":
                                    if (isGSFilteredNotification == false)
                                    {
                                        //CWL-10603: For Filtered Notifications Port Network Address is not required so we need to ignore it 
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_PORT_NETWORK_ADDRESS"), getDBStringEmpty(drTemp, "q_networkAddress"), false, false, s_Lf);
                                    }
                                    break;

                                case "portIpAddress":
                                    if (isGSFilteredNotification == false)
                                    {
                                        //CWL-10603: For Filtered Notifications Port IP Address  is not required so we need to ignore it 
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_PORT_IP_ADDRESS"), getDBStringEmpty(drTemp, "q_ipAddress"), false, false, s_Lf);
                                    }
                                    break;

                                case "printerDriver":
                                    if (isGSFilteredNotification == false)
                                    {
                                        //CWL-10603: For Filtered Notifications Driver Name is not required so we need to ignore it 
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_PRINTER_DRIVER"), getDBStringEmpty(drTemp, "q_driverName"), false, false, s_Lf);
                                    }
                                    break;

                                case "portType":
                                    if (isGSFilteredNotification == false)
                                    {
                                        //CWL-10603: For Filtered Notifications Port Type is not required so we need to ignore it 
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_PORT_TYPE"), getPortType(getDBInt32(drTemp, "q_portType"), LangID), false, false, s_Lf);
                                    }
                                    break;

                                case "queueComment":
                                    if (isGSFilteredNotification == false)
                                    {
                                        //CWL-10603: For Filtered Notifications Queue Comment  is not required so we need to ignore it 
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_QUEUE_COMMENT"), getDBStringEmpty(drTemp, "q_Comment"), false, false, s_Lf);
                                    }
                                    break;

                                case "printServerOS":
                                    if (isGSFilteredNotification == false)
                                    {
                                        //CWL-10603: For Filtered Notifications Print Server OS is not required so we need to ignore it 
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_PRINT_SERVER_OS"), clsWks.getServerOSTypeString(LangID, (Obrefen.DotNetLib.Print.OSType)getDBInt32(drTemp, "c_OSType")), false, false, s_Lf);
                                    }
                                    break;

                                case "activeDirectory":
                                    if (isGSFilteredNotification == false)
                                    {
                                        //CWL-10603: For Filtered Notifications Active Directory is not required so we need to ignore it 
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_ACTIVE_DIRECTORY"), clsDvdb.getDomainNameByID(getDBInt32(drTemp, "c_DomainsID")), false, false, s_Lf);
                                    }
                                    break;

                                case "jobTracking":
                                    // Job accounting, the Obrefen asset number, target volume,
                                    // IPv4 address changed, utilisation and duplex percentage are
                                    // listed only in the Pro edition, and only when filtering is
                                    // off.
                                    if (CWWPro && isGSFilteredNotification == false)
                                    {
                                        //CWL-10603: For Filtered Notifications Job Accounting Queue is not required so we need to ignore it 
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_JOB_ACCOUNTING_QUEUE1"), Common.getStringForBool(LangObject, LangID, getDBBit(drTemp, "q_accounting")), false, false, s_Lf);
                                    }
                                    break;

                                case "ipXNetwork":
                                    if (isGSFilteredNotification == false)
                                    {
                                        //CWL-10603: For Filtered Notifications IPX Network is not required so we need to ignore it 
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_IPX_NETWORK"), getDBStringEmpty(dr, "p_ipXNetwork"), false, false, s_Lf);
                                    }
                                    break;

                                case "ipXAddress":
                                    if (isGSFilteredNotification == false)
                                    {
                                        //CWL-10603: For Filtered Notifications IPX Address  is not required so we need to ignore it 
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_IPX_ADDRESS"), getDBStringEmpty(dr, "p_ipXAddress"), false, false, s_Lf);
                                    }
                                    break;

                                case "siteName":
                                    if (isGSFilteredNotification == false)
                                    {
                                        //CWL-10603: For Filtered Notifications Site Name is not required so we need to ignore it 
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_SITE_NAME"), Common.emptyIfNull(GS.gs_siteName), false, false, s_Lf);
                                    }
                                    break;

                                case "colorCapable":
                                    if (isGSFilteredNotification == false)
                                    {
                                        //CWL-10603: For Filtered Notifications Color Capable is not required so we need to ignore it 
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_COLOR_CAPABLE1"), Common.getStringForTriState(getDBInt32(dr, "p_colorCapable"), LangObject, LangID), false, false, s_Lf);
                                    }
                                    break;


                                case "duplexCapable":
                                    if (isGSFilteredNotification == false)
                                    {
                                        //CWL-10603: For Filtered Notifications Duplex Capable is not required so we need to ignore it 
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_DUPLEX_CAPABLE"), Common.getStringForTriState(getDBInt32(dr, "p_duplexCapable"), LangObject, LangID), false, false, s_Lf);
                                    }
                                    break;

                                case "ratedPPM":
                                    if (isGSFilteredNotification == false)
                                    {
                                        //CWL-10603: For Filtered Notifications Black PPM is not required so we need to ignore it 
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_BLACK_RATED_PPM"), getDBInt32(dr, "p_advertisedPPM").ToString(), false, false, s_Lf);
                                    }
                                    break;

                                case "colorPPM":

                                    if (isGSFilteredNotification == false)
                                    {
                                        //CWL-10603: For Filtered Notifications Color PPM is not required so we need to ignore it 
                                        int colorPPM = getDBInt32(dr, "p_colorPPM");
                                        string colorPPMstr = "";
                                        // A negative colour PPM means the rate is not known and
                                        // shows "unknown". Zero is shown as a number.
                                        if (colorPPM >= 0)
                                        {
                                            colorPPMstr = String.Format("{0:N0}", colorPPM.ToString());
                                        }
                                        else
                                        {
                                            colorPPMstr = LangObject.getString(LangID, "SDE_UNKNOWN");
                                        }
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_COLOR_RATED_PPM"), colorPPMstr, false, false, s_Lf);
                                    }
                                    break;


                                case "ipGateway":
                                    if (isGSFilteredNotification == false)
                                    {
                                        //CWL-10603: For Filtered Notifications Default Gateway is not required so we need to ignore it 
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_DEFAULT_GATEWAY"), getDBStringEmpty(dr, "p_ipGateway"), false, false, s_Lf);
                                    }
                                    break;

                                case "subnetMask":
                                    if (isGSFilteredNotification == false)
                                    {
                                        //CWL-10603: For Filtered Notifications Subnet Mask is not required so we need to ignore it 
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_SUBNET_MASK"), getDBStringEmpty(dr, "p_subnetMask"), false, false, s_Lf);
                                    }
                                    break;

                                case "firmwareLevel":
                                    if (isGSFilteredNotification == false)
                                    {
                                        //CWL-10603: For Filtered Notifications Firmware Level is not required so we need to ignore it 
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_FIRMWARE_LEVEL"), getDBStringEmpty(dr, "p_firmware") + ".", false, false, s_Lf);
                                    }
                                    break;

                                case "targetVolume":
                                    if (CWWPro && isGSFilteredNotification == false)
                                    {
                                        //CWL-10603: For Filtered Notifications Target Volume is not required so we need to ignore it 
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_TARGET_VOLUME"), getDBInt32(dr, "p_targetVolume").ToString(), false, false, s_Lf);
                                    }
                                    break;

                                case "ipAddressChanged":
                                    if (CWWPro && isGSFilteredNotification == false)
                                    {
                                        //CWL-10603: For Filtered Notifications IPv4 Address Changed is not required so we need to ignore it 
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_IPIPV4_ADDRESS_CHANGED"), Common.getStringForBool(LangObject, LangID, getDBBit(dr, "p_ipAddressChanged")), false, false, s_Lf);
                                    }
                                    break;

                                case "ipXServerName":
                                    if (isGSFilteredNotification == false)
                                    {
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_IPX_PRINT_SERVER"), getDBStringEmpty(dr, "p_ipxServerName"), false, false, s_Lf);
                                    }
                                    break;

                                case "utilPercentage":
                                    if (CWWPro && isGSFilteredNotification == false)
                                    {
                                        int utilization = getDBInt32(dr, "p_utilizationRate");
                                        string utilizationStr = "";
                                        // A negative utilisation means no value and shows "not
                                        // available". Zero or more shows as a percentage, for
                                        // example 37 shows as "37%".
                                        if (utilization >= 0)
                                        {
                                            utilizationStr = utilization.ToString() + "%";
                                        }
                                        else
                                        {
                                            utilizationStr = LangObject.getString(LangID, "SDE_NOT_AVAILABLE");
                                        }
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_UTILIZATION_PERCENTAGE"), utilizationStr, false, false, s_Lf);
                                    }
                                    break;

                                case "duplexPct":
                                    if (CWWPro && isGSFilteredNotification == false)
                                    {
                                        int duplexPct = getDBInt32(dr, "p_duplexPct");
                                        string duplexPctStr = "";
                                        if (duplexPct >= 0)
                                        {
                                            duplexPctStr = duplexPct.ToString() + "%";
                                        }
                                        else
                                        {
                                            duplexPctStr = LangObject.getString(LangID, "SDE_NOT_AVAILABLE");
                                        }
                                        // s_Lf2 leaves a blank line after the duplex percentage
                                        // row.
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_DUPLEX_PERCENTAGE"), duplexPctStr, false, false, s_Lf2);
                                    }
                                    break;

                                case "colorPageCount":
                                    if (isGSFilteredNotification == false)
                                    {
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_COLOR_IMPRESSIONS"), GetCountString(getDBInt64(dr, "p_pageCountColor"), getDBInt32(dr, "p_colorCapable"), getDBInt32(dr, "p_pageCountColorUnit")), false, false, s_Lf);
                                    }
                                    break;

                                case "monoPageCount":
                                    if (isGSFilteredNotification == false)
                                    {
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_BLACK_IMPRESSIONS"), GetCountString(getDBInt64(dr, "p_pageCountMono"), 1, getDBInt32(dr, "p_pageCountMonoUnit")), false, false, s_Lf);
                                    }
                                    break;

                                case "duplexPageCount":
                                    if (isGSFilteredNotification == false)
                                    {
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_2_SIDED_SHEETS"), GetCountString(getDBInt64(dr, "p_pageCountDuplex"), getDBInt32(dr, "p_duplexCapable"), getDBInt32(dr, "p_pageCountDuplexUnit")), false, false, s_Lf);
                                    }
                                    break;

                                case "printCount":
                                    if (isGSFilteredNotification == false)
                                    {
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_PRINTED_IMPRESSIONS"), GetCountString(getDBInt64(dr, "p_printCount"), 1, getDBInt32(dr, "p_printCountUnit")), false, false, s_Lf);
                                    }
                                    break;

                                case "faxImpressions":
                                    if (isGSFilteredNotification == false)
                                    {
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_FAX_IMPRESSIONS"), GetCountString(getDBInt64(dr, "p2_FaxImpressions"), 1, getDBInt32(dr, "p2_FaxImpressionsUnit")), false, false, s_Lf);
                                    }
                                    break;

                                case "colorPrintCount":
                                    if (isGSFilteredNotification == false)
                                    {
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_COLOR_PRINTED_IMPRESSIONS"), GetCountString(getDBInt64(dr, "p_printCountColor"), getDBInt32(dr, "p_colorCapable"), getDBInt32(dr, "p_printCountColorUnit")), false, false, s_Lf);
                                    }
                                    break;

                                case "monoPrintCount":
                                    if (isGSFilteredNotification == false)
                                    {
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_BLACK_PRINTED_IMPRESSIONS"), GetCountString(getDBInt64(dr, "p_printCountMono"), 1, getDBInt32(dr, "p_printCountMonoUnit")), false, false, s_Lf);
                                    }
                                    break;

                                case "duplexPrintCount":
                                    if (isGSFilteredNotification == false)
                                    {
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_PRINTED_2_SIDED1"), GetCountString(getDBInt64(dr, "p_printCountDuplex"), getDBInt32(dr, "p_duplexCapable"), getDBInt32(dr, "p_printCountDuplexUnit")), false, false, s_Lf);
                                    }
                                    break;

                                case "copyCount":
                                    if (isGSFilteredNotification == false)
                                    {
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_COPIED_IMPRESSIONS"), GetCountString(getDBInt64(dr, "p_copyCount"), 1, getDBInt32(dr, "p_copyCountUnit")), false, false, s_Lf);
                                    }
                                    break;

                                case "colorCopyCount":
                                    if (isGSFilteredNotification == false)
                                    {
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_COLOR_COPIED_IMPRESSIONS"), GetCountString(getDBInt64(dr, "p_copyCountColor"), getDBInt32(dr, "p_colorCapable"), getDBInt32(dr, "p_copyCountColorUnit")), false, false, s_Lf);
                                    }
                                    break;

                                case "monoCopyCount":
                                    if (isGSFilteredNotification == false)
                                    {
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_BLACK_COPIED_IMPRESSIONS"), GetCountString(getDBInt64(dr, "p_copyCountMono"), 1, getDBInt32(dr, "p_copyCountMonoUnit")), false, false, s_Lf);
                                    }
                                    break;

                                case "duplexCopyCount":
                                    if (isGSFilteredNotification == false)
                                    {
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_COPIED_2_SIDED"), GetCountString(getDBInt64(dr, "p_copyCountDuplex"), getDBInt32(dr, "p_duplexCapable"), getDBInt32(dr, "p_copyCountDuplexUnit")), false, false, s_Lf);
                                    }
                                    break;

                                case "analogfaxCount":
                                    if (isGSFilteredNotification == false)
                                    {
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_FAX_IMPRESSIONS"), GetCountString(getDBInt64(dr, "p_faxCount"), getDBInt64(dr, "p_faxCapable"), getDBInt32(dr, "p_faxCountUnit")), false, false, s_Lf);
                                    }
                                    break;

                                case "analogfaxSentCount":
                                    if (isGSFilteredNotification == false)
                                    {
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_EMBEDDED_FAX_IMAGES"), GetCountString(getDBInt64(dr, "p_faxSentCount"), getDBInt64(dr, "p_faxCapable"), getDBInt32(dr, "p_faxSentCountUnit")), false, false, s_Lf);
                                    }
                                    break;

                                case "analogfaxReceivedCount":
                                    if (isGSFilteredNotification == false)
                                    {
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_EMBEDDED_FAX_IMPRESSIONS"), GetCountString(getDBInt64(dr, "p_faxRecvCount"), getDBInt64(dr, "p_faxCapable"), getDBInt32(dr, "p_faxRecvCountUnit")), false, false, s_Lf);
                                    }
                                    break;

                                case "scanCount":
                                    if (isGSFilteredNotification == false)
                                    {
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_IMAGES_SENT"), GetCountString(getDBInt64(dr, "p_scanCount"), 1, getDBInt32(dr, "p_scanCountUnit")), false, false, s_Lf);
                                    }
                                    break;

                                case "scanToFileCount":
                                    if (isGSFilteredNotification == false)
                                    {
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_NETWORK_SCANNING_IMAGES"), GetCountString(getDBInt64(dr, "p_scanToFileCount"), getDBInt64(dr, "p_scanFileCapable"), getDBInt32(dr, "p_scanToFileCountUnit")), false, false, s_Lf);
                                    }
                                    break;

                                case "scanToEmailCount":
                                    if (isGSFilteredNotification == false)
                                    {
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_EMAIL_IMAGES_SENT"), GetCountString(getDBInt64(dr, "p_scanToEmailCount"), getDBInt64(dr, "p_scanEmailCapable"), getDBInt32(dr, "p_scanToEmailCountUnit")), false, false, s_Lf);
                                    }
                                    break;

                                case "scanToServerFaxCount":
                                    if (isGSFilteredNotification == false)
                                    {
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_SERVER_FAX_IMAGES"), GetCountString(getDBInt64(dr, "p_scanToFaxCount"), getDBInt64(dr, "p_scanLanFaxCapable"), getDBInt32(dr, "p_scanToFaxCountUnit")), false, false, s_Lf);
                                    }
                                    break;

                                case "scanToInternetFaxCount":
                                    if (isGSFilteredNotification == false)
                                    {
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_INTERNET_FAX_IMAGES"), GetCountString(getDBInt64(dr, "p_scanToIFaxCount"), getDBInt64(dr, "p_scanIFaxCapable"), getDBInt32(dr, "p_scanToIFaxCountUnit")), false, false, s_Lf);
                                    }
                                    break;

                                case "subnetAddress":
                                    if (isGSFilteredNotification == false)
                                    {
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_SUBNET_ADDRESS"), getDBStringEmpty(dr, "p_subnetAddress"), false, false, s_Lf);
                                    }
                                    break;

                                case "discoveryMethod":
                                    if (isGSFilteredNotification == false)
                                    {
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_LAST_DISCOVERY_METHOD"), Common.getDiscoveryMethod(getDBInt32(dr, "p_discoveryMethod"), GS, LangObject, LangID), false, false, s_Lf);
                                    }
                                    break;

                                case "printerMibLang":
                                    if (isGSFilteredNotification == false)
                                    {
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_PRINTER_MIB_LANGUAGE"), Common.getLanguageAndCountryForDevices(getDBStringEmpty(dr, "p_prtMibLang"), getDBStringEmpty(dr, "p_prtMibCountry"), LangObject, LangID), false, false, s_Lf);
                                    }
                                    break;

                                case "consoleLang":
                                    if (isGSFilteredNotification == false)
                                    {
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_CONSOLE_LANGUAGE"), Common.getLanguageAndCountryForDevices(getDBStringEmpty(dr, "p_prtConsoleLang"), getDBStringEmpty(dr, "p_prtConsoleCountry"), LangObject, LangID), false, false, s_Lf);
                                    }
                                    break;

                                case "markingTech":
                                    if (isGSFilteredNotification == false)
                                    {
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_MARKING_TECHNOLOGY"), Common.getMarkingTechString(LangObject, LangID, getDBInt32(dr, "p_prtMarkerMarkTech")), false, false, s_Lf);
                                    }
                                    break;

                                case "physicalMemory":
                                    if (isGSFilteredNotification == false)
                                    {
                                        int memorySize = getDBInt32(dr, "p_hrMemorySize");
                                        string memorySizeStr = "";
                                        // A negative memory size shows "unknown". Otherwise the
                                        // size is shown followed by the localised megabyte unit.
                                        if (memorySize >= 0)
                                        {
                                            memorySizeStr = String.Format("{0:N0}", memorySize.ToString()) + " " + LangObject.getString(LangID, "SDE_MB");
                                        }
                                        else
                                        {
                                            memorySizeStr = LangObject.getString(LangID, "SDE_UNKNOWN");
                                        }
                                        // A blank line follows the memory row.
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_PHYSICAL_MEMORY_TOTAL"), memorySizeStr, false, false, s_Lf2);
                                    }
                                    break;

                                case "printerWebServerEnabled":
                                    if (isGSFilteredNotification == false)
                                    {
                                        //CWL-10603: For Filtered Notifications Print Web Server is not required so we need to ignore it 
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_PRINTER_WEB_SERVER"), Common.getStringForWebServer(LangObject, LangID, getDBInt32(dr, "p_webEnabled"), true), false, false, s_Lf);
                                    }
                                    break;

                                case "scannerInstalled":
                                    if (isGSFilteredNotification == false)
                                    {
                                        //CWL-10603: For Filtered Notifications Scanner Installed is not required so we need to ignore it 
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_SCANNER_INSTALLED"), Common.getStringForTriState(getDBInt32(dr, "p_scanInstalled"), LangObject, LangID), false, false, s_Lf);
                                    }
                                    break;

                                case "analogFaxModem":
                                    if (isGSFilteredNotification == false)
                                    {
                                        //CWL-10603: For Filtered Notifications Analog Fax Modem is not required so we need to ignore it 
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_ANALOG_FAX_MODEM"), Common.getStringForTriState(getDBInt32(dr, "p_faxInstalled"), LangObject, LangID), false, false, s_Lf);
                                    }
                                    break;

                                case "analogfaxCapable":
                                    if (isGSFilteredNotification == false)
                                    {
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_ANALOG_FAX_CAPABLE"), Common.getStringForTriState(getDBInt32(dr, "p_faxCapable"), LangObject, LangID), false, false, s_Lf);
                                    }
                                    break;

                                case "trapsEnabled":
                                    if (isGSFilteredNotification == false)
                                    {
                                        //CWL-10603: For Filtered Notifications Traps Enabled is not required so we need to ignore it 
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_TRAPS_ENABLED"), Common.getStringForTrapsEnabled(getDBInt32(dr, "p_trapsInstalled"), LangObject, LangID), false, false, s_Lf);
                                    }
                                    break;

                                case "trapsSupported":
                                    if (isGSFilteredNotification == false)
                                    {
                                        //CWL-10603: For Filtered Notifications Traps Supported is not required so we need to ignore it 
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_TRAPS_SUPPORTED"), Common.getStringForTriState(getDBInt32(dr, "p_trapsCapable"), LangObject, LangID), false, false, s_Lf);
                                    }
                                    break;

                                case "sysContact":
                                    if (isGSFilteredNotification == false)
                                    {
                                        //CWL-10603: For Filtered Notifications System Contact is not required so we need to ignore it 
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_SYSTEM_CONTACT"), getDBStringEmpty(dr, "p_sysContact"), false, false, s_Lf);
                                    }
                                    break;

                                case "pageCountPowerOn":
                                    if (isGSFilteredNotification == false)
                                    {
                                        //CWL-10603: For Filtered Notifications Page Count(Power On) is not required so we need to ignore it 
                                        long hostResourcesPageCount = getDBInt64(dr, "p_powerOnCount");
                                        string hostResourcesPageCountstr = "";
                                        // A negative power-on count gives an empty value rather
                                        // than "unknown". Other counts are grouped by thousands.
                                        if (hostResourcesPageCount >= 0)
                                        {
                                            hostResourcesPageCountstr = String.Format("{0:N0}", hostResourcesPageCount);
                                        }
                                        else
                                        {
                                            hostResourcesPageCountstr = "";
                                        }
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_PAGE_COUNT_SINCE"), hostResourcesPageCountstr, false, false, s_Lf);
                                    }
                                    break;

                                case "machineUpTime":
                                    if (isGSFilteredNotification == false)
                                    {
                                        //CWL-10603: For Filtered Notifications Machine Up Time is not required so we need to ignore it 
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_MACHINE_UP_TIME"), Common.getStatusAge(getDBDateTime(dr, "p_sysUpTime"), LangObject, LangID), false, false, s_Lf);
                                    }
                                    break;

                                case "deviceTimeZone":
                                    if (isGSFilteredNotification == false)
                                    {
                                        //CWL-10603: For Filtered Notifications Device Time Zone is not required so we need to ignore it 
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_DEVICE_TIME_ZONE"), getDBStringEmpty(dr, "p_deviceTimeZone"), false, false, s_Lf);
                                    }
                                    break;

                                case "hardDiskPresent":
                                    if (isGSFilteredNotification == false)
                                    {
                                        //CWL-10603: For Filtered Notifications Hard Disk Present is not required so we need to ignore it 
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_HARD_DISK_PRESENT"), Common.getStringForTriState(getDBInt32(dr, "p_fixedDiskPresent"), LangObject, LangID), false, false, s_Lf);
                                    }
                                    break;

                                case "hardDiskSize":
                                    if (isGSFilteredNotification == false)
                                    {
                                        //CWL-10603: For Filtered Notifications Hard Disk Size is not required so we need to ignore it 
                                        long hdSize = getDBInt64(dr, "p_fixedDiskSize");
                                        string hdSizestr = "";
                                        // A negative disk size shows "unknown". The size is shown
                                        // grouped by thousands, with no unit.
                                        if (hdSize >= 0)
                                        {
                                            hdSizestr = String.Format("{0:N0}", hdSize);
                                        }
                                        else
                                        {
                                            hdSizestr = LangObject.getString(LangID, "SDE_UNKNOWN");
                                        }
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_HARD_DISK_SIZE"), hdSizestr, false, false, s_Lf);
                                    }
                                    break;


                                case "advFinishSupport":
                                    if (isGSFilteredNotification == false)
                                    {
                                        //CWL-10603: For Filtered Notifications  Advanced Finishing Supported is not required so we need to ignore it 
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_ADVANCED_FINISHING_SUPPORTED"), Common.getStringForTriState(getDBInt32(dr, "p_advFinisherInstalled"), LangObject, LangID), false, false, s_Lf);
                                    }
                                    break;

                                case "scanFileCapable":
                                    if (isGSFilteredNotification == false)
                                    {
                                        //CWL-10603: For Filtered Notifications Scan File Capable is not required so we need to ignore it 
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_SCAN_FILE_CAPABLE"), Common.getStringForTriState(getDBInt32(dr, "p_scanFileCapable"), LangObject, LangID), false, false, s_Lf);
                                    }
                                    break;

                                case "scanEmailCapable":
                                    if (isGSFilteredNotification == false)
                                    {
                                        //CWL-10603: For Filtered Notifications Scan Email Capable is not required so we need to ignore it 
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_SCAN_EMAIL_CAPABLE"), Common.getStringForTriState(getDBInt32(dr, "p_scanEmailCapable"), LangObject, LangID), false, false, s_Lf);
                                    }
                                    break;

                                case "scanLanFaxCapable":
                                    if (isGSFilteredNotification == false)
                                    {
                                        //CWL-10603: For Filtered Notifications Scan LAN Fax is not required so we need to ignore it 
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_SCAN_LAN_FAX"), Common.getStringForTriState(getDBInt32(dr, "p_scanLanFaxCapable"), LangObject, LangID), false, false, s_Lf);
                                    }
                                    break;

                                case "scanIFaxCapable":
                                    if (isGSFilteredNotification == false)
                                    {
                                        //CWL-10603: For Filtered Notifications Scan Internet Fax Capable  is not required so we need to ignore it 
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_SCAN_INTERNET_FAX2"), Common.getStringForTriState(getDBInt32(dr, "p_scanIFaxCapable"), LangObject, LangID), false, false, s_Lf);
                                    }
                                    break;

                                case "MeterRegStatus":
                                    if (isGSFilteredNotification == false)
                                    {
                                        //CWL-10603: For Filtered Notifications Meter Reg Status  is not required so we need to ignore it 
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_METERING_REGISTRATION_STATUS"), Common.getStringForAMRRegistrationStatus(LangObject, LangID, (enumAMRDeviceRegistrationStatus)getDBInt32(dr, "ps_RegistrationStatus")), false, false, s_Lf);
                                    }
                                    break;

                                case "MeterTotSentDate":
                                    if (isGSFilteredNotification == false)
                                    {
                                        //CWL-10603: For Filtered Notifications Meter Total Sent Date is not required so we need to ignore it 
                                        DateTime dt = Common.getDBDateTime(dr, "ps_AMRTotalMeterSentDate");
                                        string st = string.Empty;
                                        // The SQL minimum date stands for "never sent" and gives
                                        // an empty value. Real dates use the "G" format of the
                                        // current culture, not the fixed en-us format above.
                                        if (SqlDateTime.MinValue != dt)
                                        {
                                            st = dt.ToString("G");
                                        }
                                        // The meter and supplies sent-date rows end with a blank
                                        // line. The RMRD row below does not.
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_METER_SENT_DATE"), st, true, false, s_Lf2);
                                    }
                                    break;

                                case "SuppliesSentDate":
                                    if (isGSFilteredNotification == false)
                                    {
                                        //CWL-10603: For Filtered Notifications Supplies Sent Date is not required so we need to ignore it 
                                        DateTime dt = Common.getDBDateTime(dr, "ps_ASRLastPublishDate");
                                        string st = string.Empty;
                                        if (SqlDateTime.MinValue != dt)
                                        {
                                            st = dt.ToString("G");
                                        }
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_PCT_SENT_DATE"), st, true, false, s_Lf2);
                                    }
                                    break;

                                case "RMRDSentDate":
                                    if (isGSFilteredNotification == false)
                                    {
                                        //CWL-10603: For Filtered Notifications RMRD Sent Date is not required so we need to ignore it 
                                        DateTime dt = Common.getDBDateTime(dr, "ps_RMRDLastPublishDate");
                                        string st = string.Empty;
                                        if (SqlDateTime.MinValue != dt)
                                        {
                                            st = dt.ToString("G");
                                        }
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_PCT_SENT_DATE1"), st, true, false, s_Lf);
                                    }
                                    break;

                                case "faxPhoneNumber":
                                    if (isGSFilteredNotification == false)
                                    {
                                        //CWL-10603: For Filtered Notifications Fax Phone Number is not required so we need to ignore it 
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_ANALOG_FAX_PHONE"), Common.convertEmptyToUnknown(LangObject, LangID, getDBStringEmpty(dr, "p_faxPhoneNumber")), false, false, s_Lf);
                                    }
                                    break;

                                case "faxDescription":
                                    if (isGSFilteredNotification == false)
                                    {
                                        //CWL-10603: For Filtered Notifications Fax Description  is not required so we need to ignore it 
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_ANALOG_FAX_DESCRIPTION"), Common.convertEmptyToUnknown(LangObject, LangID, getDBStringEmpty(dr, "p_faxDescr")), false, false, s_Lf);
                                    }
                                    break;


                                case "scannerDescription":
                                    if (isGSFilteredNotification == false)
                                    {
                                        //CWL-10603: For Filtered Notifications Scanner Description  is not required so we need to ignore it 
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_SCANNER_DESCRIPTION"), Common.convertEmptyToUnknown(LangObject, LangID, getDBStringEmpty(dr, "p_scannerDescr")), false, false, s_Lf);
                                    }
                                    break;

                                case "discoveryType":
                                    if (isGSFilteredNotification == false)
                                    {
                                        //CWL-10603: For Filtered Notifications Discovery Type is not required so we need to ignore it 
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_LAST_DISCOVERY_TYPE"), Common.getDiscoveryMethodType(
                                            (Obrefen.CWW.XrxDiscoveryConst.E_DiscoveryType)getDBInt32(dr, "p_discoveryType"), LangObject, LangID), false, false, s_Lf);
                                    }
                                    break;


                                case "discoveryProtocol":
                                    if (isGSFilteredNotification == false)
                                    {
                                        //CWL-10603: For Filtered Notifications Protocol Version is not required so we need to ignore it 
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_PROTOCOL_VERSION"), Common.getDiscoveryProtocolString(getDBInt32(dr, "p2_discoveryProtocol"), LangObject, LangID), false, false, s_Lf);
                                    }
                                    break;


                                case "IPAddressSource":
                                    if (isGSFilteredNotification == false)
                                    {
                                        //CWL-10603: For Filtered Notifications IP Source (Watermark) Date is not required so we need to ignore it 
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_IP_SOURCE"), Common.getIPSourceString(getDBInt32(dr, "p2_IPAddressSource"), LangObject, LangID), false, false, s_Lf);
                                    }
                                    break;

                                case "largePageCount":
                                    if (isGSFilteredNotification == false)
                                    {
                                        //CWL-10603: For Filtered Notifications Large Page Count  is not required so we need to ignore it 
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_LARGE_IMPRESSIONS"), GetCountString(getDBInt64(dr, "p2_largePageCount"), 1, getDBInt32(dr, "p2_largePageCountUnit")), false, false, s_Lf);
                                    }
                                    break;

                                case "largePageCountColor":
                                    if (isGSFilteredNotification == false)
                                    {
                                        //CWL-10603: For Filtered Notifications Large Page Color Count  is not required so we need to ignore it 
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_COLOR_LARGE_IMPRESSIONS"), GetCountString(getDBInt64(dr, "p2_largePageCountColor"), 1, getDBInt32(dr, "p2_largePageCountColorUnit")), false, false, s_Lf);
                                    }
                                    break;

                                case "largePageCountMono":
                                    if (isGSFilteredNotification == false)
                                    {
                                        //CWL-10603: For Filtered Notifications Large Page Black Count  is not required so we need to ignore it 
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_BLACK_LARGE_IMPRESSIONS"), GetCountString(getDBInt64(dr, "p2_largePageCountMono"), 1, getDBInt32(dr, "p2_largePageCountMonoUnit")), false, false, s_Lf);
                                    }
                                    break;

                                case "largePrintCountColor":
                                    if (isGSFilteredNotification == false)
                                    {
                                        //CWL-10603: For Filtered Notifications Large Printed Color Copies  is not required so we need to ignore it 
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_COLOR_PRINTED_LARGE"), GetCountString(getDBInt64(dr, "p2_largePrintCountColor"), 1, getDBInt32(dr, "p2_largePrintCountColorUnit")), false, false, s_Lf);
                                    }
                                    break;

                                case "largePrintCountMono":
                                    if (isGSFilteredNotification == false)
                                    {
                                        //CWL-10603: For Filtered Notifications Large Printed Black Copies  is not required so we need to ignore it 
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_BLACK_PRINTED_LARGE"), GetCountString(getDBInt64(dr, "p2_largePrintCountMono"), 1, getDBInt32(dr, "p2_largePrintCountMonoUnit")), false, false, s_Lf);
                                    }
                                    break;

                                case "largeCopyCountColor":
                                    if (isGSFilteredNotification == false)
                                    {
                                        //CWL-10603: For Filtered Notifications Large Copied Color Copies  is not required so we need to ignore it 
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_COLOR_COPIED_LARGE"), GetCountString(getDBInt64(dr, "p2_largeCopyCountColor"), 1, getDBInt32(dr, "p2_largeCopyCountColorUnit")), false, false, s_Lf);
                                    }
                                    break;

                                case "largeCopyCountMono":
                                    if (isGSFilteredNotification == false)
                                    {
                                        //CWL-10603: For Filtered Notifications Large Copied Black Copies  is not required so we need to ignore it 
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_BLACK_COPIED_LARGE"), GetCountString(getDBInt64(dr, "p2_largeCopyCountMono"), 1, getDBInt32(dr, "p2_largeCopyCountMonoUnit")), false, false, s_Lf);
                                    }
                                    break;

                                case "largeAnalogFaxCount":
                                    if (isGSFilteredNotification == false)
                                    {
                                        //CWL-10603: For Filtered Notifications Embedded Fax Impression is not required so we need to ignore it 
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_EMBEDDED_FAX_LARGE"), GetCountString(getDBInt64(dr, "p2_largeAnalogFaxCount"), 1, getDBInt32(dr, "p2_largeAnalogFaxCountUnit")), false, false, s_Lf);
                                    }
                                    break;

                                case "managed":
                                    if (isGSFilteredNotification == false)
                                    {
                                        //CWL-10603: For Filtered Notifications In Scope is not required so we need to ignore it 
                                        AddPrinterDataRowToTable(dtPrinterData, LangObject.getString(LangID, "SDE_IN_SCOPE"), Common.getStringForBool(LangObject, LangID, getDBBit(dr, "p_managed")), false, false, s_Lf);
                                    }
                                    break;
                                #endregion
                            }
                        }
                    }
                }
            }
            finally
            {
                // The queue reader is closed even when building the rows throws. A reader that was
                // never opened stays null, and one that is already closed is left alone.
                if (drTemp != null)
                {
                    if (!drTemp.IsClosed)
                    {
                        drTemp.Close();
                    }
                }
            }
        }

    }
}
