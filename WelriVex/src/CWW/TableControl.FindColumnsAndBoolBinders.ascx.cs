namespace Obrefen.CWW {
    using System;
    using System.Data;
    using System.Collections;
    using System.Collections.Generic;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using Obrefen.CWW.CWWLib;
    using MimeZo.SecurityProvider;
    using SecurityCommon = MimeZo.SecurityProvider.SecurityCommon;
    using Common = Obrefen.CWW.CWWLib.Common;


    /// <summary>
    ///  Control that produces a table (grid) view of data, header row with configurable names,
    /// and configurable columns.  From a database.
    /// </summary>
    public partial class TableControl : Obrefen.CWW.CWWBaseControl {

        /// <summary>
        /// Fill the search control with the columns that can be searched in the current mode.
        /// </summary>
        private void InitializeFindColumns() {

            // Collects one ListItem per searchable column; handed to the search control at the end
            // as its FindColumns array.
            System.Collections.ArrayList arrayList = new ArrayList();
            // Used only as an initial value, because every branch of the chain below overwrites
            // it, the last else included.
            string strAllValidColumns = GetColumnsFromCookieModal();
            // The getAllColumnsString* helpers return comma-separated lists, so they are converted
            // to the '|' separator that is used everywhere below.
            if (Mode == GridModes.AMRComputers_24Hr || Mode == GridModes.AMRComputers_11_ollert) {
                strAllValidColumns = getAllColumnsStringComputers().Replace(",", "|");
            } else if (Mode == GridModes.CustomReports) {
                strAllValidColumns = getAllColumnsStringReports().Replace(",", "|");
            } else if (Mode == GridModes.AMRTransactionLog) {
                strAllValidColumns = getAllColumnsStringAMRTrxLog().Replace(",", "|");

            }
            else if (Mode == GridModes.UploadedPrinterFirmware) {
                strAllValidColumns = "puf_dateUploaded|m_manufacturerName|puf_model|puf_exact|puf_nicModel|puf_filename|puf_filesize|puf_attachedFileName|puf_description|puf_upgradeMethod";
            }
            else if (Mode == GridModes.TasksPrinterUpgrade || Mode == GridModes.TasksPrinterFirmwareUpgrade) {
                strAllValidColumns = "pt_name|pt_status|pt_originalStartDate|pt_startTime|pt_endTime|puf_dateUploaded|puf_model|puf_exact|puf_filename|puf_filesize|puf_attachedFileName|puf_description|puf_upgradeMethod|puf_id";
            } else if (Mode == GridModes.Customers) {
                if (!GS.CWWPro) {
                    strAllValidColumns = "FirstName|LastName|NetworkUserName|AccountingUserName|Email|FileStore|GroupNameUser";
                } else {
                    strAllValidColumns = "FirstName|LastName|NetworkUserName|AccountingUserName|Email|FileStore|GroupNameUser" +
                                         (GS.gs_SynchCustomersAndChargebackCodesWithXSM ? "|CurrentTotalImpressionsLimit|CurrentTotalImpressionsUsed|CurrentTotalImpressionsRemaining|CurrentColorImpressionsLimit|CurrentColorImpressionsUsed|CurrentColorImpressionsRemaining|CurrentPriceLimitUser|CurrentPriceUsedUser|CurrentPriceRemainingUser" : "|CurrentTotalImpressionsLimit|CurrentTotalImpressionsUsed|CurrentTotalImpressionsRemaining|CurrentColorImpressionsLimit|CurrentColorImpressionsUsed|CurrentColorImpressionsRemaining|CurrentPriceLimitUser|CurrentPriceUsedUser|CurrentPriceRemainingUser");
                }
            } else if( Mode == GridModes.Domains) {
                strAllValidColumns = "GroupName|DomainName|Description|Location";
            } else if (Mode == GridModes.PrintPolicies) {
                strAllValidColumns = "Name|Description|DateLastEdited|LastEditedBy|Enabled";
            } else if (Mode == GridModes.AllPrintPolicies) {
                strAllValidColumns = "Name|Description|DateLastEdited|LastEditedBy";
            }else if (Mode == GridModes.DeniedPrintRules)
            {
                strAllValidColumns = "PrintControlRule|Description|DateLastEdited|LastEditedBy|Enabled";
            } else if (Mode == GridModes.PrintRulesWizardData) {
                strAllValidColumns = "dt_Name|DateLastEdited|LastEditedBy";
            }
            else if (Mode == GridModes.ColorAudits)
            {
                strAllValidColumns = "ResponseTime|UserName|DocumentName|PrinterName|Message|PrintPolicyPlan|PrintControlRules";
            } else if( Mode == GridModes.ManagedPrinters) {
                strAllValidColumns = "p_icon|p_printerName|p_location|p_statusStringID|p_serialNumber|p_obrefenAssetNumber|p_model|p_ipAddress|p_macAddress|p_managed|p2_displayLowTonerWarningsMsg";
            } else if (Mode == GridModes.OEMErrorLogs) {
                strAllValidColumns = "Created|UserName|LogEntrySubCategoryID|LogEntrySubSubCategoryID";
            } else if (Mode == GridModes.ChargeBackCodes || Mode == GridModes.ChargeBackCodesWizardSelect || Mode == GridModes.ChargeBackCodesPrintPolicyWizardSelect)
            {
                if (GS.gs_SynchCustomersAndChargebackCodesWithXSM) {
                    strAllValidColumns = "Name|ChargebackPIN|Description";
                } else {
                    strAllValidColumns = "Name|ChargebackPIN|Description";
                }
            } else if( Mode == GridModes.Printers || Mode == GridModes.PrintersSelect || Mode == GridModes.PrintersCheckboxSelect) {
                // Includes p_icon like the managed printers list; the icon column is removed again
                // after the chain, so it never becomes a search choice.
                strAllValidColumns = "p_icon|p_type|p_printerName|p_dnsName" +
                        "|p_ipAddress|p_lastIPAddress|p_ipAddressChanged|p_subnetAddress|p_macAddress|p_location|p_model|m_manufacturerName|p_colorCapable|p_duplexCapable|p_finishingCap|p_advertisedPPM|p_firmware|p_serialNumber|p_discoveryDate|p_discoveryMethod|p_lastComm|p_lastCommAttempt|calc_statusAge|p_statusStringID" +
                        "|c_Name|q_shareName|q_queueName|q_accounting|q_statusStringID|q_location|q_shared|q_published|q_lastComm|q_lastCommAttempt|calc_queueStatusAge|q_driverName|q_portName|q_portMonitorName|q_networkAddress|q_ipAddress|q_portType" +
                        "|pcc_Cust1|pcc_Cust2|pcc_Cust3|pcc_Cust4|pcc_Cust5" +
                        "|p_ipxAddress|p_ipxNetwork|p_ipxServerName" +
                        "|p_pageCount|p_pageCountColor|p_pageCountMono|p_targetVolume|p_utilizationRate|p_printCount|p_printCountColor|p_printCountMono|p_copyCount|p_copyCountColor|p_copyCountMono" +
                        "|p2_FaxImpressions|p_faxSentCount|p2_EmbeddedFaxImpressions|p_scanCount|p_scanToFileCount|p_scanToEmailCount|p_scanToFaxCount|p_scanToIFaxCount" +
                        "|p_prtMibLang|p_prtConsoleLang|p_prtLUIKeyboardLang|p_prtMarkerMarkTech|p_hrMemorySize|p_webEnabled|p_scanInstalled|p_faxInstalled|p_faxCapable|p_trapsInstalled|p_trapsCapable" +
                        "|p_sysContact|p_sysUpTime|p_powerOnCount|p_advFinisherInstalled|p_fixedDiskPresent|p_fixedDiskSize|p_scanFileCapable|p_scanEmailCapable|p_scanLanFaxCapable|p_scanIFaxCapable" +
                        "|c_OSTypeEXStringID|c_DomainsID|q_comment|ps_InGroup|ps_RegistrationStatus|ps_AMRTotalMeterSentDate" +
                        "|p_faxDescr|p_faxPhoneNumber|p_faxStatusStringID|p_scannerDescr|p_scannerStatusStringID|p_pageCountDuplex|p_copyCountDuplex|p_printCountDuplex|p_duplexPct|p_customerAssetNumber|p_obrefenAssetNumber|p_discoveryType|p_colorPPM|p_ipGateway|p_subnetMask" +
                        "|ps_ASRLastPublishDate|p2_IPv4|p2_IPv6|p2_IPv6AddressChanged|p2_discoveryProtocol|p2_IPAddressSource" +
                        "|p2_largePageCount|p2_largePageCountMono|p2_largePageCountColor|p2_largeCopyCountMono|p2_largeCopyCountColor|p2_largePrintCountMono|p2_largePrintCountColor|p2_largeAnalogFaxCount|p_totalImpressionsCount" +
                        "|p_managed|da_state|da_validationServer|p2_EipEnabled" +
                        "|p2_ChargebackPriceMono|p2_ChargebackPriceColor" +
                        "|pss_pop3HostnameOrIpAddress|p_prtAllowFeatureInstallationFile|p2_displayLowTonerWarningsMsg" +
                        "|p2_ExtraLongImpressionsCount|p2_ColorExtraLongImpressionsCount|p2_BlackExtraLongImpressionsCount|p_firmwarePatchVersion" ;
            }
            else if (Mode == GridModes.UploadedDeviceFirmware)
            {
                strAllValidColumns = "auf_dateUploaded|auf_filename|auf_upgradeType|auf_filesize|auf_attachedFileName|auf_description";
            } else if (Mode == GridModes.TasksDeviceFirmwareUpgradeScheduler)
            {
                strAllValidColumns = "SAUT_name|SAUT_upgradeStatus|SAUT_scheduledTime" + "|SAUT_upgradeStartTime|SAUT_upgradeEndTime|auf_dateUploaded|auf_filename|auf_upgradeType|auf_filesize|auf_attachedFileName|auf_description|auf_id";
            }
            else if (Mode == GridModes.TasksDevicePolicyFailure)
            {
                strAllValidColumns = "pcf_model|pcf_dateUploaded|pcf_user|pcf_deleted|pcf_filename|pcf_attachedFileName";
            }
            else if (Mode == GridModes.TasksDeviceCheckSettings)
            {
                strAllValidColumns = "pct_name|pct_status|pct_scheduledTime|pct_lastRunDate|pct_createdDate|pct_deleted|pct_createdByUserName|pcf_dateUploaded|pcf_filename|pcf_filesize|pcf_attachedFileName|pcf_description|pcf_id";
            }
            else if (Mode == GridModes.UploadedPolicies)
            {
                strAllValidColumns = "pufp_policyName|puac_inCompliance|pufp_matchType|pufp_complianceVersion|pufp_firmwarePatchVersion";
            }
            else {
                strAllValidColumns = getAllColumnsString().Replace(",", "|");
            }

            // Modes listed here skip the removal of disabled custom columns; all other modes have
            // them taken out of the list.
            if (!(Mode == GridModes.AMRComputers_24Hr || Mode == GridModes.AMRComputers_11_ollert || Mode == GridModes.CustomReports || Mode == GridModes.AMRTransactionLog || Mode == GridModes.AMRPrinterGroupReports || Mode == GridModes.AMRDRSWidget || Mode == GridModes.CloneConfigurationSet || Mode == GridModes.ConfigurationSetTasks || Mode == GridModes.QualitySeriesAuditing || Mode == GridModes.QualitySeriesCompliance || Mode == GridModes.DiscoveryComputers || Mode == GridModes.OEMErrorLogs || Mode == GridModes.ChargeBackCodes || Mode == GridModes.ChargeBackCodesWizardSelect || Mode == GridModes.ChargeBackCodesPrintPolicyWizardSelect)) {
                string disabledCustomColumns = getDisabledCustomColumns();
                // "nothing" is the value meaning no custom columns are disabled, and the list is
                // left as it is.
                if (disabledCustomColumns != "nothing") {
                    string[] strCustomColumnsDisabled = disabledCustomColumns.Split(',');
                    for (int i = 0; i < strCustomColumnsDisabled.Length; i++) {
                        // Both forms are removed so that a name at the start, middle or end of the
                        // list loses its separator too. A plain Replace also removes matches
                        // inside longer names that contain the disabled name as a prefix or
                        // suffix.
                        strAllValidColumns = strAllValidColumns.Replace("|" + strCustomColumnsDisabled[i], "");
                        strAllValidColumns = strAllValidColumns.Replace(strCustomColumnsDisabled[i] + "|", "");
                    }
                }
            }

            // The computer modes have a c_Icon column and every other mode may have p_icon; an
            // icon column is not searchable, so it is removed. A name standing alone with no '|'
            // on either side is not matched.
            if (Mode == GridModes.AMRComputers_24Hr || Mode == GridModes.AMRComputers_11_ollert) {
                strAllValidColumns = strAllValidColumns.Replace("|c_Icon", "");
                strAllValidColumns = strAllValidColumns.Replace("c_Icon|", "");
            } else {
                strAllValidColumns = strAllValidColumns.Replace("|p_icon", "");
                strAllValidColumns = strAllValidColumns.Replace("p_icon|", "");
            }

            // Only the "|name" form is removed here, which relies on pt_status and puf_id never
            // being first in the list; their lists have pt_name and pt_status first, so the
            // leading form never occurs.
            if (Mode == GridModes.TasksPrinterUpgrade || Mode == GridModes.TasksPrinterFirmwareUpgrade) {
                strAllValidColumns = strAllValidColumns.Replace("|pt_status", "");
                strAllValidColumns = strAllValidColumns.Replace("|puf_id", "");
            }

            // The certificate name columns are added only for the Printers mode and only when the
            // licensed certificate provider is something other than None.
            if (Mode == GridModes.Printers && AppFeatureBasedLicensing.GetLicensedCertProvider() != Convert.ToInt32(CertificateProvider.None) ) {
                strAllValidColumns = strAllValidColumns + "|p_HttpCertificateName|p_802Dot1xCertificateName";
            }

            // Splitting an empty string gives one empty entry, so the search list then holds a
            // single blank column.
            ArrayList colNamesList = new ArrayList(strAllValidColumns.Split('|'));

            if (CWWPro) {
                // parse through and remove all premier columns
                for (int i = 0; i < colNamesList.Count; i++) {
                    // The index is stepped back after RemoveAt so that the item that moved into
                    // this slot is also checked. Without it, two ps_ columns in a row would leave
                    // the second one in place.
                    if ((colNamesList[i].ToString()).StartsWith("ps_")) {
                        colNamesList.RemoveAt(i);
                        i--;
                    }
                }
            } else {
                // remove premier columns
                colNamesList.Remove("q_accounting");
                // ArrayList.Remove drops only the first match and ignores names that are not
                // present, so these lines are harmless in modes that lack these columns.
                colNamesList.Remove("p_targetVolume");
                colNamesList.Remove("p_utilizationRate");
                colNamesList.Remove("p_ipAddressChanged");
                colNamesList.Remove("p_obrefenAssetNumber");
                colNamesList.Remove("p_duplexPct");
                colNamesList.Remove("p_managed");

            }

            String[] strAllValidColumnsArray = new String[colNamesList.Count];
            colNamesList.CopyTo(strAllValidColumnsArray);


            // The translated and original arrays are kept in parallel so that sorting by
            // translated name moves each column key along with its display text.
            Array translatedColumnsArray = Array.CreateInstance(System.Type.GetType("System.String"), strAllValidColumnsArray.Length);
            Array originalColumnsArray = Array.CreateInstance(System.Type.GetType("System.String"), strAllValidColumnsArray.Length);

            for (int i = 0; i < strAllValidColumnsArray.Length; i++) {
                translatedColumnsArray.SetValue(Table.translateColumn(strAllValidColumnsArray[i], LangObject, LangID, Mode), i);
                originalColumnsArray.SetValue(strAllValidColumnsArray[i], i);
            }
            // Array.Sort(keys, items) sorts by the translated text and applies the same reordering
            // to the original names. For example, translations ["Serial","IP"] with keys
            // ["p_serialNumber","p_ipAddress"] become ["IP","Serial"] with keys
            // ["p_ipAddress","p_serialNumber"].
            Array.Sort(translatedColumnsArray, originalColumnsArray);

            // Despite its name, this holds whichever default search column is found: p_ipAddress
            // or r_comment. It stays null when neither is present, and then the search default is
            // left untouched.
            string ipAddressOrderByValue = null;

            for (int i = 0; i < translatedColumnsArray.Length; i++) {
                arrayList.Add(new ListItem(translatedColumnsArray.GetValue(i).ToString(), originalColumnsArray.GetValue(i).ToString()));
                if (originalColumnsArray.GetValue(i).ToString().ToLower() == "p_ipaddress")
                {
                    ipAddressOrderByValue = originalColumnsArray.GetValue(i).ToString();
                }

                // If both columns are present, the one that sorts later by translated name wins,
                // because it is assigned last.
                if (originalColumnsArray.GetValue(i).ToString().ToLower() == "r_comment")
                {
                    ipAddressOrderByValue = originalColumnsArray.GetValue(i).ToString();
                }
            }

            // The ListItem instance exists only to supply its Type, so that ArrayList.ToArray
            // returns a typed ListItem array that can be cast.
            search.FindColumns = (System.Web.UI.WebControls.ListItem[])(arrayList.ToArray(new ListItem("dummyData", "dummyData").GetType()));
            if (ipAddressOrderByValue != null) {
                search.FindColumnsDefaultValue = ipAddressOrderByValue;
            }

        }

        /// <summary>
        /// Parse the session to find out the selected items (printers).
        /// </summary>
        private void initializeSelectedItems() {
            // The parse runs once per control instance, so repeated calls reuse the IDs already
            // computed.
            if (selectedItemsInitialized) {
                return;
            }

            // SelectedItems is a comma-separated list. In the pairwise modes each entry is
            // "printerID|queueID"; for example "12|3,15|0" gives printer IDs "12,15" and queue IDs
            // "3,0".
            if (SelectedItems != "") {

                // A non-empty SelectedItems in a mode with no case here leaves both ID fields
                // unassigned, although the flag is still set.
                switch (Mode) {
                    case GridModes.Printers:
                    case GridModes.ManagedPrinters: {

                            // Group 11 is the only Printers/ManagedPrinters case whose items carry
                            // a queue part; in other groups the whole string is taken as printer
                            // IDs.
                            if (GroupID_int == 11) {
                                string[] newItemList = SelectedItems.Split(',');
                                string[] newprinterList = new string[newItemList.Length];
                                string[] newqueueList = new string[newItemList.Length];
                                for (int i = 0; i < newItemList.Length; i++) {
                                    // Each entry must contain a '|'; an entry without one throws
                                    // IndexOutOfRangeException at itemPair[1].
                                    string[] newItemPair = newItemList[i].Split('|');
                                    newprinterList[i] = newItemPair[0];
                                    newqueueList[i] = newItemPair[1];
                                }

                                selectedPrinterIDs = String.Join(",", newprinterList);
                                selectedQueueIDs = String.Join(",", newqueueList);
                            } else {
                                selectedPrinterIDs = SelectedItems;
                                selectedQueueIDs = "";
                            }

                            break;
                        }
                    case GridModes.ChangeConfigSetPrinters:
                    case GridModes.PrintersSelect:
                    case GridModes.PrintersCheckboxSelect:
                    case GridModes.DiscoveryPrinters: {
                            string[] itemList = SelectedItems.Split(',');
                            string[] printerList = new string[itemList.Length];
                            string[] queueList = new string[itemList.Length];
                            for (int i = 0; i < itemList.Length; i++) {
                                string[] itemPair = itemList[i].Split('|');
                                printerList[i] = itemPair[0];
                                queueList[i] = itemPair[1];
                            }

                            selectedPrinterIDs = String.Join(",", printerList);
                            selectedQueueIDs = String.Join(",", queueList);

                            break;
                        }

                    case GridModes.AMRComputers_24Hr:
                    case GridModes.AMRComputers_11_ollert:
                    case GridModes.CustomReports:
                    case GridModes.AMRTransactionLog:
                    case GridModes.AMRPrinterGroupReports:
                    case GridModes.AMRDRSWidget:
                    case GridModes.CloneConfigurationSet:
                    case GridModes.AMRDRSActivity:
                    case GridModes.QualitySeriesAuditing:
                    case GridModes.QualitySeriesCompliance:
                    case GridModes.DiscoveryComputers: {

                            selectedPrinterIDs = "";
                            selectedQueueIDs = "";
                            break;
                        }

                } // end of switch

            } else {
                selectedPrinterIDs = "";
                selectedQueueIDs = "";
            }

            selectedItemsInitialized = true;
        }


        /// <summary>
        /// Parse the session to find out the selected items (printers).
        /// </summary>
        private void initializeSelectedItem() {
            // Like initializeSelectedItems, this runs only once per instance, but it parses the
            // single SelectedItem value.
            if (selectedItemInitialized) {
                return;
            }

            if (SelectedItem != "") {

                // EventLog and the computer modes leave both selected IDs unassigned even though
                // SelectedItem is non-empty.
                switch (Mode) {
                    case GridModes.EventLog:
                    case GridModes.AMRComputers_24Hr:
                    case GridModes.AMRComputers_11_ollert: {
                            break;
                        }

                    case GridModes.ChangeConfigSetPrinters:
                    case GridModes.PrintersSelect:
                    case GridModes.PrintersCheckboxSelect:
                    case GridModes.DiscoveryPrinters: {
                            // SelectedItem must contain a '|' in these modes, otherwise reading
                            // itemPair[1] throws.
                            string[] itemPair = SelectedItem.Split('|');
                            selectedPrinterID = itemPair[0];
                            selectedQueueID = itemPair[1];
                            break;
                        }

                    case GridModes.Printers:
                    case GridModes.ManagedPrinters: { // when we have multiple printers, deal with all printers...

                            if (GroupID_int == 11) {
                                string[] itemPair = SelectedItem.Split('|');
                                selectedPrinterID = itemPair[0];
                                selectedQueueID = itemPair[1];
                            } else {
                                selectedPrinterID = SelectedItem;
                                selectedQueueID = "";
                            }

                            break;
                        }
                } // end of switch

            } else {
                selectedPrinterID = "";
                selectedQueueID = "";
            }

            selectedItemInitialized = true;
        }

        /// <summary>
        /// Returns the Hashtable stored under prefix+key, or a new empty one when nothing is
        /// stored. The stored object is returned itself, not a copy, so changing it changes the
        /// session value.
        /// </summary>
        private System.Collections.Hashtable getFilterAndSortFromSession(string strSessionVariablePrefix, string strSessionVariableKey) {
            System.Collections.Hashtable htFilteredSortedColumnValues = new System.Collections.Hashtable();
            string strSessionVariable = strSessionVariablePrefix + strSessionVariableKey;

            if (Session[strSessionVariable] != null) {
                htFilteredSortedColumnValues = (System.Collections.Hashtable)Session[strSessionVariable];
            }

            return htFilteredSortedColumnValues;
        }

        private void setFilterAndSortInSession(string strSessionVariablePrefix, string strSessionVariableKey,
           System.Collections.Hashtable htFilterValues,
           string strTimestampKeyName) {

            // Insert
            string strSessionVariable = strSessionVariablePrefix + strSessionVariableKey;

            // Before a new key is added, the entry with the oldest timestamp under this prefix is
            // evicted, so adding a key keeps the number of entries the same. Updating an existing
            // key evicts nothing.
            if (Session[strSessionVariable] == null) {
                // Delete the oldest existing session value with this session prefix.
                int intSessionVariablesWithSameSessionPrefix = 0;
                DateTime dtOldestTime = DateTime.MaxValue;
                string strOldestSessionVariable = "";

                foreach (string keyName in Session.Keys) {
                    // The prefix is matched anywhere in the key (IndexOf), not only at its start.
                    if ((keyName.IndexOf(strSessionVariablePrefix) >= 0)) {
                        intSessionVariablesWithSameSessionPrefix++;

                        System.Collections.Hashtable htFilterAndSortValuesForLoop = new Hashtable();

                        if (Session[keyName] != null) {
                            // The cast assumes every matching session value is a Hashtable; any
                            // other type throws InvalidCastException.
                            htFilterAndSortValuesForLoop = (System.Collections.Hashtable)Session[keyName];
                        }

                        // Entries without a timestamp are counted but can never be picked as the
                        // oldest.
                        if ((htFilterAndSortValuesForLoop != null) && htFilterAndSortValuesForLoop[strTimestampKeyName] != null) {
                            // The timestamp must be stored as a DateTime, because the unboxing
                            // cast throws for any other type.
                            DateTime dtCurrent = (DateTime)htFilterAndSortValuesForLoop[strTimestampKeyName];

                            if (dtCurrent < dtOldestTime) {
                                dtOldestTime = dtCurrent;
                                strOldestSessionVariable = keyName;
                            }
                        }
                    }
                }

                if ((intSessionVariablesWithSameSessionPrefix >= 1) && (strOldestSessionVariable.Length > 0)) {
                    Session.Remove(strOldestSessionVariable);
                }
            }

            // Insert / Update
            Session[strSessionVariable] = htFilterValues;
        }


        protected string BoolBinder(object container, string key) {
            return BoolBinder(container, key, string.Empty);
        }

        protected string BoolBinder(object container, string key, string defaultD) {
            int i;

            try {
                // Any value that cannot be converted is mapped to -1 and left to GetBoolBinder to
                // display, so a binding never fails on a bad value.
                i = Convert.ToInt32(DataBinder.Eval(container, key));
            } catch (ArgumentException) {
                i = -1;
            } catch (FormatException) {
                i = -1;
            } catch (InvalidCastException) {
                i = -1;
            } catch (OverflowException) {
                i = -1;
            }

            return Common.GetBoolBinder(LangObject, LangID, i, defaultD);
        }

        /// <summary>
        /// Gives No for 0, Yes for any positive value, and Unknown for negatives. A null or
        /// non-numeric value throws, because it goes through ToString and int.Parse.
        /// </summary>
        protected string TriStateBinder(object container, string key) {
            int val;
            object dbVal = DataBinder.Eval(container, key);
            if (dbVal is int) {
                val = (int)dbVal;
            } else {
                val = int.Parse(dbVal.ToString());
            }
            if (val == 0) {
                return LangObject.getString(LangID, "SDE_NO");
            } else if (val >= 1) {
                return LangObject.getString(LangID, "SDE_YES");
            } else {
                return LangObject.getString(LangID, "SDE_UNKNOWN");
            }
        }

        protected string getWebServerState(object container, string key) {
            int val;
            object dbVal = DataBinder.Eval(container, key);
            if (dbVal is int) {
                val = (int)dbVal;
            } else {
                val = int.Parse(dbVal.ToString());
            }
            // A value of -2 counts as No here, while -1 and other negatives show as Unknown.
            if (val == 0 || val == -2) {
                return LangObject.getString(LangID, "SDE_NO");
            } else if (val == -1) {
                return LangObject.getString(LangID, "SDE_UNKNOWN");
            } else if (val >= 1) {
                return LangObject.getString(LangID, "SDE_YES");
            } else {
                return LangObject.getString(LangID, "SDE_UNKNOWN");
            }
        }

        /// <summary>
        /// Only 1 gets the print-agent-installed text; every value other than 0 or 1 shows as
        /// Unknown.
        /// </summary>
        protected string DisplayJTAState(object container, string key)
        {
            int val;
            object dbVal = DataBinder.Eval(container, key);
            if (dbVal is int)
            {
                val = (int)dbVal;
            }
            else
            {
                val = int.Parse(dbVal.ToString());
            }
            if (val == 0)
            {
                return LangObject.getString(LangID, "SDE_NO");
            }
            else if (val == 1)
            {
                return Common.getStringForPrintAgentInstalled(LangObject, LangID, val);
            }
            else
            {
                return LangObject.getString(LangID, "SDE_UNKNOWN");
            }
        }

        protected string TrapsEnabledBinder(object container, string key) {
            // This is a direct unboxing cast, so the field must be a boxed int; a DBNull or a long
            // throws InvalidCastException.
            int val = (int)DataBinder.Eval(container, key);
            if (val == 0) {
                return LangObject.getString(LangID, "SDE_NO");
            } else if (val == 1) {
                return LangObject.getString(LangID, "SDE_YES");
            } else if (val == 2) {
                return LangObject.getString(LangID, "SDE_ONLY_ENABLED_VIA");
            } else if (val == -1) {
                return LangObject.getString(LangID, "SDE_UNKNOWN");
            } else {
                // Values outside -1..2 render as an empty cell instead of Unknown.
                return string.Empty;
            }
        }

        protected string MeterRegStatusBinder(object container, string key) {
            // This is an unboxing cast to int, which is then read as the registration status enum;
            // any int is accepted, even one with no named member.
            int val = (int)DataBinder.Eval(container, key);

            return SecurityCommon.HttpUtilityHtmlEncode(Common.getStringForAMRRegistrationStatus(LangObject, LangID,
                (enumAMRDeviceRegistrationStatus)val));
        }

        protected string LanguageAndCountryBinder(object container, string langKey, string countryKey) {
            return SecurityCommon.HttpUtilityHtmlEncode(Common.getLanguageAndCountryForDevices(
                DataBinder.Eval(container, langKey).ToString(),
                DataBinder.Eval(container, countryKey).ToString(), LangObject, LangID));
        }

        protected string LanguageBinder(object container, string langKey) {
            return SecurityCommon.HttpUtilityHtmlEncode(Common.getLanguageLUIKeyboardLanguage(
                DataBinder.Eval(container, langKey).ToString(), LangObject, LangID));
        }

        protected string FeatureInstallatioBinder(object container, string langKey) {
            return SecurityCommon.HttpUtilityHtmlEncode(Common.getFeatureInstallation(
                DataBinder.Eval(container, langKey).ToString(), LangObject, LangID));

        }

        protected string HtmlBinder(object container, string key) {
            // The value is encoded before CRLF is turned into <BR>, so the inserted tags are not
            // escaped. A lone LF is left unchanged.
            return SecurityCommon.HttpUtilityHtmlEncode(DataBinder.Eval(container, key).ToString()).Replace("\r\n", "<BR>");

        }
        /// <summary>
        /// Renders the file name of the printer firmware(.pkg, .dli etc).
        /// </summary>
        protected string UpgradeFileName(object container) {
            //retrieve filename attribute
            string fileName = DataBinder.Eval(container, "puf_filename").ToString();

            // If conversion fails, the method stays 0 and the real file name is shown.
            int _upgradeMethod = 0;
            try {
                //retrieve upgradeMethod attribute
                _upgradeMethod = Convert.ToInt32(DataBinder.Eval(container, "puf_upgradeMethod"));
            } catch (ArgumentNullException exception) {
                ErrorLog.getInstance().logInfo(exception.Message);
            } catch (FormatException exception) {
                ErrorLog.getInstance().logInfo(exception.Message);
            } catch (InvalidCastException exception) {
                ErrorLog.getInstance().logInfo(exception.Message);
            } catch (OverflowException exception) {
                ErrorLog.getInstance().logInfo(exception.Message);
            }

            // If upgrade type is Local or Remote then actal firmware name will be displayed
            if (_upgradeMethod == 0 || _upgradeMethod == 5) {
                return MimeZo.SecurityProvider.SecurityCommon.HttpUtilityHtmlEncode(fileName).Replace("\r\n", "<BR>");
            }
            //If upgrade type is XSM then translated strig will be displayed
            else {
                return Common.GetString("SDE_UPGRADE_FROM_XSM");
            }
        }

        protected string HtmlBinder(object container, string key, string splitChar) {
            string strTemp = DataBinder.Eval(container, key).ToString();
            string translatedString = "";

            // Only the first character of splitChar is used as the separator, and an empty
            // splitChar throws. Every translated piece is prefixed with a space, so the result has
            // a leading space; for example "A,B" gives " tA tB".
            string[] keyList = strTemp.Split(splitChar.ToCharArray()[0]);
            foreach (var translateKey in keyList) {
                translatedString += " " + Common.GetString(translateKey.Trim());
            }
            return SecurityCommon.HttpUtilityHtmlEncode(translatedString).Replace("\r\n", "<BR>");
        }

        /// <summary>
        /// objectName is inserted into the query string without escaping, and modes with no case
        /// here return an empty URL.
        /// </summary>
        protected string NavigateURLBinder(string objectName) {
            string retVal = "";
            switch (Mode) {
                case GridModes.DeniedPrintRules:
                    retVal = "PrintControlRules.aspx?PrintControlRuleBeingEdited=" + objectName;
                    break;
                case GridModes.PrintPolicies:
                    retVal = "PrintPolicies.aspx?PrintPolicyPlanBeingEdited=" + objectName;
                    break;
                case GridModes.PrintRulesWizardData:
                    retVal = "DocumentTypes.aspx?DocumentTypeBeingEdited=" + objectName;
                    break;
                case GridModes.AllPrintPolicies:
                    retVal = "GroupConfiguration.aspx?CustomerGroupBeingEdited=" + objectName;
                    break;
            }
            return retVal;

        }

        /// <summary>
        /// this is the over loaded method to deal with charge backcodes
        /// </summary>
        protected string NavigateURLBinder(System.Guid objectID, string strAspxPage, params object[] optionalParams) {
            string url = "";

            // if not a hiperlink enabled action immediately return empty string
            if (!HiperLinkEnabled) {
                return url;
            }

            switch (Mode) {
                case GridModes.ChargeBackCodes:
                case GridModes.ChargeBackCodesWizardSelect:
                case GridModes.ChargeBackCodesPrintPolicyWizardSelect:
                    url = strAspxPage + string.Format("?CCId={0}", objectID);

                    break;
            }
            return url;
        }

        protected string NavigateURLBinder(int intPrinterID, string strAspxPage, params object[] optionalParams) {
            string url;

            switch (Mode) {
                case GridModes.AMRComputers_24Hr:
                case GridModes.AMRComputers_11_ollert:
                case GridModes.DiscoveryComputers:
                    url = strAspxPage + "?ComputerID=" + intPrinterID + "&" + strSubPageURLQueryString + strReturnURL;
                    break;
                case GridModes.CustomReports:
                    url = strAspxPage + "?reportID=" + intPrinterID;
                    break;
                case GridModes.AMRPrinterGroupReports:
                    // This case expects optionalParams[0]; it throws if none is given.
                    url = strAspxPage + "?id=" + intPrinterID + "&fromTable=" + optionalParams[0].ToString().ToLower() + strReturnURL;
                    break;
                case GridModes.AMRDRSWidget:
                    url = strAspxPage + "?methodID=" + intPrinterID + strReturnURL;
                    break;
                case GridModes.TasksPrinterUpgrade:
                    url = strAspxPage + "?taskId=" + intPrinterID + "&tab=wizards";
                    break;
                case GridModes.TasksPrinterFirmwareUpgrade:
                    url = strAspxPage + "?taskId=" + intPrinterID;
                    break;
                case GridModes.UploadedPrinterFirmware:
                    url = strAspxPage + "?fileId=" + intPrinterID;
                    break;
                case GridModes.UploadedDeviceFirmware:
                    url = strAspxPage + "?fileId=" + intPrinterID + "&tab=wizards";
                    break;
                case GridModes.Customers:
                    // The Customers and Domains URLs take their ID from optionalParams[0], not
                    // from intPrinterID; format throws if no parameters are passed.
                    url = strAspxPage + string.Format("?UserId={0}&mode=" + 2, optionalParams);
                    break;
                case GridModes.Domains:
                    url = strAspxPage + string.Format("?DomainId={0}", optionalParams);
                    break;
                case GridModes.ChargeBackCodes:
                case GridModes.ChargeBackCodesWizardSelect:
                case GridModes.ChargeBackCodesPrintPolicyWizardSelect:
                        url = strAspxPage + string.Format("?CCId={0}", intPrinterID);
                    break;
                case GridModes.CloneConfigurationSet:
                    url = strAspxPage + "?configSetID=" + intPrinterID;
                    break;
                case GridModes.ConfigurationSetTasks:
                    url = strAspxPage + "?configSetTaskID=" + intPrinterID;
                    break;
                case GridModes.TasksDeviceFirmwareUpgradeScheduler:
                    url = strAspxPage + "?taskId=" + intPrinterID + "&tab=wizards";
                    break;
                case GridModes.TasksDeviceCheckSettings:
                    url = strAspxPage + "?taskId=" + intPrinterID + "&tab=wizards";
                    break;
                case GridModes.TasksDevicePolicyFailure:
                    url = strAspxPage + "?fileId=" + intPrinterID + "&tab=wizards";
                    break;
                case GridModes.ManagedPrinters:
                    // if display device page
                    if (intPrinterID > 99) {
                        url = "~/Devices/CustomerView/DisplayDevice.aspx?groupID=" + GroupID + "&printerID=" + intPrinterID;
                    } else {
                        url = "";
                    }
                    break;

                default:
                    // for queue indicator return url for all queue based indicators.
                    if (intPrinterID == 4 || intPrinterID == 5 || intPrinterID == 7 || intPrinterID == 9 || intPrinterID == 0) {
                        if (optionalParams.Length != 0) {
                            int intQueueID = (int)optionalParams[0];
                            if (intQueueID > 0) {
                                url = "~/Devices/DisplayDevice/displaydevice.aspx?queueID=" + intQueueID + "&printerID=" + intPrinterID + "&" + strSubPageURLQueryString + strReturnURL;
                            } else {
                                url = "";
                            }
                        } else {
                            url = "";
                        }
                    } else {
                        url = strAspxPage + "?printerID=" + intPrinterID + "&" + strSubPageURLQueryString + strReturnURL;
                    }
                    break;
            }

            // modify final url as per module
            if (url.Length > 0) {
                // The modetype parameter is added only for these two pages and only when a URL was
                // built.
                if (strAspxPage.ToLower().Contains("configset.aspx") || strAspxPage.ToLower().Contains("deviceedit.aspx")) {
                    url = url + "&modetype=" + 2;
                }
            }

            // if not a hiperlink enabled action immediately return empty string
            if (!HiperLinkEnabled) {
                url = "";
            }

            // append param to the url to avoid session being lost.
            if (url.Length > 0) {
                // This always follows earlier parameters, so appending with '&' assumes the URL
                // already has a '?'.
                url += "&session=false";
            }
            
            return url;
        }

        /// <summary>
        /// Get manage device page url to resolve as per module type.
        /// </summary>
        /// <returns></returns>
        protected string GetManageDeviceUrlToResolve() {
            string url = "~/Devices/DisplayDevice/manageDevice.aspx";

            // Only ManagedPrinters uses the customer-view page; every other mode gets the default
            // page.
            switch (Mode) {
                case GridModes.ManagedPrinters:
                    url = "~/Devices/CustomerView/ManageDevice.aspx";
                    break;
            }

            return url;
        }

        /// <summary>
        /// Always returns the normal icon; the grey URL, ID and optional parameters are ignored.
        /// </summary>
        protected string IconURLBinder(Guid objectID, string strNormalIconURL, string strGreyIconURL, params object[] optionalParams) {
            return strNormalIconURL;
        }
    }
}
