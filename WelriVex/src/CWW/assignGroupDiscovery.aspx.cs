/*
 * Imports a CSV group file, discovers the printers it lists and adds each listed device to an
 * existing group. The import handler saves the upload under ~/data, creates a discovery method
 * under a localized fixed name, loads the file into it and gets back the parsed rows plus any
 * per-line errors. It then runs discovery and waits for it to finish, or records the rows as
 * undiscovered devices, and finally matches every row to a device and a group. Page_Load removes
 * any method left under that same name on every request, including the import postback, before the
 * click handler creates it again. All results reach the user as HTML inside importFileValidator's
 * message.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.Entities;
using Obrefen.CWW.CWWLib.Logging;
using Obrefen.CWW.Discovery;
using Obrefen.CWW.Discovery.ImportExportSettings;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.XrxDiscoveryConst;
using Import = Obrefen.CWW.CWWLib.Import;

namespace Obrefen.CWW {
    /// <summary>
    /// GS, Dsn, LangObject, LangID, getString, genErrorText and the remote-user helpers are not
    /// declared here, so they come from CWWBasePage.
    /// </summary>
    public class assignGroupDiscovery : CWWBasePage {
        /// <summary>
        /// Set to GROUP_FILE in both Page_Load and the import handler, so the import call always
        /// reads the upload as a group file.
        /// </summary>
        E_IMPORT_EXPORT_DISCOVERY_SETTING settingType;
        /// <summary>
        /// Audit text recorded when Page_Load removes a leftover discovery method.
        /// </summary>
        private const string AUDIT_LOG_DESCRIPTION_DELETE = "Discovery Method Deleted";

        /// <summary>
        /// Relative URL of this page; string.Format fills {0} with a method ID.
        /// </summary>
        public static string URL =
            "~/Administration/Discovery/assignGroupDiscovery.aspx?methodID={0}";

        /// <summary>
        /// Page_Load sets its title and the selected left-menu item, but only on the first,
        /// non-postback request.
        /// </summary>
        protected MasterPageTitleMainFrame MasterPage;
        protected Gardetra.WidgetsServerControls.BoundBox assignGroupFileSection;
        /// <summary>
        /// Supplies the posted CSV; its client file name is also used to build the name on the
        /// server.
        /// </summary>
        protected FileUpload importFile;
        /// <summary>
        /// Carries every message the page shows, both errors and the success summary, as HTML in
        /// ErrorMessage.
        /// </summary>
        protected CustomValidator importFileValidator;
        protected Gardetra.WidgetsServerControls.BoundBox_Foot_Note BoundBox_Foot_Note1;
        protected HtmlTableRow tr8;
        protected HtmlGenericControl Span7;
        protected HtmlTableRow tr9;
        protected HtmlGenericControl Span8;
        protected HtmlTableRow tr5;
        protected HtmlGenericControl Span5;
        protected HtmlTableRow tr10;
        protected HtmlGenericControl Span9;
        protected HtmlTableRow tr17;
        protected HtmlGenericControl Span17;
        protected HtmlTableRow tr7;
        protected HtmlGenericControl Span11;
        protected HtmlTableRow tr11;
        protected HtmlGenericControl Span10;
        protected HtmlTableRow tr14;
        protected HtmlGenericControl Span14;
        protected HtmlTableRow tr1;
        protected HtmlGenericControl Span1;
        protected HtmlTableRow tr15;
        protected HtmlGenericControl Span15;
        protected HtmlTableRow tr2;
        protected HtmlGenericControl Span2;
        protected HtmlTableRow tr16;
        protected HtmlGenericControl Span16;
        protected HtmlTableRow tr3;
        protected HtmlGenericControl Span3;
        protected HtmlTableRow tr4;
        protected HtmlGenericControl Li1;
        protected HtmlGenericControl Li2;
        protected HtmlGenericControl Li3;
        protected HtmlGenericControl Li4;
        protected HtmlGenericControl Li5;
        protected Gardetra.WidgetsServerControls.StyledButton btnAssignGroupsSide;
        /// <summary>
        /// Hidden on the first request and made visible after an import, with displayImage and
        /// displayLabel showing the outcome.
        /// </summary>
        protected Gardetra.WidgetsServerControls.BoundBox boxProgress;
        protected Image displayImage;
        protected Gardetra.WidgetsServerControls.StyledLabel displayLabel;
        protected Gardetra.WidgetsServerControls.ButtonContainer Buttons;
        protected Gardetra.WidgetsServerControls.StyledButton btnSave;
        protected Gardetra.WidgetsServerControls.StyledButton btnCancel;
        protected Gardetra.WidgetsServerControls.BoundBox resultsSection;
        protected Gardetra.WidgetsServerControls.ButtonContainer ButtonContainer1;
        protected Gardetra.WidgetsServerControls.StyledButton StyledButton2;

        /// <summary>
        /// Passed unchanged as the merge flag to ImportDiscoverySettingsFromFile.
        /// </summary>
        private bool mergeImportData = true;

        /// <summary>
        /// Receives one combined summary of all assignment problems at the end of
        /// AssignDeviceToGroup.
        /// </summary>
        private ErrorLog logger = ErrorLog.getInstance();
        /// <summary>
        /// Filled by the import call's out parameter; each entry is one parsed row, and INDEX is
        /// zero-based because messages print INDEX + 1.
        /// </summary>
        public List<GroupFile> groupList;

        public const int GROUP_CSV_FIELD_COUNT = 6;
        /// <summary>
        /// Upper bound on the leaf group name; the parent path may be up to this times
        /// GS.gs_maxGroupLevels.
        /// </summary>
        public const int MAX_GROUPNAME_LENGTH = 6000;

        /// <summary>
        /// Fetched from Common in Page_Load and fetched again in the import handler before use.
        /// </summary>
        private IDiscovery m_discovery;
        /// <summary>
        /// Obtained in Page_Load and used only to delete the schedule of a leftover method with the
        /// fixed name.
        /// </summary>
        private Obrefen.Scheduler.BradaVia m_scheduler;

        /// <summary>
        /// Page returns this instance, so Page_Init runs in this page's own Init phase.
        /// </summary>
        public assignGroupDiscovery() {
            Page.Init += new EventHandler(Page_Init);
        }

        protected void cancel_button_click(object sender, EventArgs e) {
            returnToCaller();
        }

        /// <summary>
        /// Sends the user to the group display page, passing the incoming groupID through when it
        /// is present and non-empty; otherwise no query string is added.
        /// </summary>
        private void returnToCaller() {
            string queryStr = string.Empty;

            string groupID = Request.QueryString["groupID"];
            if (groupID != null && groupID.Length > 0) {
                queryStr = "?groupID=" + groupID;
            }

            Response.Redirect("~/Devices/Printers/displayGroup.aspx" + queryStr);
        }

        /// <summary>
        /// Validates and saves the upload, imports it into a new discovery method, runs discovery,
        /// assigns devices to groups and then swaps the form for the result panel.
        /// </summary>
        protected void import_button_click(object sender, EventArgs e) {
            /*Set the script time out to over 5 hrs for very large file import*/
            Server.ScriptTimeout = 18000; // Over 5 Hrs

            // May carry a client-side path, so only Path.GetFileName of it is used to build the
            // save location.
            string fileImport = importFile.PostedFile.FileName;

            string strFilePath = "";
            StringBuilder errors = new StringBuilder();
            bool gotBadIP = false;

            if (!string.IsNullOrEmpty(fileImport)) // If the is file
            {
                // A zero ContentLength means nothing usable was posted, which gets its own
                // message.
                if (importFile.PostedFile != null && importFile.PostedFile.ContentLength != 0) {
                    // Validate if the file selected for upload as the CSV extension only. Else throw custom validation error.
                    if (string.Equals(Path.GetExtension(importFile.PostedFile.FileName), ".csv", StringComparison.OrdinalIgnoreCase)) {
                        try {
                            // Saving the file to temporary location
                            string file = Path.GetFileName(fileImport);
                            // Resolving both paths with GetFullPath collapses any ".." before the
                            // prefix test.
                            string dataFolder = Path.GetFullPath(Server.MapPath("~/data"));
                            strFilePath = Path.GetFullPath(Path.Combine(dataFolder, file));

                            // The saved path must start with the data folder plus a backslash:
                            // "C:\site\data\g.csv" passes, while "C:\site\data2\g.csv" does not
                            // start with "C:\site\data\" and is refused.
                            if (!string.IsNullOrEmpty(file) &&
                                strFilePath.StartsWith(dataFolder.TrimEnd('\\') + "\\", StringComparison.OrdinalIgnoreCase)) {
                                importFile.PostedFile.SaveAs(strFilePath);
                            }
                            else {
                                importFileValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_ERROR_CREATING_SAVING"), IconType.Error);
                                importFileValidator.IsValid = false;
                            }
                        }
                        catch {
                            importFileValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_ERROR_CREATING_SAVING"), IconType.Error);
                            importFileValidator.IsValid = false;
                        }
                    }
                    else {
                        importFileValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_IMPORT_FILE_ASSIGNING"), IconType.Error);
                        importFileValidator.IsValid = false;
                    }
                }
                else {
                    importFileValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_SELECTED_FILE_CONTAINS"), IconType.Error);
                    importFileValidator.IsValid = false;
                }
            }
            else {
                importFileValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_NO_FILE_NAME"), IconType.Error);
                importFileValidator.IsValid = false;
            }

            // Every failure above marks importFileValidator invalid, so nothing is imported unless
            // the file was saved.
            if (this.Page.IsValid) {
                m_discovery = Common.getDiscovery();

                Import import = new Import();

                // The same localized name is what Page_Load looks up and deletes, so both must
                // resolve it with the same LangID.
                string methodName = LangObject.getString(LangID, "SDE_DISCOVERYFORGROUP");
                E_DiscoveryType methodType = E_DiscoveryType.PrinterDiscovery;
                int pk = 0;
                try {
                    // CreateMethod returns the key later used to poll IsRunning and read
                    // statistics; an ApplicationException means the method limit was reached, and
                    // the handler stops with that message.
                    pk = m_discovery.CreateMethod(methodName, methodType);
                }
                catch (ApplicationException) {
                    importFileValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_MAXIMUM_NUMBER_METHODS"), IconType.Error);
                    importFileValidator.IsValid = false;

                    return;
                }

                S_IMPORT_FILE_ERROR[] errorArray = null;
                settingType = E_IMPORT_EXPORT_DISCOVERY_SETTING.GROUP_FILE;
                ImportDiscoveryMethod importDiscovery = new ImportDiscoveryMethod();
                this.groupList = new List<GroupFile>();

                // Returns per-line errors, the parsed rows in groupList and gotBadIP, which picks
                // between running discovery and adding undiscovered devices below.
                m_discovery.ImportDiscoverySettingsFromFile(strFilePath, settingType, methodName, mergeImportData, out errorArray, out groupList, out gotBadIP);

                // With errors, the message starts with an information header and adds one line per
                // error; the %i in the localized line prefix becomes the error's line number, for
                // example 7.
                if (errorArray != null && errorArray.Length > 0) {
                    errors = new StringBuilder(genErrorText(getString("SDE_ALL_VALID_ENTRIES"),
                        IconType.Information));
                    errors.Append("<br>");

                    foreach (S_IMPORT_FILE_ERROR error in errorArray) {
                        errors.Append(getString("SDE_LINE_PCT").Replace("%i", error.LineNumber.ToString()));
                        errors.Append("&nbsp;");
                        errors.Append(DiscoveryUI.GetImportErrorString(error.Error, LangObject, LangID));
                        errors.Append("<br>");
                    }

                    // Marking the validator invalid is what makes its ErrorMessage appear, which
                    // is why the success branch below does the same.
                    importFileValidator.IsValid = false;
                }
                else {
                    errors = new StringBuilder(genErrorText(getString("SDE_ALL_ENTRIES_FILE"), IconType.Success));
                    errors.Append("<br>");

                    importFileValidator.IsValid = false;
                }



                ArrayList ipAddressArray;
                ArrayList subnetMaskArray;
                ArrayList startIPArray;
                ArrayList endIPArray;
                // Reads back the sweep settings the import stored in the method; only
                // ipAddressArray's count is used for the decision to run discovery.
                m_discovery.GetSweepProperties(methodName, out ipAddressArray, out subnetMaskArray, out startIPArray, out endIPArray);
                // Warns that no addresses were found when auto-import is off and all four lists
                // are empty; otherwise the warning reports how many IP addresses were read.
                if (!m_discovery.GetAutoImportBit(m_discovery.GetMethodPk(methodName)) && ipAddressArray.Count == 0 && subnetMaskArray.Count == 0 && startIPArray.Count == 0 && endIPArray.Count == 0) {
                    errors.AppendLine(genErrorText(getString("SDE_NEW_IP_ADDRESSES"), IconType.Warning));
                    errors.Append("<br>");
                }
                else { errors.AppendLine(genErrorText(string.Format(getString("SDE_FMTSTR_IP_ADDRESSES"), ipAddressArray.Count), IconType.Warning)); errors.Append("<br>"); }



                // Stays false unless a branch below confirms completion, and device assignment
                // only runs when it is true.
                bool IsDiscoveryComplete = false;
                // Discovery runs only when no bad IP was reported and at least one single IP
                // address was imported.
                if (!gotBadIP && ipAddressArray.Count != 0) {
                    m_discovery.DiscoverNow(methodName);

                    ActionLog.addActionLog(GS, "SDE_ADMINISTRATION",
                        "SDE_DISCOVERY", "SDE_DISCOVERY_STARTED", getRemoteUserID(), DateTime.Now,
                        getRemoteUserAddress());

                    // Blocks the request until the method stops running; the long ScriptTimeout
                    // set at the top allows for this wait.
                    while (m_discovery.IsRunning(pk)) {
                        IsDiscoveryComplete = false;
                    }

                    boxProgress.Visible = true;
                    if (!m_discovery.IsRunning(pk)) {
                        TList<DiscoveryStatistics> stats = m_discovery.GetStatistics(pk);
                        DiscoveryStatistics stat = (stats != null && stats.Count > 0) ? stats[0] : null;
                        // Completion needs a first statistics row that is not running and whose
                        // EndDate is before now; without such a row nothing is assigned.
                        if (stats != null && stats.Count > 0 && !stat.IsRunning) {
                            if (stat.EndDate != null && stat.EndDate < DateTime.Now) {
                                displayLabel.Text = getString("SDE_DISCOVERY_COMPLETE");
                                displayImage.ImageUrl = Page.ResolveUrl("~/images/okay.gif");
                                IsDiscoveryComplete = true;
                            }
                        }
                    }
                }
                else {
                    // With bad IPs but no line errors, the rows are stored as undiscovered devices
                    // so the assignment step can still find them.
                    if (gotBadIP && (errorArray == null || errorArray.Length == 0)) {
                        AddNotDiscoveredDevice(groupList);
                        boxProgress.Visible = true;
                        displayLabel.Text = getString("SDE_IMPORT_COMPLETE");
                        displayImage.ImageUrl = Page.ResolveUrl("~/images/okay.gif");
                        IsDiscoveryComplete = true;
                    }
                    else {
                        // Nothing to discover, yet completion is still set, so rows are matched
                        // against devices already in the database.
                        boxProgress.Visible = true;
                        displayLabel.Text = getString("SDE_NO_DEVICE_DISCOVER");
                        displayImage.ImageUrl = Page.ResolveUrl("~/images/2warning.gif");
                        IsDiscoveryComplete = true;
                    }
                }

                List<string> ErrorRows = new List<string>();
                int totAssignNum = 0;
                if (IsDiscoveryComplete) {
                    AssignDeviceToGroup(groupList, out ErrorRows, out totAssignNum);
                }

                // Assignment problems are added to the message and keep the validator showing it.
                if (ErrorRows != null && ErrorRows.Count > 0) {
                    foreach (string str in ErrorRows) {
                        errors.Append(str);
                        errors.Append("<br>");
                    }

                    importFileValidator.IsValid = false;
                }

                // Reports assigned rows against all parsed rows, for example 8 of 10; rows with an
                // empty group name count only in the second number.
                errors.AppendLine(genErrorText(string.Format(getString("SDE_FMTSTR_ENTRY_SUCCESSFULLY"), totAssignNum, groupList.Count), IconType.Success));
                errors.Append("<br>");
                importFileValidator.ErrorMessage = errors.ToString();
                importFileValidator.Visible = true;

                ActionLog.addActionLog(GS, "SDE_ADMINISTRATION", "SDE_DISCOVERY", "SDE_IP_SWEEP_SETTINGS1", getRemoteUserID(), DateTime.Now, getRemoteUserAddress());

                // Hides the input form and its buttons and shows only ButtonContainer1 with the
                // results.
                assignGroupFileSection.Visible = false;
                resultsSection.Visible = false;
                Buttons.Visible = false;
                ButtonContainer1.Visible = true;
            }
        }

        /// <summary>
        /// Adds every parsed row to the database as an undiscovered network printer with a
        /// question-mark status.
        /// </summary>
        private void AddNotDiscoveredDevice(List<GroupFile> lstGroupFile) {
            int icon = 0;
            string strIconToolTip = "";
            DeviceDB db = new DeviceDB(Dsn);
            Device dev = new Device(GS);
            for (int j = 0; j < lstGroupFile.Count; j++) {
                // Looks up the manufacturer ID from the row's MANUFACTURER text.
                int mfgId = CWWLib.Queue.GetMfgIdFromPrinterDriver(lstGroupFile[j].MANUFACTURER);
                PrinterStatusIDType statusID = PrinterStatusIDType.PrinterIconQuestionMark;
                // The MAC address is stripped of colons, dashes and spaces and upper-cased, so
                // "00:1a-2b 3c" becomes "001A2B3C" for the serial argument.
                string serial = lstGroupFile[j].MACADDRESS.Replace(":", "").Replace("-", "").Replace(" ", "").ToUpper();
                // The GUID is built from the raw MACADDRESS, before any normalising.
                Guid guid = Common.CreateNetworkPrinterGuid(lstGroupFile[j].MACADDRESS);
                // Fills icon and strIconToolTip by reference for the question-mark status; they
                // are overwritten for every row.
                dev.getIconAndStatusStringID(PrinterType.Network, statusID, ref icon,
                                                ref strIconToolTip);
                db.addDeviceNotDiscovered(lstGroupFile[j].MODEL, (long)statusID, -1, icon, strIconToolTip, string.Empty,
                                                guid, -1, 29, 5, mfgId, lstGroupFile[j].SERIALNUM, serial, lstGroupFile[j].IPADDRESS,
                                                lstGroupFile[j].DNS, lstGroupFile[j].MASK);
            }
        }

        /// <summary>
        /// Registers, once per page under a fixed key, a script that calls decodeInputValues when
        /// the document is ready.
        /// </summary>
        protected void Page_Init(object sender, EventArgs e) {
            InitializeComponent();

            StringBuilder strScript = new StringBuilder();
            strScript.AppendLine("<script language=\"javascript\">");
            strScript.AppendLine(" $(document).ready(decodeInputValues);");
            strScript.AppendLine(" </script>");
            ScriptManager.RegisterClientScriptBlock(this.Page, typeof(string), "JavacriptdecodeInputValues", strScript.ToString(), false);
        }

        private void InitializeComponent() {
        }

        /// <summary>
        /// Runs before the button handlers on a postback, so a method left under the fixed name is
        /// gone before the import handler creates it again.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e) {
            m_discovery = Common.getDiscovery();
            m_scheduler = Common.getScheduler(this.Page, GS, LangObject, LangID);

            settingType = E_IMPORT_EXPORT_DISCOVERY_SETTING.GROUP_FILE;
            string methodName = LangObject.getString(LangID, "SDE_DISCOVERYFORGROUP");
            int pk = m_discovery.GetMethodPk(methodName);
            if (pk > 0) {
                // The helper runs first, then the method, its schedule and an audit entry are
                // removed, in that order.
                DeletePreviousDiscovery(methodName);
                m_discovery.DeleteDiscoveryMethod(methodName);
                Common.DeleteSchedule(methodName, EventType.Discovery, m_scheduler);
                LogAnActivity.LogDiscoveryMethodDelete(methodName, LogEntrySources.WebUi, getRemoteUserID(), getRemoteUserAddress(), AUDIT_LOG_DESCRIPTION_DELETE);
            }
            // Title, progress box and file-name prefill are set only on the first request;
            // postbacks keep control state.
            if (!IsPostBack) {
                Setup_Page();
                this.Page.DataBind();
            }
        }

        private void Setup_Page() {
            String title = ": " + getString("SDE_FILE_IMPORT");
            MasterPage.Title = getString("SDE_IMPORT_DEVICES_INTO") + title;
            MasterPage.SelectedLeftItem = "Discovery";

            boxProgress.Visible = false;

            // Copies a filename query value into the file input's value attribute.
            if (Request.QueryString["filename"] != null)
                importFile.Attributes["value"] = Request.QueryString["filename"];
        }

        private void DeletePreviousDiscovery(string method) {
            StringBuilder IPs = new StringBuilder();
            string defaultIPEasyName = new DiscoveryUI(GS).DefaultIPEasyName;
            NamedDiscMethod existingDiscMethods = new NamedDiscMethod(GS,
                                                                        method,
                                                                        LangID);
            // AppendFormat adds a trailing tab that the next line removes, leaving just the method
            // name in IPs.
            IPs.AppendFormat("{0}\t", method);
            IPs.Remove(IPs.Length - 1, 1);
        }

        /// <summary>
        /// For each row, finds a group by its path and a device by serial, IP or DNS, adds the
        /// device to the group when both are found, and logs the failures grouped by reason.
        /// </summary>
        private void AssignDeviceToGroup(List<GroupFile> groupList, out List<string> ErrorRows, out int totAssignNum) {
            DeviceDB DevDb = new DeviceDB(Dsn);
            GroupDB GroupDb = new GroupDB(Dsn);

            //Get the group root id
            int id = 0;
            string mainGrouName = null;
            string grouName = null;

            ErrorRows = new List<string>();

            StringBuilder ErrorRow = new StringBuilder();
            StringBuilder group_toolong = new StringBuilder();
            StringBuilder group_notfound = new StringBuilder();
            StringBuilder device_serialConflictDns = new StringBuilder();
            StringBuilder device_serialConflictIP = new StringBuilder();
            StringBuilder device_multiple = new StringBuilder();
            StringBuilder device_serial_unknown = new StringBuilder();
            StringBuilder device_serialnumber = new StringBuilder();
            StringBuilder device_serialIP = new StringBuilder();
            StringBuilder device_ip = new StringBuilder();
            StringBuilder device_dns = new StringBuilder();
            StringBuilder device_not_enough = new StringBuilder();

            StringBuilder logError = new StringBuilder();

            ArrayList groupFullNameList = new ArrayList();
            ArrayList groupIdList = new ArrayList();
            ArrayList groupHashValueList = new ArrayList();
            bool validSN = false;
            totAssignNum = 0;
            int wrongGroup = 0;

            // Returns parallel lists, so a group's full name and its ID share the same index.
            Common.GetOrderedGroupHierarchy(GS, ref groupFullNameList, ref groupIdList, ref id, false, GS.gs_maxGroupLevels);

            // Hierarchy names use " / " as separator; converting to "/" lets "Sales / East" match
            // the file's "Sales/East".
            foreach (string name in groupFullNameList) {
                groupHashValueList.Add(name.Replace(" / ", "/"));
            }

            // Rows with an empty GROUPNAME are skipped entirely and are counted neither as
            // assigned nor in wrongGroup.
            for (int index = 0; index < groupList.Count; ++index) {
                int RootGroupId = -1;
                string curName = groupList[index].GROUPNAME;
                if (!string.IsNullOrEmpty(curName)) {
                    // Splits at the last '/': "Sales / East / Floor 2" gives parent "Sales/East"
                    // after the replace and trim, and leaf "Floor 2".
                    int spInd = curName.LastIndexOf('/');
                    if (spInd > -1) {
                        mainGrouName = curName.Substring(0, spInd).Replace(" / ", "/").TrimStart().TrimEnd();
                        grouName = curName.Substring(spInd + 1).TrimStart().TrimEnd();
                    }
                    else {
                        mainGrouName = string.Empty;
                        grouName = curName;
                    }

                    bool isValidGroup = false;
                    // An empty leaf, as in "Sales/", or one longer than MAX_GROUPNAME_LENGTH
                    // leaves the row without a group; the row then goes on to device lookup
                    // anyway.
                    if (grouName.Length < 1 || grouName.Length > MAX_GROUPNAME_LENGTH) {
                        ErrorRows.Add(getString("SDE_LINE") + " " +
                                      (groupList[index].INDEX + 1) + ": " + curName +
                                      getString("SDE_GROUP_NOT_ASSIGNED"));
                        ErrorRow.AppendLine(getString("SDE_LINE") + " " +
                                      (groupList[index].INDEX + 1) + ": " + curName +
                                      getString("SDE_GROUP_NOT_ASSIGNED"));
                    }
                    else if (mainGrouName.Length > MAX_GROUPNAME_LENGTH * GS.gs_maxGroupLevels) {
                        ErrorRows.Add(getString("SDE_LINE") + " " +
                                      (groupList[index].INDEX + 1) + ": " + curName +
                                      getString("SDE_GROUP_NOT_ASSIGNED1"));
                        group_toolong.AppendLine(getString("SDE_LINE") + " " +
                                      (groupList[index].INDEX + 1) + ": " + curName +
                                      getString("SDE_GROUP_NOT_ASSIGNED1"));
                    }
                    else {
                        isValidGroup = true;
                    }
                    if (isValidGroup) {
                        // Rebuilt with plain "/" so it has the same form as the normalised
                        // hierarchy names.
                        string fullName = string.IsNullOrEmpty(mainGrouName)
                                            ? grouName
                                            : mainGrouName + "/" + grouName;

                        if (!string.IsNullOrEmpty(mainGrouName)) {
                            // ArrayList.IndexOf compares strings exactly and case-sensitively, so
                            // "sales/East" does not match "Sales/East".
                            int idx = groupHashValueList.IndexOf(fullName);
                            if (idx >= 0) {
                                RootGroupId = (int)groupIdList[idx];
                            }
                            else {
                                ErrorRows.Add(getString("SDE_LINE") + " " +
                                              (groupList[index].INDEX + 1) + ": " + fullName + " " +
                                              getString("SDE_GROUP_NOT_AVAILABLE"));
                                group_notfound.AppendLine(getString("SDE_LINE") + " " +
                                              (groupList[index].INDEX + 1) + ": " + fullName + " " +
                                              getString("SDE_GROUP_NOT_AVAILABLE"));
                            }
                        }
                        else {
                            // Without a parent path, the leaf name alone must equal an entry of
                            // the hierarchy list.
                            int idx = groupHashValueList.IndexOf(grouName);
                            if (idx >= 0) {
                                RootGroupId = (int)groupIdList[idx];
                            }
                            else {
                                ErrorRows.Add(getString("SDE_LINE") + " " +
                                              (groupList[index].INDEX + 1) + ": " + fullName + " " +
                                              getString("SDE_GROUP_NOT_AVAILABLE"));
                                group_notfound.AppendLine(getString("SDE_LINE") + " " +
                                              (groupList[index].INDEX + 1) + ": " + fullName + " " +
                                              getString("SDE_GROUP_NOT_AVAILABLE"));
                            }
                        }
                    }

                    //Get the device info
                    //Search by SN first, if not found, search by IP or DNS, or both

                    int devIndx = -1;
                    string dns = "";
                    string ip = "";
                    string sn = "";
                    sn = groupList[index].SERIALNUM;
                    dns = groupList[index].DNS;
                    ip = groupList[index].IPADDRESS;

                    // A serial number takes priority; any IP or DNS given with it is used only to
                    // cross-check the match.
                    if (!string.IsNullOrEmpty(sn)) {
                        // First, check to see if there are two serial numbers (first to see devices are wrong)
                        int sncount = DevDb.getCountAllBySerialnumber(sn);

                        //Second, get a unique devid with a unique IP and/or SN
                        devIndx = DevDb.getPrinterIDBySerialNumber(sn);
                        // With exactly one device for the serial, every IP or DNS supplied must
                        // resolve to that same device ID.
                        if (sncount == 1) {
                            if ((!string.IsNullOrEmpty(ip)) && (string.IsNullOrEmpty(dns))) {
                                int devIps = -1;
                                devIps = DevDb.getPrinterIDByIPAddress(ip);
                                if (devIps == devIndx) validSN = true;
                                else {
                                    validSN = false;
                                    ErrorRows.Add(getString("SDE_LINE") + " " +
                                                  (groupList[index].INDEX + 1) + ": " +
                                                  string.Format(getString("SDE_SERIAL_NUMBER_FMTSTR"), sn, ip) + "\n");
                                    device_serialConflictIP.AppendLine(getString("SDE_LINE") + " " +
                                                  (groupList[index].INDEX + 1) + ", ");
                                }

                            }
                            else if ((!string.IsNullOrEmpty(dns)) && (string.IsNullOrEmpty(ip))) {
                                int devDNSs = -1;
                                devDNSs = DevDb.getPrinterIDByDnsName(dns);
                                if (devDNSs == devIndx) validSN = true;
                                else {
                                    validSN = false;
                                    ErrorRows.Add(getString("SDE_LINE") + " " +
                                                  (groupList[index].INDEX + 1) + ": " +
                                                  string.Format(getString("SDE_SERIAL_NUMBER_FMTSTR1"), sn, dns) + "\n");
                                    device_serialConflictDns.AppendLine(getString("SDE_LINE") + " " +
                                                  (groupList[index].INDEX + 1) + ", ");
                                }
                            }
                            else if ((!string.IsNullOrEmpty(dns)) && (!string.IsNullOrEmpty(ip))) {
                                int devIpDNSs = -1;
                                int devDNSs = -1;
                                devIpDNSs = DevDb.getPrinterIDByIPAddress(ip);
                                devDNSs = DevDb.getPrinterIDByDnsName(dns);
                                // With both IP and DNS given, both must point at the device found
                                // by serial.
                                if ((devIpDNSs == devIndx) && (devIndx == devDNSs)) validSN = true;
                                else {
                                    validSN = false;
                                    ErrorRows.Add(getString("SDE_LINE") + " " +
                                                  (groupList[index].INDEX + 1) + ": " +
                                                  string.Format(getString("SDE_IP_ADDRESS_FMTSTR"), ip, dns) + "\n");
                                    device_serialIP.AppendLine(getString("SDE_LINE") + " " +
                                                  (groupList[index].INDEX + 1) + ", ");
                                }
                            }
                            else {
                                // A serial with neither IP nor DNS is accepted as it stands.
                                if (string.IsNullOrEmpty(ip)) {
                                    validSN = true;
                                }
                            }
                        }
                        else if (sncount > 1) {
                            validSN = false;
                            ErrorRows.Add(getString("SDE_LINE") + " " +
                                          (groupList[index].INDEX + 1) + ": " +
                                          string.Format(getString("SDE_MULTIPLE_ENTRIES_DATABASE"), sn) + "\n");
                            device_multiple.AppendLine(getString("SDE_LINE") + " " +
                                          (groupList[index].INDEX + 1) + ", ");
                        }
                        else if (sncount < 1) {
                            if ((!string.IsNullOrEmpty(ip)) && (DevDb.getPrinterIDByIPAddress(ip) < 0)) {
                                validSN = false;
                                ErrorRows.Add(getString("SDE_LINE") + " " +
                                              (groupList[index].INDEX + 1) + ": " +
                                              string.Format(getString("SDE_SERIAL_NUMBER_FMTSTR2"), sn, ip) + "\n");
                                device_serial_unknown.AppendLine(getString("SDE_LINE") + " " +
                                              (groupList[index].INDEX + 1) + ", ");
                            }
                            else if ((!string.IsNullOrEmpty(ip)) && (DevDb.getPrinterIDByIPAddress(ip) > 0)) {
                                ErrorRows.Add(getString("SDE_LINE") + " " +
                                              (groupList[index].INDEX + 1) + ": " +
                                              string.Format(getString("SDE_BAD_SERIAL_NUMBER"), sn, ip) + " \n");
                                device_serialnumber.AppendLine(getString("SDE_LINE") + " " +
                                              (groupList[index].INDEX + 1) + ", ");
                                validSN = true; ;
                            }
                        }
                    }
                    else if ((string.IsNullOrEmpty(sn)) && (!string.IsNullOrEmpty(ip)) && (string.IsNullOrEmpty(dns))) {
                        devIndx = DevDb.getPrinterIDByIPAddress(ip);
                        if (devIndx > 0) validSN = true;
                        else {
                            validSN = false;
                            ErrorRows.Add(getString("SDE_LINE") + " " +
                                          (groupList[index].INDEX + 1) + ": " +
                                          string.Format(getString("SDE_IP_ADDRESS_FMTSTR1"), ip) + "\n");
                            device_ip.AppendLine(getString("SDE_LINE") + " " +
                                          (groupList[index].INDEX + 1) + ", ");
                        }
                    }
                    else if ((string.IsNullOrEmpty(sn)) && (string.IsNullOrEmpty(ip)) && (!string.IsNullOrEmpty(dns))) {
                        devIndx = DevDb.getPrinterIDByDnsName(dns);
                        if (devIndx > 0) validSN = true;
                        else {
                            validSN = false;
                            ErrorRows.Add(getString("SDE_LINE") + " " +
                                          (groupList[index].INDEX + 1) + " : " +
                                          string.Format(getString("SDE_DNS_FMTSTR_NOT"), dns) + "\n");
                            device_dns.AppendLine(getString("SDE_LINE") + " " +
                                          (groupList[index].INDEX + 1) + ", ");
                        }
                    }
                    else {
                        // Rows without a serial reach here when they give both IP and DNS, or
                        // neither.
                        validSN = false;
                        ErrorRows.Add(getString("SDE_LINE") + " " +
                                      (groupList[index].INDEX + 1) + " : " + getString("SDE_NOT_ENOUGH_INFORMATION1") + "\n");
                        device_not_enough.AppendLine(getString("SDE_LINE") + " " +
                                      (groupList[index].INDEX + 1) + ", ");
                    }

                    // Assignment needs an accepted device match, a device ID and a found group;
                    // any other row is counted in wrongGroup.
                    if ((validSN) && (devIndx != -1) && (RootGroupId != -1)) {
                        GroupDb.addGroupDevice(RootGroupId, devIndx);
                        totAssignNum = totAssignNum + 1;
                    }
                    else {
                        wrongGroup++;
                    }
                }
            }
            // Each reason gets one action-log entry and one summary block: the collected line
            // numbers followed by that reason's localized text.
            if (ErrorRow.Length > 0) {
                ActionLog.addActionLog(GS, "SDE_DEVICES", "SDE_GROUP", ErrorRow + getString("SDE_GROUP_NOT_ASSIGNED"), getRemoteUserID(), DateTime.Now, getRemoteUserAddress());
                logError.AppendLine(ErrorRow + getString("SDE_GROUP_NOT_ASSIGNED"));
            }
            if (group_toolong.Length > 0) {
                ActionLog.addActionLog(GS, "SDE_DEVICES", "SDE_GROUP", group_toolong + getString("SDE_GROUP_NOT_ASSIGNED1"), getRemoteUserID(), DateTime.Now, getRemoteUserAddress());
                logError.AppendLine(group_toolong + getString("SDE_GROUP_NOT_ASSIGNED1"));
            }
            if (group_notfound.Length > 0) {
                ActionLog.addActionLog(GS, "SDE_DEVICES", "SDE_GROUP", group_notfound + getString("SDE_GROUP_NOT_AVAILABLE"), getRemoteUserID(), DateTime.Now, getRemoteUserAddress());
                logError.AppendLine(group_notfound + getString("SDE_GROUP_NOT_AVAILABLE"));
            }
            if (device_serialConflictIP.Length > 0) {
                ActionLog.addActionLog(GS, "SDE_DEVICES", "SDE_GROUP", device_serialConflictIP + getString("SDE_GROUP_NOT_ASSIGNED2"), getRemoteUserID(), DateTime.Now, getRemoteUserAddress());
                logError.AppendLine(device_serialConflictIP + getString("SDE_GROUP_NOT_ASSIGNED2"));
            }
            if (device_serialConflictDns.Length > 0) {
                ActionLog.addActionLog(GS, "SDE_DEVICES", "SDE_GROUP", device_serialConflictDns + getString("SDE_GROUP_NOT_ASSIGNED3"), getRemoteUserID(), DateTime.Now, getRemoteUserAddress());
                logError.AppendLine(device_serialConflictDns + getString("SDE_GROUP_NOT_ASSIGNED3"));
            }
            if (device_serialIP.Length > 0) {
                ActionLog.addActionLog(GS, "SDE_DEVICES", "SDE_GROUP", device_serialIP + getString("SDE_GROUP_NOT_ASSIGNED4"), getRemoteUserID(), DateTime.Now, getRemoteUserAddress());
                logError.AppendLine(device_serialIP + getString("SDE_GROUP_NOT_ASSIGNED4"));
            }
            if (device_multiple.Length > 0) {
                ActionLog.addActionLog(GS, "SDE_DEVICES", "SDE_GROUP", device_multiple + getString("SDE_MULTIPLE_ENTRIES_DATABASE1"), getRemoteUserID(), DateTime.Now, getRemoteUserAddress());
                logError.AppendLine(device_multiple + getString("SDE_MULTIPLE_ENTRIES_DATABASE1"));
            }
            if (device_serial_unknown.Length > 0) {
                ActionLog.addActionLog(GS, "SDE_DEVICES", "SDE_GROUP", device_serial_unknown + getString("SDE_SERIAL_NUMBER_IP"), getRemoteUserID(), DateTime.Now, getRemoteUserAddress());
                logError.AppendLine(device_serial_unknown + getString("SDE_SERIAL_NUMBER_IP"));
            }
            if (device_serialnumber.Length > 0) {
                ActionLog.addActionLog(GS, "SDE_DEVICES", "SDE_GROUP", device_serialnumber + getString("SDE_GROUP_NOT_ASSIGNED5"), getRemoteUserID(), DateTime.Now, getRemoteUserAddress());
                logError.AppendLine(device_serialnumber + getString("SDE_GROUP_NOT_ASSIGNED5"));
            }
            if (device_ip.Length > 0) {
                ActionLog.addActionLog(GS, "SDE_DEVICES", "SDE_GROUP", device_ip + getString("SDE_GROUP_NOT_ASSIGNED6"), getRemoteUserID(), DateTime.Now, getRemoteUserAddress());
                logError.AppendLine(device_ip + getString("SDE_GROUP_NOT_ASSIGNED6"));
            }
            if (device_dns.Length > 0) {
                ActionLog.addActionLog(GS, "SDE_DEVICES", "SDE_GROUP", device_dns + getString("SDE_GROUP_NOT_ASSIGNED7"), getRemoteUserID(), DateTime.Now, getRemoteUserAddress());
                logError.AppendLine(device_dns + getString("SDE_GROUP_NOT_ASSIGNED7"));
            }
            if (device_not_enough.Length > 0) {
                ActionLog.addActionLog(GS, "SDE_DEVICES", "SDE_GROUP", device_not_enough + getString("SDE_GROUP_NOT_ASSIGNED8"), getRemoteUserID(), DateTime.Now, getRemoteUserAddress());
                logError.AppendLine(device_not_enough + getString("SDE_GROUP_NOT_ASSIGNED8"));
            }
            // The combined summary goes to the error log only when at least one reason block was
            // added.
            if (logError.Length > 1) {
                logger.logError(logError.ToString());
            }
        }
    }
}
