using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web;
using System.Web.SessionState;
using System.Web.UI.WebControls;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.Entities;
using Obrefen.CWW.CWWLib.Services;
using Obrefen.GALDELOR.RemoteDeviceManagement;
using CaldaNex.Process;
using Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.CWW
{
    public partial class groupEmailAlerts : Obrefen.CWW.CWWBasePage
    {
        protected MasterPageTitleMainFrame MasterPage;

        public int intProfileID = 0;

        protected bool m_bPro = false;

        // Constructor
        public groupEmailAlerts()
            : base()
        {
            this.Page.Init += new EventHandler(Page_Init);
        }


        // Wrapper for CWWLib DB
        public bool duplicateProfileName(string strProfName)
        {
            // Checks names within this group, excluding the profile being edited.
            Obrefen.CWW.CWWLib.NotifyProfiles np = new NotifyProfiles(GS) { GS = this.GS };
            return np.duplicateProfileName(int.Parse(GroupID), intProfileID, strProfName);
        }

        // Main Validation
        private bool validFields()
        {
            bool valid = true;

            // The name is trimmed both for the empty check and for the duplicate lookup, but the
            // untrimmed text is what gets saved.
            if (txtProfileName.Text.Trim().Length == 0)
            {
                valid = false;
                profileNameValidator.IsValid = false;
                profileNameValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_PROFILE_IDENTITY_NAME"), IconType.Error);
            } else if (duplicateProfileName(txtProfileName.Text.Trim()))
            {
                valid = false;
                profileDuplicateValidator.IsValid = false;
                profileDuplicateValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_CANNOT_HAVE_DUPLICATE1"), IconType.Error);
            }

            string selectedAlertDetails = getSelectedTwoListValues(twoListAlerts);

            // With AND, at least one status or supply alert must be chosen. With OR, an empty list
            // is allowed as long as the filter grid has rows.
            if (selectedAlertDetails.Length == 0 && rdAND.Checked)
            {
                valid = false;

                twoListAlerts.validRightBox.IsValid = false;
                twoListAlerts.validRightBox.ErrorMessage = genErrorText(getString("SDE_MIN1_ALERT_FIELD"), IconType.Error);

            }

            if (selectedAlertDetails.Length == 0 && rdOR.Checked)
            {
                if (AlertFilterGridCtrl != null && AlertFilterGridCtrl.AlertFilterTable != null && AlertFilterGridCtrl.AlertFilterTable.Rows.Count == 0)
                {
                    valid = false;

                    twoListAlerts.validRightBox.IsValid = false;
                    twoListAlerts.validRightBox.ErrorMessage = genErrorText(getString("SDE_MIN1_ALERT_FIELD1"), IconType.Error);

                    valAlertFilters.IsValid = false;
                    valAlertFilters.ErrorMessage = genErrorText(getString("SDE_MIN1_ALERT_FIELD1"), IconType.Error);
                }
            }


            int gid = int.Parse(GroupID);

            // Group 12 and the group in GS.SSGroupID skip the polling check entirely, so any alert
            // may be saved for them.
            if (gid != 12 && gid != GS.SSGroupID)
            {
                bool isAlertsSelected = false;
                if (selectedAlertDetails.Contains("TechDispatchReq"))
                {
                    isAlertsSelected = true;
                }
                else if (AlertFilterGridCtrl != null && AlertFilterGridCtrl.AlertFilterTable != null && AlertFilterGridCtrl.AlertFilterTable.Rows.Count > 0)
                {
                    isAlertsSelected = true;
                }


                GroupDB gdb = new GroupDB(GS.Dsn);

                using (IDataReader rd = gdb.getGroupByGroupID(gid))
                {
                    // Effective settings start from the global value. A CUSTOM group takes its own
                    // value and, above group 24, adds bits for its interval types. USERSETTINGS
                    // takes the parent's value and the parent's interval bits. GLOBAL resets to
                    // the global value.
                    int gs_settings = GS.gs_pollingSettings;
                    Obrefen.CWW.CWWLib.enumUserSelection selectionType = Obrefen.CWW.CWWLib.enumUserSelection.GLOBAL;
                    int realtime_settings = gs_settings;

                    if (rd.Read())
                    {
                        selectionType = (Obrefen.CWW.CWWLib.enumUserSelection)rd.GetInt32(rd.GetOrdinal("g_pollingSelection"));

                        if (selectionType == Obrefen.CWW.CWWLib.enumUserSelection.CUSTOM)
                        {
                            realtime_settings = rd.GetInt32(rd.GetOrdinal("g_pollingSettings"));

                            // Only groups with an ID above 24 get the interval-type bits added.
                            // Lower IDs use their stored g_pollingSettings as they are.
                            if (gid > 24)
                            {
                                if (rd["g_suppliesIntervalType"] != null && (int)rd["g_suppliesIntervalType"] > (int)Obrefen.CWW.CWWLib.AdvancedSettingIntervalEnum.None)
                                {
                                    realtime_settings |= 0x200;
                                }

                                if (rd["g_printerAlertsIntervalType"] != null && (int)rd["g_printerAlertsIntervalType"] > (int)Obrefen.CWW.CWWLib.AdvancedSettingIntervalEnum.None)
                                {
                                    realtime_settings |= 0x20;
                                }
                            }
                        }
                    }

                    // This runs after the reader branch, so a group whose row is missing stays
                    // GLOBAL and is never looked up through its parent.
                    if (selectionType == Obrefen.CWW.CWWLib.enumUserSelection.USERSETTINGS)
                    {
                        int parentGid = gdb.getParentGroupIDbyGroupID(int.Parse(GroupID));
                        realtime_settings = gdb.getPollingOrHistorySettingsByGroupID(parentGid, true);

                        using (IDataReader parentRd = gdb.getGroupByGroupID(parentGid))
                        {
                            if (parentRd.Read())
                            {
                                if (parentRd["g_suppliesIntervalType"] != null && (int)parentRd["g_suppliesIntervalType"] > (int)Obrefen.CWW.CWWLib.AdvancedSettingIntervalEnum.None)
                                {
                                    realtime_settings |= 0x200;
                                }

                                if (parentRd["g_printerAlertsIntervalType"] != null && (int)parentRd["g_printerAlertsIntervalType"] > (int)Obrefen.CWW.CWWLib.AdvancedSettingIntervalEnum.None)
                                {
                                    realtime_settings |= 0x20;
                                }
                            }
                        }
                    }

                    if (selectionType == Obrefen.CWW.CWWLib.enumUserSelection.GLOBAL)
                    {
                        realtime_settings = gs_settings;
                    }

                    // Supply conditions are refused when the effective settings lack 0x200. That
                    // bit is set above only when the group (or its parent) has a supplies interval
                    // type beyond noalert, or when the base settings already carry it.
                    if (((realtime_settings & 0x200) == 0)
                        && ((ulong)ExtendedStatusMasks.getExtendedSuppliesMaskFromUIStrings(selectedAlertDetails) > 0))
                    {
                        twoListAlerts.validRightBox.IsValid = false;
                        valid = false;
                        string supplies_message = string.Format(getString("SDE_FMTSTR_CANNOT_BE1"), getString("SDE_EXTENDED_STATUS_ALERTS"));
                        twoListAlerts.validRightBox.ErrorMessage = genErrorText(supplies_message, IconType.Error);
                    }

                    // 32 equals the 0x20 bit set above from the printer alerts interval type.
                    // Without it, an enabled profile may not use the technician dispatch alert or
                    // any detailed filter rows. Dispatch is checked first, so only one of the two
                    // messages is shown.
                    if (isAlertsSelected && chkEnable.Checked && ((realtime_settings & 32) == 0)) //Printer polling or real time client polling
                    {
                        if (selectedAlertDetails.Contains("TechDispatchReq"))
                        {
                            valid = false;
                            twoListAlerts.validRightBox.IsValid = false;
                            string errorText = string.Format(getString("SDE_FMTSTR_CANNOT_BE1"), getString("SDE_TECHNICIAN_DISPATCH_REQUIRED"));
                            twoListAlerts.validRightBox.ErrorMessage = genErrorText(errorText, IconType.Error);
                        }
                        else if (AlertFilterGridCtrl != null && AlertFilterGridCtrl.AlertFilterTable != null && AlertFilterGridCtrl.AlertFilterTable.Rows.Count > 0)
                        {
                            valid = false;
                            valAlertFilters.IsValid = false;
                            string errorText = string.Format(getString("SDE_FMTSTR_CANNOT_BE1"), getString("SDE_DETAILED_DEVICE_ALERTS"));
                            valAlertFilters.ErrorMessage = genErrorText(errorText, IconType.Error);
                        }
                    }
                }
            }
            if (custom_subject_radio.Checked && txtCustomSubject.Text.Trim().Length == 0)
            {
                valid = false;
                customSubjectValidator.IsValid = false;
                customSubjectValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_IF_CUSTOM_SUBJECT"), IconType.Error);
            }
            if ((note_back_radio.Checked || note_front_radio.Checked || note_replace_radio.Checked) && txtEmailBodyContent.Text.Trim().Length == 0)
            {
                valid = false;
                customNoteValidator.IsValid = false;
                customNoteValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_IF_CUSTOM_NOTE"), IconType.Error);
            }

            // Length is checked before trimming, so surrounding spaces count toward the
            // 1024-character limit.
            if (txtEmailBodyContent.Text.Length > 1024)
            {
                valid = false;
                commentTooLong.IsValid = false;
                commentTooLong.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_ADDITIONAL_BODY_TEXT1"), IconType.Error);
            }

            string addresses = this.allEmailAddresses.Value;
            // Any dataPosted value other than "save" means the hidden fields were not filled by
            // the client script, so recipients come from the server list box instead.
            if (!(dataPosted.Value.Equals("save")))
            {
                addresses = getListBoxItems(currentRecipients);
            }

            if (chk_Email_Enable.Checked && (addresses.Length == 0))
            {
                valid = false;
                emailCount.IsValid = false;
                emailCount.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_NO_RECIPIENTS_WERE"), IconType.Error);
            }
            return valid;
        }

        private string getListBoxItems(ListBox lstTemp)
        {
            // Joins item values with commas, with no trailing comma. An empty list gives an empty
            // string.
            string lstItems = "";
            for (int i = 0; i < lstTemp.Items.Count; i++)
            {
                if (i != 0)
                {
                    lstItems += ",";
                }
                lstItems += lstTemp.Items[i].Value.ToString();
            }
            return lstItems;
        }

        /// <summary>
        /// Gets the values of the currently selected items in the equal two alerts box
        /// </summary>
        /// <param name="twoList">The control with the selected items</param>
        /// <returns>A comma delimited list of the selected values</returns>
        public string getSelectedTwoListValues(twoListBoxJS twoList)
        {
            // Returns the right-hand values joined by commas, or an empty string when nothing is
            // chosen.
            string[] values;
            string[] texts;
            StringBuilder selected = new StringBuilder();

            twoList.getRightItems(out values, out texts);

            foreach (string value in values)
            {
                selected.Append(value);
                selected.Append(',');
            }
            //remove the last comma
            if (selected.Length > 0)
            {
                selected.Remove(selected.Length - 1, 1);
            }
            return selected.ToString();
        }

        // Save & Return Button
        protected void btnSave_Click(Object sender, EventArgs e)
        {
            MasterPage.DisableSmartNav = true;

            string dataFields = this.dataFieldColumns.Value;
            string emailAddresses = this.allEmailAddresses.Value;
            string alertDetails = getSelectedTwoListValues(twoListAlerts);
            string emailDisplayName = this.displayName.Value;
            string dataPostedStatus = this.dataPosted.Value;            // The value of 'dataPosted' tells us whether or not this is the first time a user has entered this page.
            if (!(dataPostedStatus.Equals("save")))                     // Tells us when not using the server control fields, which is the defaulted setting.
            {
                dataFields = getListBoxItems(includedFields);
                emailAddresses = getListBoxItems(currentRecipients);
            }

            // Runs before validFields, because the duplicate-name check excludes intProfileID.
            // With 0, a new profile is compared against every name in the group.
            if (Request.QueryString["profileID"] != null)
            {
                this.intProfileID = Convert.ToInt32(Request.QueryString["profileID"].ToString());
            }

            NotifyProfiles np = new NotifyProfiles(GS);
            PrinterStatusAlertProfileService notifyProfileService = new PrinterStatusAlertProfileService(LangID);
            PrinterStatusAlertProfile profile = new PrinterStatusAlertProfile();

            // Zero or a negative ID is normalized to -1, which the save path treats as an insert.
            // An insert is logged with LogAdd, while an update logs the differences against the
            // stored profile.
            if (intProfileID <= 0)
            {
                intProfileID = -1;
            }

            profile.ID = intProfileID;
            profile.PrinterGroupID = int.Parse(GroupID);
            profile.Name = txtProfileName.Text;

            //Valid Fields checking
            if (validFields() && uc_alertThreshold1.IsValid)
            {
                //Apply Control Values
                this.Apply();

                //start insert or update
                PrinterStatusIDType alertDetailsMask = np.getStatusMaskFromUIStrings(alertDetails);
                // set the alert detailed conditions bit 45
                if (AlertFilterGridCtrl != null && AlertFilterGridCtrl.AlertFilterTable != null && AlertFilterGridCtrl.AlertFilterTable.Rows.Count >= 0)
                {
                    // This flag is added whenever the filter table exists, even with no rows, so
                    // saved profiles always carry it alongside the status bits picked from the
                    // list.
                    alertDetailsMask |= (PrinterStatusIDType)17592186044416L;
                }
                profile.StatusAlertConditions = CWWLib.Data.Conversion.Bits.GetListFromBitmaskOf<PrinterStatusIDType>(alertDetailsMask, PrinterStatusIDType.ServiceReq, PrinterStatusIDType.SnmpAccessDenied);

                ExtendedStatusMasks maskes = new ExtendedStatusMasks();
                maskes.SuppliesMask = ExtendedStatusMasks.getExtendedSuppliesMaskFromUIStrings(alertDetails);
                profile.SupplyAlertConditions = CWWLib.Data.Conversion.Bits.GetListFromBitmaskOf<ExtendedSuppliesStatus>(maskes.SuppliesMask, ExtendedSuppliesStatus.CyanTonerOut, ExtendedSuppliesStatus.ImageDiskError);
                profile.EmailSendEnabled = chk_Email_Enable.Checked;
                if (custom_subject_radio.Checked)
                {
                    profile.EmailSubjectType = EmailSubjectTypes.Custom;
                }
                else
                {
                    profile.EmailSubjectType = EmailSubjectTypes.Automatic;
                }
                profile.EmailSubjectCustomText = txtCustomSubject.Text.Trim().ToString();

                if (note_none_radio.Checked)
                {
                    profile.EmailBodyType = EmailBodyTypes.None;
                }
                else if (note_front_radio.Checked)
                {
                    profile.EmailBodyType = EmailBodyTypes.Front;
                }
                else if (note_back_radio.Checked)
                {
                    profile.EmailBodyType = EmailBodyTypes.Back;
                }
                else if (note_replace_radio.Checked)
                {
                    profile.EmailBodyType = EmailBodyTypes.Replace;
                }

                profile.EmailBodyCustomText = txtEmailBodyContent.Text.Trim().ToString();

                // Each comma-separated entry becomes a MailAddress. That constructor throws
                // FormatException on a malformed or empty entry, such as one left by a trailing
                // comma.
                if (emailAddresses != null && emailAddresses.Length > 0)
                {
                    string[] addresses = emailAddresses.Split(',');

                    foreach (string address in addresses)
                    {
                        profile.EmailRecipients.Add(new System.Net.Mail.MailAddress(address));
                    }
                }

                if (dataFields != null && dataFields.Length > 0)
                {
                    string[] fields = dataFields.Split(',');

                    foreach (string field in fields)
                    {
                        profile.PrinterProperties.Add(field);
                    }
                }

                profile.Enabled = chkEnable.Checked;          

                profile.ThresholdLeading.Value = uc_alertThreshold1.LeadingEdgeThresholdValue;
                profile.ThresholdLeading.Units = uc_alertThreshold1.LeadingEdgeThresholdUnits;

                profile.ThresholdTrailing.Value = uc_alertThreshold1.TrailingEdgeThresholdValue;
                profile.ThresholdTrailing.Units = uc_alertThreshold1.TrailingEdgeThresholdUnits;

                // Thresholds are turned into minutes and compared with the change-log retention.
                // For example, a 5-day leading threshold is 7200 minutes; if retention is 3 days
                // (4320 minutes), retention becomes 7200/24/60+1 = 6 days.
                int maxThreshold = Common.TimeSpanUnitsToMinutes(profile.ThresholdLeading.Value, profile.ThresholdLeading.Units);
                int trailingThreshold = Common.TimeSpanUnitsToMinutes(profile.ThresholdTrailing.Value, profile.ThresholdTrailing.Units);
                int maxDaysInChangeLog = Common.getAlertThresholdDaysToKeep() * 24 * 60; // This value is in minutes

                if (maxThreshold >= maxDaysInChangeLog)
                {
                    Common.setAlertThresholdDaysToKeep(maxThreshold / 24 / 60 + 1); // Round Up -- So ADL events will have enough time to trigger
                }
                // Checked against the original retention, so when both thresholds exceed it the
                // larger one decides the final value.
                if (trailingThreshold >= maxDaysInChangeLog && trailingThreshold > maxThreshold)
                {
                    Common.setAlertThresholdDaysToKeep(trailingThreshold / 24 / 60 + 1);
                }

                if (this.rdOR.Checked)
                {
                    profile.StatusSupplyAndDetailedAlertOperator = Obrefen.CWW.CWWLib.AlertFilterBusiness.AlertFilterOperator.OR;
                }
                else
                {
                    profile.StatusSupplyAndDetailedAlertOperator = Obrefen.CWW.CWWLib.AlertFilterBusiness.AlertFilterOperator.AND;
                }

                AlertProfileType alertProfile = new AlertProfileType();
                // The grid rows are copied into an array because GetAlertFilters takes the whole
                // AlertProfileType. filterCount is returned by ref and is not used here.
                List<FilterRowType> filterRows = AlertFilterGridCtrl.FilterRows;
                alertProfile.alertFilters = new FilterRowType[filterRows.Count];
                filterRows.CopyTo(alertProfile.alertFilters);

                XDMAlertProfile xdmAlertProfile = new XDMAlertProfile();
                int filterCount = 0;
                profile.DetailedAlertConditions = xdmAlertProfile.GetAlertFilters(alertProfile, out filterCount);

                string logMessage = string.Format("{0} {1}", getString("SDE_PRINTER_EMAIL_ALERT"), getString("SDE_UPDATED"));

                if (intProfileID <= 0)
                {
                    notifyProfileService.LogAdd(int.Parse(GroupID), LogEntrySources.Web, getRemoteUserID(), getRemoteUserAddress(), logMessage, profile);
                }
                else
                {
                    PrinterStatusAlertProfile oldPrinterStatusAlertProfile = notifyProfileService.GetByAlertProfileID(intProfileID);
                    notifyProfileService.LogChanges(int.Parse(GroupID), LogEntrySources.Web, getRemoteUserID(), getRemoteUserAddress(), logMessage, oldPrinterStatusAlertProfile, profile);
                }

                // Saved only after logging, because LogChanges reads the stored profile to compare
                // it with the new one.
                notifyProfileService.Save(profile);

                // Redirects away on success. The else branch stays on the page and rebinds the
                // lists so the user's choices survive the failed postback.
                returnCaller();
            }
            else
            {
                //retain Lists
                retainFields(sender, e);
            }
        }

        public void retainFields(Object sender, EventArgs e)
        {
            Obrefen.CWW.CWWLib.NotifyProfiles np = new NotifyProfiles(GS);
            np.GS = this.GS;
            np.LangObject = this.LangObject;

            string dataFields = this.dataFieldColumns.Value;
            string emailAddresses = this.allEmailAddresses.Value;
            string alertDetails = getSelectedTwoListValues(twoListAlerts);
            // The grid's current edits are saved before the lists are rebound, so grid data
            // survives this postback.
            this.AlertFilterGridCtrl.SaveControlData();

            if (!(dataPosted.Value.Equals("save")))
            {
                dataFields = getListBoxItems(includedFields);
                emailAddresses = getListBoxItems(currentRecipients);
            }

            ListItemCollection includeList;
            ListItemCollection excludeList;

            // Splits the chosen field names into included and all remaining fields. Both lists get
            // their first item selected only when non-empty, because setting SelectedIndex 0 on an
            // empty ListBox throws.
            np.getIncludeExcludeFields(dataFields, this.LangID, out includeList, out excludeList);

            includedFields.DataSource = includeList;
            includedFields.DataTextField = "Text";
            includedFields.DataValueField = "Value";
            includedFields.DataBind();

            excludedFields.DataSource = excludeList;
            excludedFields.DataTextField = "Text";
            excludedFields.DataValueField = "Value";
            excludedFields.DataBind();

            if (excludedFields.Items.Count > 0)
            {
                excludedFields.SelectedIndex = 0;
            }

            if (includedFields.Items.Count > 0)
            {
                includedFields.SelectedIndex = 0;
            }

            currentRecipients.Items.Clear();
            if (emailAddresses != null && emailAddresses.Trim().Length != 0)
            {
                string[] addresses = emailAddresses.Split(',');

                for (int h = 0; h < addresses.Length; h++)
                {
                    currentRecipients.Items.Add(new ListItem(addresses[h]));
                }
            }
            txtCustomSubject.Enabled = custom_subject_radio.Checked;
            txtEmailBodyContent.Enabled = !(note_none_radio.Checked);
            prtFields.Enabled = !(note_replace_radio.Checked);
        }

        // Helper to jump back to calling page
        private void returnCaller()
        {
            string redirectUrl = Request.QueryString["redir"];

            // The redirect target comes from the query string, so only site-relative paths are
            // followed. Anything else falls back to the profile list page.
            if ((redirectUrl == null) || (redirectUrl.Length == 0) || !isLocalUrl(redirectUrl))
            {
                redirectUrl = "emailAlertsProfiles.aspx";
            }

            // groupID is appended raw, so a "redir" that already contains a query string gets a
            // second "?".
            redirectUrl = redirectUrl + "?groupID=" + Request.QueryString["groupID"];

            Response.Redirect(redirectUrl);
        }

        // Only relative addresses within this site are followed
        private static bool isLocalUrl(string url)
        {
            // Protocol-relative "//host" and backslash forms are treated by browsers as leading to
            // another host, so they are rejected before the relative-URI test.
            if (url.StartsWith("//") || url.StartsWith("/\\") || url.StartsWith("\\"))
            {
                return false;
            }
            return Uri.IsWellFormedUriString(url, UriKind.Relative);
        }

        // Cancel Button
        protected void btnCancel_Click(Object sender, EventArgs e)
        {
            returnCaller();
        }


        //handle the on click new expression event
        protected void OnClickNewExpression(object sender, System.EventArgs e)
        {
            this.ShowHideExpressionEditor(true, -1);
        }

        public void ShowHideExpressionEditor(bool visible, int rowID)
        {
            // Hiding restores the main form and resets the title. Showing hides the form with CSS
            // rather than Visible, so its controls keep rendering state, and then loads the chosen
            // row when rowID is not -1.
            if (visible == false)
            {
                trConfigureAlert.Style["display"] = "inline";
                trNewExpression.Visible = visible;
                Setup_PageTitle();
            }
            else
            {
                this.trConfigureAlert.Style["display"] = "none";
                this.trNewExpression.Visible = visible;

                this.CurrentEditRowID = rowID;

                // -1 means a new expression, so there is no row to load.
                if (this.CurrentEditRowID != -1)
                {
                    this.SelectAlertFilterData(this.CurrentEditRowID);
                }
                this.MasterPage.Title = LangObject.getString(LangID, "SDE_NEW_DETAILED_DEVICE");

                CWWLib.AlertFilterBusiness afb = new Obrefen.CWW.CWWLib.AlertFilterBusiness(this.GS, LangObject, LangID);
                AlertFilterBusiness.enumFieldType conditionType = afb.UtilVariablesTableGetTypeByValue(this.ddlVariable.SelectedValue);

                if (conditionType == AlertFilterBusiness.enumFieldType.STRING)
                {
                    // The empty and not-empty string conditions take no operand, so the value box
                    // is hidden for them.
                    if (ddlCondition.SelectedValue == CWWLib.AlertFilterBusiness.UtilCONDSTRINGSIsNotEmptyIndex ||
                        ddlCondition.SelectedValue == CWWLib.AlertFilterBusiness.UtilCONDSTRINGSIsEmptyIndex)
                    {
                        trValueString.Visible = false;
                    }
                    else
                    {
                        trValueString.Visible = true;
                    }
                }
            }
        }

        //this function sets the filter controls based on the selected row
        protected void SelectAlertFilterData(int rowID)
        {
            DataRow currentRow = null;

            if (AlertFilterGridCtrl != null && AlertFilterGridCtrl.AlertFilterTable != null)
            {
                // Select returns every match, and [0] throws IndexOutOfRangeException if no row
                // has this rowID.
                currentRow = AlertFilterGridCtrl.AlertFilterTable.Select("rowID=" + Convert.ToString(rowID))[0];
            }
            //set the dropdown selections
            string variableSelected = currentRow != null ? currentRow["variableIndex"].ToString() : string.Empty;
            this.ddlVariable.SelectedIndex = this.ddlVariable.Items.IndexOf(this.ddlVariable.Items.FindByValue(variableSelected));

            // Rebinds the condition and value lists for the chosen variable. It must run before
            // the condition is selected, otherwise FindByValue searches the previous variable's
            // conditions.
            this.ddlVariable_SelectedIndexChanged(null, null);

            string conditionControlSelected = currentRow != null ? currentRow["conditionControlSelectedIndex"].ToString() : string.Empty;
            this.ddlCondition.SelectedIndex = this.ddlCondition.Items.IndexOf(this.ddlCondition.Items.FindByValue(conditionControlSelected));

            //depending on the variable selected
            AlertFilterBusiness.enumFieldType conditionType = new Obrefen.CWW.CWWLib.AlertFilterBusiness(this.GS, LangObject, LangID).UtilVariablesTableGetTypeByValue(this.ddlVariable.SelectedValue);
            
            if (conditionType == Obrefen.CWW.CWWLib.AlertFilterBusiness.enumFieldType.SKILL || conditionType == Obrefen.CWW.CWWLib.AlertFilterBusiness.enumFieldType.ALERTTYPE)
            {
                if (currentRow != null)
                {
                    currentRow["conditionControlIndex"] = 1;
                }

                List<string> valueList = null;

                if (currentRow != null && currentRow["value"] != null)
                {
                    valueList = new List<string>(currentRow["value"].ToString().Split(','));
                }

                foreach (ListItem listValue in this.ddlValue.Items)
                {
                    if (valueList != null && valueList.Contains(listValue.Value))
                    {
                        listValue.Selected = true;
                    }
                }
            }
            else if (conditionType == Obrefen.CWW.CWWLib.AlertFilterBusiness.enumFieldType.STRING)
            {
                if (currentRow != null)
                {
                    // A stored null leaves the text box empty and ends the method early.
                    if (currentRow["value"] == null)
                    {
                        txt_ValueString.Text = string.Empty;
                        return;
                    }
                    txt_ValueString.Text = currentRow["value"].ToString();
                }
            }
        }

      private int CurrentEditRowID
      {
          get
          {
              // The unboxing cast throws if the value was never stored, so
              // ShowHideExpressionEditor(true, ...) must run before any read on a later postback.
              return (int)ViewState["CurrentEditRowID"];
          }
          set
          {
              ViewState["CurrentEditRowID"] = value;
          }
      }


        protected void newExpressionSave_Click(object sender, System.EventArgs e)
        {
            AlertFilterBusiness afb = new AlertFilterBusiness(GS, LangObject, LangID);
            bool newRecord = false;
            DataRow currentRow = null;

            if (CurrentEditRowID == -1)
            {
                newRecord = true;
                if (AlertFilterGridCtrl != null && AlertFilterGridCtrl.AlertFilterTable != null)
                {
                    currentRow = AlertFilterGridCtrl.AlertFilterTable.NewRow();
                    // New rows get one more than the highest existing rowID, so IDs stay unique
                    // while rows are deleted. An empty table starts at 1.
                    CurrentEditRowID = this.GetHighestRowID(AlertFilterGridCtrl.AlertFilterTable) + 1;
                }
                if (currentRow != null)
                {
                    currentRow["rowID"] = CurrentEditRowID;
                    currentRow["rowOperatorIndex"] = 0;
                    currentRow["leftParens"] = 0;
                    currentRow["rightParens"] = 0;
                }
            }
            else
            {
                if (AlertFilterGridCtrl != null && AlertFilterGridCtrl.AlertFilterTable != null)
                {
                    currentRow = AlertFilterGridCtrl.AlertFilterTable.Select("rowID=" + Convert.ToString(CurrentEditRowID))[0];
                }
            }

            if (ddlVariable != null && currentRow != null)
            {
                currentRow["variableIndex"] = ddlVariable.SelectedValue;
            }
            AlertFilterBusiness.enumFieldType conditionType = afb.UtilVariablesTableGetTypeByValue(this.ddlVariable.SelectedValue);
            if (conditionType == Obrefen.CWW.CWWLib.AlertFilterBusiness.enumFieldType.STRING)
            {
                if (currentRow != null)
                {
                    currentRow["conditionControlIndex"] = 2;
                }
                // A value is required unless the condition is empty or not empty. On failure a new
                // row's edit ID resets to -1, so the next save still creates it, while an existing
                // row stays selected for editing.
                if (txt_ValueString.Text.Trim() == "" &&
                   !(ddlCondition.SelectedValue == CWWLib.AlertFilterBusiness.UtilCONDSTRINGSIsNotEmptyIndex ||
                     ddlCondition.SelectedValue == CWWLib.AlertFilterBusiness.UtilCONDSTRINGSIsEmptyIndex))
                {
                    validTxtValueString.IsValid = false;
                    validTxtValueString.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_PCTREQUIRED_FIELD").Replace("%s", LangObject.getString(LangID, "SDE_VALUE")), IconType.Error);
                    if (newRecord)
                    {
                        this.CurrentEditRowID = -1;
                    }
                    this.txt_ValueString.Text = "";
                    return;
                }
                if (currentRow != null)
                {
                    currentRow["value"] = txt_ValueString.Text;
                }
            }
            else if (conditionType == Obrefen.CWW.CWWLib.AlertFilterBusiness.enumFieldType.SKILL || conditionType == Obrefen.CWW.CWWLib.AlertFilterBusiness.enumFieldType.ALERTTYPE)
            {

                if (currentRow != null)
                {
                    currentRow["conditionControlIndex"] = 1;
                }

                string valueList = null;
                // loop through the selectediems of the list box and form the value list
                foreach (ListItem listValue in this.ddlValue.Items)
                {
                    if(listValue.Selected == true )
                    {
                        // Builds "a,b,c," and trims the trailing comma below. If nothing is
                        // selected it stays null, and the editor closes without changing the row.
                        valueList += listValue.Value + ",";
                    }
                }

                // no item is selected return with out saving the selection
                if(valueList == null)
                {
                    ShowHideExpressionEditor(false, -1);
                    return;
                }
                if (currentRow != null)
                {
                    currentRow["value"] = valueList.TrimEnd(',');
                }
            }

            if (currentRow != null)
            {
                currentRow["conditionControlSelectedIndex"] = ddlCondition.SelectedValue;
            }

            // Fills the row's display columns from the stored indexes. This must happen before the
            // row is added, so the grid shows readable text.
            afb.TransmogrifyToDisplayVals(currentRow, true);

            if (newRecord && AlertFilterGridCtrl != null && AlertFilterGridCtrl.AlertFilterTable != null)
            {
                AlertFilterGridCtrl.AlertFilterTable.Rows.Add(currentRow);
            }

            this.ShowHideExpressionEditor(false, -1);

            // Rebinds the page so the grid shows the new or changed row, then restores the field
            // and recipient lists.
            this.Page.DataBind();
            retainFields(sender, e);
        }

        //get the max row id from the table
        private int GetHighestRowID(DataTable alertFilterTable)
        {
            int maxRowId = 0;

            foreach (DataRow currentRow in alertFilterTable.Rows)
            {
                // Throws if rowID is not an int column.
                int tempRowId = (int)currentRow["rowID"];
                if (tempRowId > maxRowId)
                {
                    maxRowId = tempRowId;
                }
            }

            return maxRowId;
        }

        

        protected void newExpressionCancel_Click(object sender, System.EventArgs e)
        {
            this.ShowHideExpressionEditor(false,-1);
            retainFields(sender, e);
        }
        
        protected void btnRestore_Click(Object sender, EventArgs e)
        {
            NotifyProfiles np = new NotifyProfiles(GS);
            np.GS = this.GS;
            np.LangObject = this.LangObject;

            ListItemCollection includeList;
            ListItemCollection excludeList;

            string delimitedString = "";
            // An install type above 1 gets the longer default field list. This is the same list
            // used when a new profile is created.
            if (GS.gs_installType > 1)
            // MPS
            {
                delimitedString = "ipAddress,printerModel,MACAddress,sysName,printerStatus,deviceAlerts,displayDevice";
            }
            else
            {
                delimitedString = "MACAddress,sysName,printerStatus,deviceAlerts";
            }

            np.getIncludeExcludeFields(delimitedString, this.LangID, out includeList, out excludeList);

            includedFields.DataSource = includeList;
            includedFields.DataTextField = "Text";
            includedFields.DataValueField = "Value";
            includedFields.DataBind();

            excludedFields.DataSource = excludeList;
            excludedFields.DataTextField = "Text";
            excludedFields.DataValueField = "Value";
            excludedFields.DataBind();

            // Set without a count check. The restore lists are built from the fixed defaults and
            // are expected to be non-empty.
            includedFields.SelectedIndex = 0;
            excludedFields.SelectedIndex = 0;

            string emailAddresses = this.allEmailAddresses.Value;
            string dataPostedStatus = this.dataPosted.Value;            // The value of 'dataPosted' tells us whether or not this is the first time a user has entered this page.
            if (!(dataPostedStatus.Equals("save")))                     // Not using server control fields
            {
                emailAddresses = getListBoxItems(currentRecipients);
            }

            currentRecipients.Items.Clear();
            if (emailAddresses != null && emailAddresses.Trim().Length != 0)
            {
                string[] addresses = emailAddresses.Split(',');

                for (int h = 0; h < addresses.Length; h++)
                {
                    currentRecipients.Items.Add(new ListItem(addresses[h]));
                }
            }
            DataBind();             //(re)establish any databound items on whole page
       }

        /// <summary>
        /// Fills every control from the stored profile when editing, or with defaults when
        /// creating. It runs only on the first load; later postbacks rely on view state.
        /// </summary>
        private void Construct_DataFields()
        {
            this.twoListAlerts.Rows = 17;
            this.twoListAlerts.haveRestore = "false";
            this.twoListAlerts.haveSequence = "true";
            this.twoListAlerts.displayLabel = getString("SDE_DEVICE_ALERTS_SEND");
            this.twoListAlerts.leftLabel = getString("SDE_AVAILABLE_ALERTS");
            this.twoListAlerts.rightLabel = getString("SDE_INCLUDED_ALERTS");
            this.twoListAlerts.FootNote = HttpUtility.HtmlDecode(getString("SDE_ALERT_REPORT_EMAILED"));
            this.twoListAlerts.FootNoteTwo = string.Format("[1] {0}", getString("SDE_ITEMS_ONLY_SUPPORTED")); 
            this.twoListAlerts.FootNoteThree = string.Format("[2] {0}", getString("SDE_ITEMS_ONLY_SUPPORTED1"));
            
            Boolean isEdit = false;

            SortedList storedAlerts = new SortedList();
            SortedList availableAlerts = new SortedList();

            string delimitedString = "";

            NotifyProfiles np = new NotifyProfiles(GS);
            PrinterStatusAlertProfileService printerAlertProfileService = new Obrefen.CWW.CWWLib.Services.PrinterStatusAlertProfileService(LangID);
            PrinterStatusAlertProfile profileEntry = null;

            // Check to display Edit
            if (intProfileID != 0)
            {
                profileEntry = printerAlertProfileService.GetByAlertProfileID(intProfileID);
                isEdit = true;
                this.txtProfileName.Text = profileEntry.Name;
                this.custom_subject_radio.Checked = (profileEntry.EmailSubjectType == EmailSubjectTypes.Custom);
                this.automatic_subject_radio.Checked = (profileEntry.EmailSubjectType == EmailSubjectTypes.Automatic);
                this.txtCustomSubject.Text = profileEntry.EmailSubjectCustomText;
                this.txtCustomSubject.Enabled = custom_subject_radio.Checked;

                uc_alertThreshold1.LeadingEdgeThresholdValue = profileEntry.ThresholdLeading.Value;
                uc_alertThreshold1.LeadingEdgeThresholdUnits = profileEntry.ThresholdLeading.Units;

                uc_alertThreshold1.TrailingEdgeThresholdValue = profileEntry.ThresholdTrailing.Value;
                uc_alertThreshold1.TrailingEdgeThresholdUnits = profileEntry.ThresholdTrailing.Units;

                this.chk_Email_Enable.Checked = profileEntry.EmailSendEnabled;

                switch(profileEntry.EmailBodyType)
                {
                    case EmailBodyTypes.Front:
                        {
                            this.note_front_radio.Checked = true;
                            break;    
                        }
                    case EmailBodyTypes.Back:
                        {
                            this.note_back_radio.Checked = true;
                            break;    
                        }
                    case EmailBodyTypes.Replace:
                        {
                            this.note_replace_radio.Checked = true;
                            break;    
                        }
                    default:
                        {
                            this.note_none_radio.Checked = true;
                            break;
                        }
                }
                this.txtEmailBodyContent.Text = profileEntry.EmailBodyCustomText;
                this.txtEmailBodyContent.Enabled = !(note_none_radio.Checked);
                this.prtFields.Enabled = !(note_replace_radio.Checked);

                currentRecipients.DataSource = profileEntry.EmailRecipients;
                currentRecipients.DataTextField = "Address";
                currentRecipients.DataValueField = "Address";
                currentRecipients.DataBind();

                ExtendedStatusMasks maskes = new ExtendedStatusMasks();
                maskes.SuppliesMask = CWWLib.Data.Conversion.Bits.GetBitmaskFromListOf<ExtendedSuppliesStatus>(profileEntry.SupplyAlertConditions);

                np.getAlertFields(CWWLib.Data.Conversion.Bits.GetBitmaskFromListOf<PrinterStatusIDType>(profileEntry.StatusAlertConditions), maskes, LangID, out storedAlerts, out availableAlerts);

                delimitedString = string.Join(",", profileEntry.PrinterProperties.ToArray());

                chkEnable.Checked = profileEntry.Enabled;

                // rdAND is not set here, so its markup default applies when the operator is not
                // OR.
                rdOR.Checked = profileEntry.StatusSupplyAndDetailedAlertOperator == Obrefen.CWW.CWWLib.AlertFilterBusiness.AlertFilterOperator.OR;
                    
                //insert the filter guid
                AlertFilterGridCtrl.AlertFilterGuid = profileEntry.AlertProfileGuid.ToString();
            }
            else
            {
                profileEntry = new PrinterStatusAlertProfile();
                storedAlerts = new SortedList();
                availableAlerts = np.getAllAlertFields(LangID);
                note_none_radio.Checked = true;
                this.txtCustomSubject.Enabled = custom_subject_radio.Checked;
                this.txtEmailBodyContent.Enabled = !(note_none_radio.Checked);

                // A new profile starts with a 15-minute leading threshold and no trailing
                // threshold.
                uc_alertThreshold1.LeadingEdgeThresholdValue = 15;
                uc_alertThreshold1.LeadingEdgeThresholdUnits = TimeSpanUnits.Minutes;

                uc_alertThreshold1.TrailingEdgeThresholdValue = 0;
                uc_alertThreshold1.TrailingEdgeThresholdUnits = TimeSpanUnits.Minutes;

                this.automatic_subject_radio.Checked = true;
                note_none_radio.Checked = true;
            }

            // The keys of each SortedList are display texts and the values are alert identifiers.
            // Both are passed as parallel comma-joined strings, so a comma inside a text would
            // shift the pairs.
            string[] alertValues = new string[storedAlerts.Count];
            storedAlerts.Values.CopyTo(alertValues, 0);
            this.twoListAlerts.rightItemsValue = string.Join(",", alertValues);

            alertValues = new string[storedAlerts.Count];
            storedAlerts.Keys.CopyTo(alertValues, 0);
            this.twoListAlerts.rightItemsText = string.Join(",", alertValues);

            alertValues = new string[availableAlerts.Count];
            availableAlerts.Values.CopyTo(alertValues, 0);
            this.twoListAlerts.leftItemsValue = string.Join(",", alertValues);

            alertValues = new string[availableAlerts.Count];
            availableAlerts.Keys.CopyTo(alertValues, 0);
            this.twoListAlerts.leftItemsText = string.Join(",", alertValues);

            twoListAlerts.construct_listBoxes();

            if (!isEdit)
            {
                if (GS.gs_installType > 1)
                // MPS
                {
                    delimitedString = "ipAddress,printerModel,MACAddress,sysName,printerStatus,deviceAlerts,displayDevice";
                }
                else
                {
                    delimitedString = "MACAddress,sysName,printerStatus,deviceAlerts";
                }
                this.chkEnable.Checked = true;
            }

            //load the lists
            ListItemCollection includeList;
            ListItemCollection excludeList;
            np.getIncludeExcludeFields(delimitedString, this.LangID, out includeList, out excludeList);

            includedFields.DataSource = includeList;
            includedFields.DataTextField = "Text";
            includedFields.DataValueField = "Value";
            includedFields.DataBind();

            excludedFields.DataSource = excludeList;
            excludedFields.DataTextField = "Text";
            excludedFields.DataValueField = "Value";
            excludedFields.DataBind();

            if (excludedFields.Items.Count > 0)
            {
                excludedFields.SelectedIndex = 0;
            }

            if (includedFields.Items.Count > 0)
            {
                includedFields.SelectedIndex = 0;
            }

            //setup the alert filters
            DataTable dtBox = null;

            AlertFilterBusiness afb = new AlertFilterBusiness(GS, LangObject, LangID);
            afb.UtilVARIABLES_LoadTable(ref dtBox);

            //resultset binding
            foreach (DataRow varrow in dtBox.Rows)
            {
                this.ddlVariable.Items.Add(new ListItem(getString(varrow["DisplayIdentifier"].ToString()), varrow["EnumValue"].ToString()));
            }
            // The first variable is selected, and its conditions and values are loaded right away,
            // so the editor never opens with empty lists.
            this.ddlVariable.SelectedIndex = 0;
            this.ddlVariable_SelectedIndexChanged(this, null);

            // insert the filter data
            AlertFilterGridCtrl.AlertFilterTable = PrinterStatusAlertProfileService.GetDetailedAlertConditions(profileEntry.DetailedAlertConditions);          
        }

        public void ddlCondition_SelectedIndexChanged(object sender, EventArgs e)
        {
            AlertFilterBusiness afb = new AlertFilterBusiness(this.GS, this.LangObject, LangID);
            AlertFilterBusiness.enumFieldType conditionType = afb.UtilVariablesTableGetTypeByValue(this.ddlVariable.SelectedValue);
            if(conditionType == AlertFilterBusiness.enumFieldType.STRING)
            {
               if(ddlCondition.SelectedValue == CWWLib.AlertFilterBusiness.UtilCONDSTRINGSIsNotEmptyIndex ||
                  ddlCondition.SelectedValue == CWWLib.AlertFilterBusiness.UtilCONDSTRINGSIsEmptyIndex)
               {
                trValueString.Visible = false;
               }
               else
               {
                  trValueString.Visible = true;
               }
            }
        }

        //this method loads the conditions and values based on the variables selecte
        public void ddlVariable_SelectedIndexChanged(object sender, EventArgs e)
        {
            AlertFilterBusiness afb = new AlertFilterBusiness(this.GS, this.LangObject, LangID);
            DataTable dtBox = null;

            //Bind CONDITIONS dropdown control
            AlertFilterBusiness.enumFieldType conditionType = afb.UtilVariablesTableGetTypeByValue(this.ddlVariable.SelectedValue);

            this.ddlCondition.Items.Clear();

            switch (conditionType)
            {
                case Obrefen.CWW.CWWLib.AlertFilterBusiness.enumFieldType.SKILL:
                case Obrefen.CWW.CWWLib.AlertFilterBusiness.enumFieldType.ALERTTYPE:
                    afb.UtilCONDBOOLS_LoadTable(ref dtBox);
                    break;
                case Obrefen.CWW.CWWLib.AlertFilterBusiness.enumFieldType.STRING:
                    afb.UtilCONDSTRINGS_LoadTable(ref dtBox);
                    break;
                default:
                    break;
            }
            // The second Clear has the same effect as the first, since nothing was added in
            // between.
            this.ddlCondition.Items.Clear();
            if (dtBox != null)
            {
                foreach (DataRow varrow in dtBox.Rows)
                {
                    this.ddlCondition.Items.Add(new ListItem(getString(varrow["DisplayIdentifier"].ToString()), varrow["EnumValue"].ToString()));
                }
            }
            //On SKILL/ALERTTYPE type options show the value list, otherwise the value text box
            if (conditionType == CWWLib.AlertFilterBusiness.enumFieldType.SKILL || conditionType == CWWLib.AlertFilterBusiness.enumFieldType.ALERTTYPE)
            {
                trValueList.Visible = true;
                trValueString.Visible = false;

                // Reused for the value list. An enum type other than SKILL or ALERTTYPE never
                // reaches this point.
                dtBox = null;
                //Bind VALUES ListControl on SKILL/ALERTS cases
                if (conditionType == AlertFilterBusiness.enumFieldType.SKILL)
                {
                    afb.UtilValueSkillLevels_LoadTable(ref dtBox);
                }
                else if (conditionType == AlertFilterBusiness.enumFieldType.ALERTTYPE)
                {
                    afb.UtilValueAlertType_LoadTable(ref dtBox);
                }
                this.ddlValue.Items.Clear();
                if (dtBox != null)
                {
                    foreach (DataRow varrow in dtBox.Rows)
                    {
                        this.ddlValue.Items.Add(new ListItem(getString(varrow["DisplayIdentifier"].ToString()), varrow["EnumValue"].ToString()));
                    }
                }
            }
            else
            {
                trValueList.Visible = false;
                trValueString.Visible = true;

            }
        }

        private void Setup_PageTitle()
        {
            if (Request.QueryString["profileID"] != null)
            {
                intProfileID = Convert.ToInt32(Request.QueryString["profileID"].ToString());

                NotifyProfilesDB npDB = new NotifyProfilesDB(GS.Dsn);
                using (IDataReader rd_profile = npDB.getGroupNotifyProfilesByProfileID(intProfileID))
                {
                    if (rd_profile.Read())
                    {
                        MasterPage.Title = LangObject.getString(LangID, "SDE_EDIT_PRINTER_EMAIL") + ": " + Server.HtmlEncode(rd_profile["gnp_displayName"].ToString());
                    }
                }
            }
            else
            {
                MasterPage.Title = LangObject.getString(LangID, "SDE_NEW_PRINTER_EMAIL");
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            MasterPage.DisableSmartNav = false;

            // Lets the alert list be left empty. The AND/OR rules in validFields decide whether
            // that is acceptable.
            this.twoListAlerts.bAllowNoneSelected = true;

            RegisterJavaScript();

            if (!Page.IsPostBack)
            {
                if (!CWWPro)
                {
                    uc_alertThreshold1.TailingEdgeVisible = false;
                }

                Setup_PageTitle();
                bbfn_Fields_Amount_Note.Text = getString("SDE_CAUTION_AMOUNT_INFORMATION1");

                //Check for disabling alerts
                disabledAlertsWarning.Visible = false;
                if (GS.gs_emailAlertsEnabled == false)
                {
                    // Warnings add up: both the disabled-alerts and the missing-SMTP messages can
                    // appear together.
                    lbl_DisabledWarning.Text = lbl_DisabledWarning.Text +
                                               genErrorText(getString("SDE_ALL_EMAIL_ALERTS").Replace("%s", "<a rel=\"noopener noreferrer\" href=\"" + Page.ResolveUrl("~/Administration/Network/networkTraffic.aspx") + "\">" + getString("SDE_NETWORK_TRAFFIC_DEFAULTS") + "</a>"), IconType.Warning);
                    disabledAlertsWarning.Visible = true;
                }
                if ((GS.gs_smtpServer == null) || (GS.gs_smtpServer.Length == 0) ||
                    (GS.gs_smtpFromAddress == null) || (GS.gs_smtpFromAddress.Length == 0))
                {
                    lbl_DisabledWarning.Text = lbl_DisabledWarning.Text + 
                                               genErrorText(getString("SDE_SMTP_SETTINGS_CONFIGURED1").Replace("%s", "<a rel=\"noopener noreferrer\" href=\"" + Page.ResolveUrl("~/Administration/Network/toolSettings.aspx") + "\">" + getString("SDE_NETWORK_CONNECTIVITY") + "</a>"), IconType.Warning);
                    disabledAlertsWarning.Visible = true;
                }

                if (!CWWPro)
                {
                    this.noteMessage.Text = LangObject.getString(LangID, "SDE_QUEUE_INFORMATION_CONTAINS");
                    this.footnote_IncludedPrinterFields.Visible = false;
                }
                else
                {
                    this.noteMessage.Text = LangObject.getString(LangID, "SDE_QUEUE_INFORMATION_CONTAINS1");
                    this.footnote_IncludedPrinterFields.Visible = true;
                }

                if (CWWPro)
                {
                    this.trNoteSupplyLevels.Visible = true;
                }
                else
                {
                    this.trNoteSupplyLevels.Visible = false;
                }

                noteImageSupplyLevels.Text = "<img src=\"" + Page.ResolveUrl("~/images/warning.gif") + "\"></img>";
                noteMessageSupplyLevels.Text = getString("SDE_SUPPLY_LEVELS_CONTAINS");

                noteImage.Text = "<img src=\"" + Page.ResolveUrl("~/images/warning.gif") + "\"></img>";

                rdAND.Text = getString(rdAND.Text);
                rdOR.Text = getString(rdOR.Text);

                Construct_DataFields();

            }

            // Runs on every request so the text boxes follow the radio buttons after any postback.
            txtCustomSubject.Enabled = custom_subject_radio.Checked;
            txtEmailBodyContent.Enabled = !(note_none_radio.Checked);

            //set the delegate pointer to this page function
            AlertFilterGridCtrl.ShowHideExpressionEditor = new groupEmailAlertsFilterGridControl.ShowHideExpressionEditorDelegate(ShowHideExpressionEditor);
            
            m_bPro = CWWPro;
            Setup_ImageClicks();

            if (!Page.IsPostBack)
            {
                SetFocusJS(txtProfileName);
            }
        }

        private void RegisterJavaScript()
        {
            if (!Page.ClientScript.IsClientScriptBlockRegistered("legalEmailAddress"))
            {
                Common common = new Common();
                string legalEmailScript = common.getEmailAddressValidation();
                this.Page.ClientScript.RegisterClientScriptBlock(GetType(), "legalEmailAddress", legalEmailScript);
            }
        }
        
        protected void Page_PreRender(object sender, EventArgs e)
        {
            // Binds the whole page on every request, just before it renders.
            this.DataBind();
        }

        protected void Setup_ImageClicks()
        {
            // Flip data fields back and forth
            btnIncludeFields.JavaScript = string.Format("includeFields('{0}', '{1}')", includedFields.ClientID, excludedFields.ClientID);
            btnExcludeFields.JavaScript = string.Format("excludeFields('{0}', '{1}')", includedFields.ClientID, excludedFields.ClientID);

            // Include/Exclude all 
            btnIncludeAllFields.JavaScript = string.Format("includeAllFields('{0}', '{1}')", includedFields.ClientID, excludedFields.ClientID);
            btnExcludeAllFields.JavaScript = string.Format("excludeAllFields('{0}', '{1}')", includedFields.ClientID, excludedFields.ClientID);

            // Move included items all over the place 
            btnMoveUp.JavaScript = string.Format("moveUp('{0}')", includedFields.ClientID);
            btnMoveDown.JavaScript = string.Format("moveDown('{0}')", includedFields.ClientID);
            btnMoveTop.JavaScript = string.Format("moveTop('{0}')", includedFields.ClientID);
            btnMoveBottom.JavaScript = string.Format("moveBottom('{0}')", includedFields.ClientID);
        }

        /// <summary>
        /// Hooked up in the constructor, so it runs at page Init.
        /// </summary>
        protected void Page_Init(object sender, EventArgs e)
        {
            InitializeComponent();
        }

        #region Web Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {

        }
        #endregion

    }
}
