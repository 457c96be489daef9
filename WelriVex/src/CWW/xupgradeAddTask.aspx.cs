using System;
using System.Web.UI.WebControls;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.Entities;
using Obrefen.CWW.CWWLib.FirmwareUpgrade;
using Obrefen.CWW.CWWLib.Logging;
using Obrefen.Gardetra.WidgetsServerControls;
using LogEntryDetailChange = Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange;

namespace Obrefen.CWW
{
    /// <summary>
    /// Final wizard page. It names the task, collects the schedule, polling and retry settings,
    /// queues the upgrade, then writes the activity and action logs.
    /// </summary>
    public class xupgradeAddTask : CWWBasePage
    {
        protected MasterPageTitleMainFrame MasterPage;
        protected Spacer Spacer1;
        protected StyledLabel lbl_link;
        protected Obrefen.VELVELIN.scheduleTask ScheduleTask1;
        protected StyledButton btn_Finish;
        protected StyledButton btn_Cancel;
        public xupgradeAddTask()
        {
            Page.Init += Page_Init;
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                var groupDB = new GroupDB(Dsn);
                MasterPage.SelectedLeftItem = "upgrades";
                // The title wording depends on whether the wizard was opened from the devices tab
                // or the wizards tab. Both titles show the group named by the groupID parameter.
                if (Request.Params["tab"] == "devices")
                {
                    MasterPage.Title =
                        LangObject.getString(LangID, "SDE_UPGRADE_PRINTERS_FMTSTR3")
                            .Replace("{0}", groupDB.getGroupNameByID(int.Parse(Request.Params["groupID"])));
                }
                else
                {
                    MasterPage.Title =
                        LangObject.getString(LangID, "SDE_UPGRADE_PRINTERS_FMTSTR4")
                            .Replace("{0}", groupDB.getGroupNameByID(int.Parse(Request.Params["groupID"])));
                }
                var valueText = $"<a rel=\"noopener noreferrer\" href=\"xupgradeStart.aspx\">{LangObject.getStringByEnumName(LangID, "SDE_UPGRADE_WIZARDS")}</a>";
                var allUpgradeStatusText = LangObject.getStringByEnumName(LangID, "SDE_STATUS_ALL_UPGRADE");
                allUpgradeStatusText = allUpgradeStatusText.Replace("%UPGRADE_WIZARDS%", valueText);
                lbl_link.Text = allUpgradeStatusText;
                // The proposed task name starts as the model name of the chosen upgrade file and
                // is then made unique among existing task names.
                var modelName = new PrinterUpgradeFileDB(Dsn).getModelNameFromUpgradeView(int.Parse(Request.Params["fileId"]));
                var taskDB = new PrinterUpgradeTaskDB(Dsn);
                var taskId = taskDB.getTaskIdByTaskName(modelName);
                // The pattern is not anchored. It matches up to the first dot that is followed by
                // digits, so "A.3.7" matches on ".3".
                var regex = new System.Text.RegularExpressions.Regex(@"(?<TaskName>.*?)\.(?<AppendedDigit>[\d]+)",
    System.Text.RegularExpressions.RegexOptions.Compiled);
                // A negative id means no task has this name, so the loop stops at the first free
                // name.
                while (taskId >= 0)
                {
                    // The new suffix is appended to the whole current name. For example, "ModelX"
                    // becomes "ModelX.1", and if that is taken it becomes "ModelX.1.2".
                    var matchResult = regex.Match(modelName);
                    if (matchResult.Success)
                    {
                        var taskName = matchResult.Groups["TaskName"].Value;
                        var appendedDigit = matchResult.Groups["AppendedDigit"].Value;
                        int appendedDigitValue;
                        if (taskName != null && int.TryParse(appendedDigit, out appendedDigitValue))
                        {
                            modelName = $"{modelName}.{++appendedDigitValue}";
                        }
                    }
                    else
                    {
                        modelName += ".1";
                    }

                    taskId = taskDB.getTaskIdByTaskName(modelName);
                }
                if (ScheduleTask1 != null)
                {
                    // The name is only assigned when the control already holds a name.
                    if (ScheduleTask1.TaskName != null)
                    {
                        ScheduleTask1.TaskName = modelName;
                    }
                }
                ScheduleTask1.StatusPollingVisible = true;
            }

            DataBind();
        }
        protected void Page_Init(object sender, EventArgs e)
        {
            InitializeComponent();
        }
        protected void btnFinish_Click(object sender, EventArgs e)
        {
            // The page's own checks run only after the control's validation passes.
            if (ScheduleTask1.isValid())
            {
                if (ScheduleTask1 != null)
                {
                    // The polling duration must be a whole multiple of the polling interval. For
                    // example, 60 and 15 pass, but 50 and 15 stop the submit and show an error on
                    // the duration validator.
                    if (int.Parse(
                            ScheduleTask1?.StatusPollingPollForADurationOfDropDownList?.SelectedValue ??
                            "0") % int.Parse(
                            ScheduleTask1?.StatusPollingPollEveryDropDownList?.SelectedValue ??
                            "0") !=
                        0)
                    {
                        if (ScheduleTask1?.StatusPollingPollForADurationOfCustomValidator != null)
                        {
                            ScheduleTask1.StatusPollingPollForADurationOfCustomValidator.IsValid =
                                false;
                            ScheduleTask1.StatusPollingPollForADurationOfCustomValidator.ErrorMessage
                                = getString("SDE_STATUS_POLLING_DURATION");
                        }
                        return;
                    }
                }
                // The device list and the credentials are taken from session, not from the form.
                // The returned id is used only for the status page redirect.
                var taskID =
                    new TaskManager().AddToUpgradeQueue(Request.Params["fileId"],
                        ScheduleTask1.PerformNow, ScheduleTask1.nextSchedTime, ScheduleTask1?.TaskName ?? "",
                        Convert.ToString(SessionGetObject("userName")),
                        Convert.ToString(SessionGetObject("password")),
                        Convert.ToString(SessionGetObject("PrinterIDList")),
                        int.Parse(ScheduleTask1?.StatusPollingPollEveryDropDownList?.SelectedValue ??
                                  "0"),
                        int.Parse(ScheduleTask1?.StatusPollingPollForADurationOfDropDownList
                                      ?.SelectedValue ?? "0"), Guid.Empty, false, getRemoteUserID(),
                        ScheduleTask1.RetryEnabled,
                        int.Parse(
                            ScheduleTask1?.NumberOfRetries?.SelectedValue ?? "0"),
                        int.Parse(
                            ScheduleTask1?.HoursBetweenRetries?.SelectedValue ?? "0"),
                        ScheduleTask1.RetryWindowEnabled, ScheduleTask1.RetryWindowStart,
                        ScheduleTask1.RetryWindowEnd);
                var fileDB = new PrinterUpgradeFileDB(Dsn);
                var upgradeStatusDB = new PrinterUpgradeStatusDB(Dsn);
                var printerDB = new PrinterUpgradeTaskDB(Dsn);
                var groupDB = new GroupDB(Dsn);
                var valuesToLog = new System.Collections.Generic.List<LogEntryDetailChange>();
                valuesToLog.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_UPGRADE_FILE",
                    string.Empty,
                    fileDB.getFileNameById(Convert.ToInt32(Request.Params["fileId"]))));
                valuesToLog.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_GROUP",
                    string.Empty,
                    groupDB.getGroupNameByID(int.Parse(Request.Params["groupID"]))));

                // The task is read back by name to list the addresses of the printers it holds.
                // For example, two rows produce "addr1,addr2" with no trailing comma.
                var taskId = printerDB.getTaskIdByTaskName(ScheduleTask1.TaskName);
                var printersData = upgradeStatusDB.getDataTableByTaskId(taskId);
                string printerIDs = "";
                for (int i = 0; i < printersData.Rows.Count; i++)
                {
                    if (i == 0)
                    {
                        printerIDs = printersData.Rows[i]["p_ipAddress"].ToString();
                    }
                    else
                    {
                        printerIDs += "," + printersData.Rows[i]["p_ipAddress"];
                    }
                }
                valuesToLog.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_PRINTERS_UPGRADE",
                    string.Empty, printerIDs));
                valuesToLog.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_TASK_NAME",
                    string.Empty,
                    ScheduleTask1.TaskName));
                valuesToLog.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_POLL_INTERVAL_MINUTES",
                    string.Empty,
                    ScheduleTask1?.StatusPollingPollEveryDropDownList?.SelectedValue ?? ""));
                valuesToLog.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_POLL_DURATION_MINUTES",
                    string.Empty,
                    ScheduleTask1?.StatusPollingPollForADurationOfDropDownList?.SelectedValue ??
                    ""));

                // For a later upgrade, the log records the date and time picked in the dropdowns.
                // For an immediate upgrade, it records the server clock instead.
                if (((RadioButton)ScheduleTask1.FindControl("rbtn_UpgradeLater")).Checked)
                {
                    valuesToLog.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_SCHEDULE_UPGRADE_TIMING",
                        string.Empty,
                        getString("SDE_UPGRADE_LATER")));
                    valuesToLog.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_SCHEDULED_DAY",
                        string.Empty,
                        ((DropDownList)ScheduleTask1.FindControl("day_dropdown")).SelectedValue));
                    valuesToLog.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_SCHEDULED_MONTH",
                        string.Empty,
                        ((DropDownList)ScheduleTask1.FindControl("month_dropdown")).SelectedValue));
                    valuesToLog.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_SCHEDULED_YEAR",
                        string.Empty,
                        ((DropDownList)ScheduleTask1.FindControl("year_dropdown")).SelectedValue));
                    valuesToLog.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_SCHEDULED_TIME",
                        string.Empty,
                        ((DropDownList)ScheduleTask1.FindControl("hour_dropdown")).SelectedValue +
                        ":" + ((DropDownList)ScheduleTask1.FindControl("minute_dropdown")).SelectedValue));
                }
                else
                {
                    valuesToLog.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_SCHEDULE_UPGRADE_TIMING",
                        string.Empty,
                        getString("SDE_UPGRADE_NOW")));
                    valuesToLog.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_SCHEDULED_DAY",
                        string.Empty, DateTime.Now.Day.ToString()));
                    valuesToLog.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_SCHEDULED_MONTH",
                        string.Empty, DateTime.Now.Month.ToString()));
                    valuesToLog.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_SCHEDULED_YEAR",
                        string.Empty, DateTime.Now.Year.ToString()));
                    // Hour and minute are not zero-padded, so 09:05 is logged as "9:5".
                    valuesToLog.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_SCHEDULED_TIME",
                        string.Empty,
                        DateTime.Now.Hour + ":" +
                        DateTime.Now.Minute));
                }

                LogAnActivity.LogUpgradePrinters(LogEntrySources.ClientApplication, getRemoteUserID(),
                    valuesToLog,
                    getRemoteUserAddress(),
                    "SDE_PRINTER_UPGRADE_SCHEDULE",
                    (short)2300, ScheduleTask1.TaskName,
                    LogEntryTypes.ME);
                // An immediate upgrade goes to the status page for the new task. A scheduled one
                // returns to the wizard start page.
                if (ScheduleTask1.PerformNow)
                {
                    ActionLog.addActionLog(GS, "SDE_DEVICES", "SDE_PRINTERS",
                        "SDE_PRINTER_UPGRADE_REQUESTED", getRemoteUserID(), DateTime.Now,
                        getRemoteUserAddress());
                    Response.Redirect(Page.ResolveUrl(
                        $"~/Wizards/Upgrade/xupgradeTaskStatus.aspx?taskId={taskID}&tab={Request.Params["tab"]}"));
                }
                else
                {
                    ActionLog.addActionLog(GS, "SDE_DEVICES", "SDE_PRINTERS",
                        "SDE_PRINTER_UPGRADE_SCHEDULED", getRemoteUserID(), DateTime.Now,
                        getRemoteUserAddress());
                    Response.Redirect(Page.ResolveUrl(
                        $"~/Wizards/Upgrade/xupgradeStart.aspx?tab={Request.Params["tab"]}"));
                }
            }
        }
        protected void btnCancel_Click(object sender, EventArgs e)
        {
            var tabName = Request.Params["tab"];
            var returnURL = Request.Params["returnUrl"];
            if (tabName == null)
            {
                tabName = "wizards";
            }
            // A return URL that fails the local check falls back to the wizard start page, so the
            // redirect never leaves the site.
            if (returnURL == null || !IsLocalUrl(returnURL))
            {
                returnURL = "~/Wizards/Upgrade/xupgradeStart.aspx";
            }
            if (tabName == "devices")
            {
                // The devices tab also needs the current group id to rebuild its view.
                Response.Redirect(returnURL + "?groupId=" + GroupID + "&tab=" + tabName);
            }
            else
            {
                Response.Redirect(returnURL + "?tab=" + tabName);
            }
        }

        /// <summary>
        /// A URL counts as local when it has no control characters, whitespace or backslashes, does
        /// not start with "//", and does not parse as an absolute URI. An empty string counts as
        /// local.
        /// </summary>
        private static bool IsLocalUrl(string url)
        {
            if (url.Length == 0)
            {
                return true;
            }
            foreach (char c in url)
            {
                if (char.IsControl(c) || char.IsWhiteSpace(c) || c == '\\')
                {
                    return false;
                }
            }
            // A "//" prefix would be taken by the browser as a link to another host.
            if (url.StartsWith("//"))
            {
                return false;
            }
            Uri absolute;
            return !Uri.TryCreate(url, UriKind.Absolute, out absolute);
        }

        private void InitializeComponent()
        {
        }
    }
}
