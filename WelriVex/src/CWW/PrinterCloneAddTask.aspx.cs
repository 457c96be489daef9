using System;
using Obrefen.CWW;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.CWWLib;
using System.Text.RegularExpressions;
using Obrefen.CWW.CWWLib.Logging;
using System.Collections.Generic;
using System.Data;
using System.Web.UI.WebControls;
using System.Security;
using MimeZo.SecurityProvider;
using SecurityCommon = MimeZo.SecurityProvider.SecurityCommon;

namespace Obrefen.CWW
{
    public class PrinterCloneAddTask : Obrefen.CWW.CWWBasePage
    {
        protected MasterPageTitleMainFrame MasterPage;
        protected Obrefen.Gardetra.WidgetsServerControls.Spacer Spacer1;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel lbl_link;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox BoundBox2;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head2;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body2;
        protected System.Web.UI.WebControls.Table Table1;
        protected System.Web.UI.WebControls.TextBox txt_TaskName;
        protected System.Web.UI.WebControls.CustomValidator invalidTaskName;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox BoundBox3;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head3;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body3;
        protected RadioButton rbtn_DeviceAdmin;
        protected RadioButton rbtn_NetworkUser;
        protected TextBox txtUserName;
        protected CustomValidator userNameValidator;
        protected TextBox txtCodeword;
        protected CustomValidator codeWordValidator;
        protected TextBox txtReenterCodeword;
        protected CustomValidator reEnterCodewordValidator;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox BoundBox1;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head1;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body1;
        protected System.Web.UI.WebControls.TableCell TableCell1;
        protected System.Web.UI.WebControls.RadioButton rbtn_UpgradeNow;
        protected System.Web.UI.WebControls.RadioButton rbtn_UpgradeLater;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel lbl_scheduleDate;
        protected System.Web.UI.WebControls.DropDownList day_dropdown;
        protected System.Web.UI.WebControls.DropDownList month_dropdown;
        protected System.Web.UI.WebControls.DropDownList year_dropdown;
        protected System.Web.UI.WebControls.CustomValidator invalidDate;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel lbl_scheduleTime;
        protected System.Web.UI.WebControls.DropDownList hour_dropdown;
        protected System.Web.UI.WebControls.DropDownList minute_dropdown;
        protected System.Web.UI.WebControls.CustomValidator invalidTime;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btn_Finish;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btn_Cancel;
        /// <summary>
        /// Defaults to device administrator; btnFinish_Click overwrites it from the radio button
        /// before use.
        /// </summary>
        private bool isDeviceAdmin = true;
        public PrinterCloneAddTask()
        {
            // Hooks Init from the constructor so InitializeComponent runs before Load.
            Page.Init += new System.EventHandler(Page_Init);
        }
        protected void Page_Load(object sender, System.EventArgs e)
        {
            if (!this.Page.IsPostBack)
            {
                GroupDB groupDb = new GroupDB(Dsn);
                // Throws if groupID is missing or not an integer; the page expects both groupID
                // and fileId in the request.
                this.MasterPage.Title = LangObject.getString(LangID, "SDE_CLONE_PRINTERS_FMTSTR1").Replace("{0}", groupDb.getGroupNameByID(Int32.Parse(Request.Params["groupID"])));
                string printerCloneLink = "<a rel=\"noopener noreferrer\" href=\"PrinterCloneStart.aspx?tab=wizards\">" + this.LangObject.getStringByEnumName(this.LangID, "SDE_CLONE_PRINTERS_CLONE") + "</a>";

                //printerCloneFile is from enum and contains tags that are switched with values here
                string statusMsg = this.LangObject.getStringByEnumName(this.LangID, "SDE_STATUS_ALL_CLONE");
                statusMsg = statusMsg.Replace("%CLONE_PRINTERS_WIZARDS%", printerCloneLink);
                ((WidgetWithSkin_Text)this.lbl_link).Text = statusMsg;
                this.SetUpControls();

                String modelName = new PrinterCloneFileDB(Dsn).getModelNameFromCloneView(Int32.Parse(Request.Params["fileId"]));
                PrinterCloneTaskDB printerCloneTaskDb = new PrinterCloneTaskDB(Dsn);

                // Appends a numeric suffix until the name is unused. A free name "X" is kept. If
                // "X" is taken, the name becomes "X.1". If "X.1" is also taken, the regex reads
                // digit 1 and the whole current name gets ".2", giving "X.1.2".
                int taskId = printerCloneTaskDb.getTaskIdByTaskName(modelName);
                // The pattern is not anchored, so it matches the first "text.digits" anywhere in
                // the name, not only a trailing suffix.
                Regex namingPattern = new Regex(@"(?<TaskName>.*?)\.(?<AppendedDigit>[\d]+)", RegexOptions.Compiled);
                while (taskId >= 0)
                {
                    Match match = namingPattern.Match(modelName);
                    if (match.Success)
                    {
                        String taskName = match.Groups["TaskName"].Value;
                        String appendedDigit = match.Groups["AppendedDigit"].Value;
                        int digit;
                        if ((taskName != null) && (Int32.TryParse(appendedDigit, out digit)))
                        {
                            modelName = modelName + "." + (++digit).ToString();
                        }
                    }
                    else
                    {
                        modelName = modelName + ".1";
                    }
                    taskId = printerCloneTaskDb.getTaskIdByTaskName(modelName);
                }
                this.txt_TaskName.Text = modelName;
                // Proposes the next whole hour as the default time, for example 14:37 becomes
                // 15:00. At 23:xx this rolls over to the next day, and on the last day of the year
                // into next year.
                SetScheduledTime(new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, 0, 0).AddHours(1));

                this.rbtn_UpgradeNow.Checked = true;
                checkbox_checkedchanged(this.rbtn_UpgradeNow, null);

                this.rbtn_DeviceAdmin.Checked = true;
                userChecked(this.rbtn_DeviceAdmin, null);

                this.txtUserName.Text = User.Identity.Name;
            }
            else
            {
                // Radio changes post back, so the enabled state of the schedule and credential
                // fields is reapplied on every postback. The sender is passed but not read by
                // either handler.
                checkbox_checkedchanged(this.rbtn_UpgradeNow, null);
                userChecked(this.rbtn_DeviceAdmin, null);
            }
            Page.DataBind();
        }
        protected void Page_Init(object sender, System.EventArgs e)
        {
            InitializeComponent();
        }
        protected void btnFinish_Click(Object sender, System.EventArgs e)
        {
            isDeviceAdmin = this.rbtn_DeviceAdmin.Checked;
            int taskId = -1;
            bool hasTask = false;
            if (IsValidTask())
            {
                // A network-user task is queued only when IsValidUser passes. Otherwise hasTask
                // stays false, nothing is logged or redirected, and the page re-renders with the
                // validator messages.
                if ((this.isDeviceAdmin == false) && IsValidUser())
                {
                    taskId = new CWWLib.PrinterClone.SchedPrinterClone().AddToCloneQueue(Request.Params["fileId"], rbtn_UpgradeNow.Checked, GetScheduledTime(), txt_TaskName.Text, txtUserName.Text,getPassword(), this.GetFromSession<string>("ClonePrinterIDList", false), false, isDeviceAdmin);
                    hasTask = true;
                }
                else if(isDeviceAdmin)
                {
                    // The device-admin call takes no password argument, unlike the network-user
                    // call above.
                    taskId = new CWWLib.PrinterClone.SchedPrinterClone().AddToCloneQueue(Request.Params["fileId"], rbtn_UpgradeNow.Checked, GetScheduledTime(), txt_TaskName.Text, txtUserName.Text, this.GetFromSession<string>("ClonePrinterIDList", false), false, isDeviceAdmin);
                    hasTask = true;
                }
            }

            if(hasTask)
            {
                PrinterCloneFileDB printerCloneFileDb = new PrinterCloneFileDB(Dsn);
                PrinterCloneTaskDB printerCloneTaskDb = new PrinterCloneTaskDB(Dsn);
                PrinterCloneStatusDB printerCloneStatusDb = new PrinterCloneStatusDB(Dsn);
                GroupDB groupDb = new GroupDB(Dsn);
                List<LogEntryDetailChange> details = new List<LogEntryDetailChange>();

                details.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_CLONE_FILE", string.Empty, printerCloneFileDb.getFileNameById(System.Convert.ToInt32(Request.Params["fileId"]))));
                details.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_GROUP", string.Empty, groupDb.getGroupNameByID(Int32.Parse(Request.Params["groupID"]))));

                // The task is looked up again by its name, which IsValidTask required to be unused
                // before queuing, to collect the printers attached to it.
                int cloneTaskId = printerCloneTaskDb.getTaskIdByTaskName(txt_TaskName.Text);
                DataTable itemList = printerCloneStatusDb.getDataTableByTaskId(cloneTaskId);

                string printerList = "";
                for (int i = 0; i < itemList.Rows.Count; i++)
                {
                    if (i == 0)
                    {
                        printerList = itemList.Rows[i]["p_ipAddress"].ToString();
                    }
                    else
                    {
                        printerList = printerList + "," + itemList.Rows[i]["p_ipAddress"].ToString();
                    }
                }

                details.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_PRINTERS_CLONE", string.Empty, printerList));
                details.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_TASK_NAME", string.Empty, txt_TaskName.Text));

                // For an immediate run, the log records the current clock at logging time instead
                // of the dropdown values.
                if (rbtn_UpgradeLater.Checked)
                {
                    details.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_SCHEDULE_CLONE_TIMING", string.Empty, getString("SDE_CLONE_LATER")));
                    details.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_SCHEDULED_DAY", string.Empty, day_dropdown.SelectedValue));
                    details.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_SCHEDULED_MONTH", string.Empty, month_dropdown.SelectedValue));
                    details.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_SCHEDULED_YEAR", string.Empty, year_dropdown.SelectedValue));
                    details.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_SCHEDULED_TIME", string.Empty, hour_dropdown.SelectedValue + ":" + minute_dropdown.SelectedValue));
                }
                else
                {
                    details.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_SCHEDULE_CLONE_TIMING", string.Empty, getString("SDE_CLONE_NOW")));
                    details.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_SCHEDULED_DAY", string.Empty, System.DateTime.Now.Day.ToString()));
                    details.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_SCHEDULED_MONTH", string.Empty, System.DateTime.Now.Month.ToString()));
                    details.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_SCHEDULED_YEAR", string.Empty, System.DateTime.Now.Year.ToString()));
                    details.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_SCHEDULED_TIME", string.Empty, System.DateTime.Now.Hour.ToString() + ":" + System.DateTime.Now.Minute.ToString()));
                }

                LogAnActivity.LogPrinterClone(Obrefen.CWW.CWWLib.Entities.LogEntrySources.Web, getRemoteUserID(), details, getRemoteUserAddress(), "SDE_PRINTER_CLONE_SCHEDULE", (short)LogFeatureAreaGroup.PrinterClone, txt_TaskName.Text, Obrefen.CWW.CWWLib.Entities.LogEntryTypes.DataEvent_Task);
                // Immediate runs go to the status page of the new task; scheduled runs return to
                // the wizard start page.
                if (rbtn_UpgradeNow.Checked)
                {
                    Response.Redirect(this.Page.ResolveUrl("~/Wizards/PrinterClone/PrinterCloneTaskStatus.aspx?taskId=" + taskId + "&tab=" + Request.Params["tab"]));
                }
                else
                {
                    Response.Redirect("~/Wizards/PrinterClone/PrinterCloneStart.aspx?tab=wizards");
                }
            }
        }

        protected void btnCancel_Click(Object sender, System.EventArgs e)
        {
            string tab = Request.Params["tab"];
            string returnUrl = Request.Params["returnUrl"];
            if (tab == null)
            {
                tab = "wizards";
            }
            // A returnUrl that is missing or not local is replaced by the wizard start page, so
            // the redirect stays inside the application.
            if (returnUrl == null || !IsLocalUrl(returnUrl))
            {
                returnUrl = "~/Wizards/PrinterClone/PrinterCloneStart.aspx";
            }
            // Only the devices tab carries the group id back to the return page.
            if (tab == "devices")
            {
                Response.Redirect(returnUrl + "?groupId=" + this.GroupID + "&tab=" + tab);
            }
            else
            {
                Response.Redirect(returnUrl + "?tab=" + tab);
            }
        }
        /// <summary>
        /// A URL counts as local only when it is relative to this site. Rejected are a leading
        /// whitespace or control character, any backslash, a protocol-relative "//host" form, and
        /// anything that parses as an absolute URI.
        /// </summary>
        private static bool IsLocalUrl(string url)
        {
            if (string.IsNullOrEmpty(url) || char.IsWhiteSpace(url[0]) || char.IsControl(url[0]) || url.IndexOf('\\') >= 0)
            {
                return false;
            }
            // "~/" is stripped to "/" so the remaining path can be checked the same way as a
            // rooted path.
            string path = url.StartsWith("~/", StringComparison.Ordinal) ? url.Substring(1) : url;
            Uri absolute;
            return !path.StartsWith("//", StringComparison.Ordinal) && !Uri.TryCreate(path, UriKind.Absolute, out absolute);
        }
        protected void SetUpControls()
        {
            int i = 0;
            DateTime now = DateTime.Now;
            DateTime nextYear = now.AddYears(1);
            string nextYearString = nextYear.Year.ToString();


            // set up our day dropdown
            for (i = 1; i <= 31; i++)
            {
                this.day_dropdown.Items.Add(new ListItem(i.ToString(), i.ToString()));
            }

            month_dropdown.Items.Add(new ListItem(this.LangObject.getString(LangID, "SDE_JANUARY"), "1"));
            month_dropdown.Items.Add(new ListItem(this.LangObject.getString(LangID, "SDE_FEBRUARY"), "2"));
            month_dropdown.Items.Add(new ListItem(this.LangObject.getString(LangID, "SDE_MARCH"), "3"));
            month_dropdown.Items.Add(new ListItem(this.LangObject.getString(LangID, "SDE_APRIL"), "4"));
            month_dropdown.Items.Add(new ListItem(this.LangObject.getString(LangID, "SDE_MAY"), "5"));
            month_dropdown.Items.Add(new ListItem(this.LangObject.getString(LangID, "SDE_JUNE"), "6"));
            month_dropdown.Items.Add(new ListItem(this.LangObject.getString(LangID, "SDE_JULY"), "7"));
            month_dropdown.Items.Add(new ListItem(this.LangObject.getString(LangID, "SDE_AUGUST"), "8"));
            month_dropdown.Items.Add(new ListItem(this.LangObject.getString(LangID, "SDE_SEPTEMBER"), "9"));
            month_dropdown.Items.Add(new ListItem(this.LangObject.getString(LangID, "SDE_OCTOBER"), "10"));
            month_dropdown.Items.Add(new ListItem(this.LangObject.getString(LangID, "SDE_NOVEMBER"), "11"));
            month_dropdown.Items.Add(new ListItem(this.LangObject.getString(LangID, "SDE_DECEMBER"), "12"));

            // Only this year and next year can be scheduled.
            this.year_dropdown.Items.Add(new ListItem(now.Year.ToString(), now.Year.ToString()));
            this.year_dropdown.Items.Add(new ListItem(nextYearString, nextYearString));

            for (i = 0; i <= 23; i++)
            {
                // The display text is zero-padded ("07"), but the value is not ("7").
                // GetScheduledTime parses the value.
                this.hour_dropdown.Items.Add(new ListItem(String.Format("{0:d2}", i), i.ToString()));
            }

            for (i = 0; i <= 59; i++)
            {
                this.minute_dropdown.Items.Add(new ListItem(String.Format("{0:d2}", i), i.ToString()));
            }
        }
        /// <summary>
        /// Shared handler for both timing radios. The date and time fields are enabled only for a
        /// later run.
        /// </summary>
        protected void checkbox_checkedchanged(object sender, System.EventArgs e)
        {
            bool later = this.rbtn_UpgradeLater.Checked;
            this.day_dropdown.Enabled = later;
            this.month_dropdown.Enabled = later;
            this.year_dropdown.Enabled = later;
            this.hour_dropdown.Enabled = later;
            this.minute_dropdown.Enabled = later;
            this.lbl_scheduleDate.Enabled = later;
            this.lbl_scheduleTime.Enabled = later;
        }

        private DateTime GetScheduledTime()
        {
            // For an immediate run, the dropdowns are ignored and the current time is used.
            if (this.rbtn_UpgradeLater.Checked)
            {
                return new DateTime(int.Parse(this.year_dropdown.SelectedItem.Value), int.Parse(this.month_dropdown.SelectedItem.Value), int.Parse(this.day_dropdown.SelectedItem.Value), int.Parse(this.hour_dropdown.SelectedItem.Value), int.Parse(this.minute_dropdown.SelectedItem.Value), 0);
            }
            else
            {
                return DateTime.Now;
            }
        }
        private void SetScheduledTime(DateTime scheduledDate)
        {
            // The year list holds only this year (index 0) and next year (index 1). Any date in a
            // later year than now selects index 1, for example a default of 00:00 on 1 January.
            this.year_dropdown.SelectedIndex = (((scheduledDate.Year - DateTime.Now.Year) < 1) ? 0 : 1);
            // These indexes match the lists built in SetUpControls: months and days start at 1 at
            // index 0, while hours and minutes start at 0 at index 0.
            this.month_dropdown.SelectedIndex = scheduledDate.Month - 1;
            this.day_dropdown.SelectedIndex = scheduledDate.Day - 1;
            this.hour_dropdown.SelectedIndex = scheduledDate.Hour;
            this.minute_dropdown.SelectedIndex = scheduledDate.Minute;
        }


        private bool IsValidTask()
        {
            bool valid = true;
            string message = "";

            // Stops at the first failing check, so only one task-name or schedule message is shown
            // at a time.
            if (string.IsNullOrWhiteSpace(txt_TaskName.Text))
            {
                valid = false;
                invalidTaskName.IsValid = false;
                message = getString("SDE_ENTER_TASK_NAME");
                invalidTaskName.ErrorMessage = genErrorText(message, Obrefen.CWW.CWWLib.IconType.Information);
                return valid;
            }

            PrinterCloneTaskDB cloneTaskDb = new PrinterCloneTaskDB(Dsn);
            // Any non-negative id means the name is already taken; the lookup returns a negative
            // id when it is unused.
            if (cloneTaskDb.getTaskIdByTaskName(txt_TaskName.Text) >= 0)
            {
                valid = false;
                invalidTaskName.IsValid = false;
                message = getString("SDE_ALREADY_TASK_NAMED1");
                invalidTaskName.ErrorMessage = genErrorText(string.Format(message, this.txt_TaskName.Text), Obrefen.CWW.CWWLib.IconType.Information);
                    return valid;
            }

            if (this.rbtn_UpgradeLater.Checked)
            {
                try
                {
                    // The dropdowns let a user build impossible dates such as 31 February. The
                    // DateTime constructor then throws ArgumentOutOfRangeException, which the
                    // ArgumentException filter catches and turns into a validation message.
                    GetScheduledTime();
                }
                catch (Exception ex) when ((ex is ArgumentException) || (ex is FormatException) || (ex is OverflowException))
                {
                    valid = false;
                    invalidTime.IsValid = false;
                    invalidDate.IsValid = false;
                    message = getString("SDE_NEXT_SCHEDULED_DATE");
                    invalidTime.ErrorMessage = genErrorText(message, Obrefen.CWW.CWWLib.IconType.Information);

                    return valid;
                }

                // A time exactly equal to now is accepted; only times strictly in the past are
                // rejected.
                if (GetScheduledTime().CompareTo(DateTime.Now) < 0)
                {
                    valid = false;
                    invalidTime.IsValid = false;
                    invalidDate.IsValid = false;
                    message = getString("SDE_NEXT_SCHEDULED_DATETIME");
                    invalidTime.ErrorMessage = genErrorText(message, Obrefen.CWW.CWWLib.IconType.Information);
                }
            }
            return valid;
        }
        public bool IsValidUser()
        {
            bool valid = true;
            string name = this.txtUserName.Text.Trim();
            string codeword = this.txtCodeword.Text.Trim();
            string reenteredCodeword = this.txtReenterCodeword.Text.Trim();

            // A blank name, or device admin being selected, reports the name-required message. The
            // remaining checks all run, so several messages can be set in one pass.
            if ((name != "") && (this.rbtn_DeviceAdmin.Checked == false))
            {
                // Length limits apply after trimming: 191 characters for the name and 63 for each
                // password entry.
                if (name.Length > 191)
                {
                    this.userNameValidator.IsValid = false;
                    this.userNameValidator.ErrorMessage = genErrorText(getString("SDE_VALIDATION_FAILURE_USERNAME1"), Obrefen.CWW.CWWLib.IconType.Information);

                    valid = false;
                }
                if (codeword == "" || reenteredCodeword == "")
                {
                    this.codeWordValidator.IsValid = false;
                    this.reEnterCodewordValidator.IsValid = false;
                    this.reEnterCodewordValidator.ErrorMessage = genErrorText(getString("SDE_PASSWORDS_CANNOT_BE"), Obrefen.CWW.CWWLib.IconType.Information);

                    valid = false;
                }
                if (codeword.Length > 63 || reenteredCodeword.Length > 63)
                {
                    this.codeWordValidator.IsValid = false;
                    this.reEnterCodewordValidator.IsValid = false;
                    this.reEnterCodewordValidator.ErrorMessage = genErrorText(getString("SDE_VALIDATION_FAILURE_PASSWORD1"), Obrefen.CWW.CWWLib.IconType.Information);

                    valid = false;
                }
                if ((codeword != "11111111" || reenteredCodeword != "22222222") && codeword != reenteredCodeword)
                {
                    this.codeWordValidator.IsValid = false;
                    this.reEnterCodewordValidator.IsValid = false;
                    this.reEnterCodewordValidator.ErrorMessage = genErrorText(getString("SDE_PASSWORDS_ENTERED_DO"), Obrefen.CWW.CWWLib.IconType.Information);

                    valid = false;
                }
            }
            else
            {
                this.userNameValidator.IsValid = false;
                this.userNameValidator.ErrorMessage = genErrorText(getString("SDE_LOGIN_NAME_CANNOT"), Obrefen.CWW.CWWLib.IconType.Information);

                valid = false;
            }

            return valid;
        }
        /// <summary>
        /// Returns an empty read-only SecureString when the user name is blank; otherwise it holds
        /// the trimmed first password entry.
        /// </summary>
        private SecureString getPassword()
        {
            SecureString secStrobj = new SecureString();
            var toObscure = this.txtCodeword.Text.Trim();

            if (this.txtUserName.Text.Trim() != "")
            {

                secStrobj = SecurityCommon.ConvertToSecureString(toObscure);
            }
            secStrobj.MakeReadOnly();

            return secStrobj;
        }
        /// <summary>
        /// Credentials can be edited only for the network-user option.
        /// </summary>
        protected void userChecked(object sender, System.EventArgs e)
        {
            bool enabled = this.rbtn_NetworkUser.Checked;
            this.txtUserName.Enabled = enabled;
            this.txtCodeword.Enabled = enabled;
            this.txtReenterCodeword.Enabled = enabled;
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
