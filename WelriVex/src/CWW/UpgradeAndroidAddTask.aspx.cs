using System;
using System.Collections.Generic;
using System.Web.UI.WebControls;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.AndroidUpgrade;
using Obrefen.CWW.CWWLib.Entities;
using Obrefen.Net.Address;
using Obrefen.Gardetra.WidgetsServerControls;
using System.Text.RegularExpressions;
using System.IO;

namespace Obrefen.CWW
{
    public partial class UpgradeAndroidAddTask : CWWBasePage
    {
        /// <summary>
        /// The page hooks its own Init event here so Page_Init runs InitializeComponent before any
        /// control events fire.
        /// </summary>
        public UpgradeAndroidAddTask()
        {
            this.Page.Init += new EventHandler(Page_Init);
        }

        protected void Page_Load(object sender, EventArgs e)
        {

            if (!Page.IsPostBack)
            {
                if (GS.gs_IsAndroidEnabled == false)
                {
                    Response.Redirect(this.Page.ResolveUrl("~/home.aspx"));
                }
                // set up the control layout and labels
                GroupDB objectGroup = new GroupDB(Dsn);
                MasterPage.Title = LangObject.getString(LangID, "SDE_UPGRADE_ANDROID_TABLETS6").Replace("{0}", objectGroup.getGroupNameByID(int.Parse(Request.Params["groupID"])));
                // link back to the upgrade start page
                string UpgradeWizardsStr = "<a rel=\"noopener noreferrer\" href=\"UpgradeAndroidStart.aspx?tab=wizards\">" + LangObject.getStringByEnumName(LangID, "SDE_UPGRADE_ANDROID_TABLETS7") + "</a>";
                string tmpStr = LangObject.getStringByEnumName(LangID, "SDE_STATUS_ALL_UPGRADE");
                // create a string to parse
                tmpStr = tmpStr.Replace("%UPGRADE_WIZARDS%", UpgradeWizardsStr);
                // style the control to display the link
                ((Obrefen.Gardetra.WidgetsServerControls.WidgetWithSkin_Text)this.lbl_link).Text = tmpStr;

                SetUpControls();

                UpgradeAndroidFile oUpgradeFile = new UpgradeAndroidFile(new GlobalSettings());
                UpgradeAndroidFileData oData = oUpgradeFile.GetUpgradeAndroidFileData(Convert.ToInt32(Request.Params["fileId"]));
                string strTaskName = Path.GetFileNameWithoutExtension(oData.AupFileName);
                UpgradeAndroidTask oTask = new UpgradeAndroidTask(new GlobalSettings());
                UpgradeAndroidTaskData oData1 = oTask.GetTaskDataByName(strTaskName);

                // The lazy TaskName group takes everything before the first dot that is followed
                // by digits, and the digits run to the end of the match.
                Regex taskRegex = new Regex("(?<TaskName>.*?)\\.(?<AppendedDigit>[\\d]+)", RegexOptions.Compiled);

                // Keeps bumping the numeric suffix until no task with the candidate name exists,
                // so the proposed name is always unused at the moment the page loads. Example:
                // "fw" is taken, so try "fw.1"; if that is taken too, "fw.2".
                while (oData1 != null)
                {
                    Match matchTaskName = taskRegex.Match(strTaskName);
                    // A name with no dot-digits part gets ".1" appended; one that already has it
                    // gets the number incremented instead of growing another suffix.
                    if (matchTaskName.Success)
                    {
                        string appendedTaskName = matchTaskName.Groups["TaskName"].Value;
                        string appendedDigit = matchTaskName.Groups["AppendedDigit"].Value;
                        int nextNumber;
                        // If the digits overflow an int, TryParse fails and ".1" is appended
                        // instead, so the name still changes on every pass.
                        if (appendedTaskName != null && int.TryParse(appendedDigit, out nextNumber))
                        {
                            nextNumber++;

                            strTaskName = appendedTaskName + "." + nextNumber.ToString();
                        }
                        else
                        {
                            strTaskName += ".1";
                        }
                    }
                    else
                    {
                        strTaskName += ".1";
                    }
                    oData1 = oTask.GetTaskDataByName(strTaskName);
                }                

                this.txt_TaskName.Text = strTaskName;
                // The default "later" time is the next whole hour. Example: at 14:37 the dropdowns
                // are set to 15:00 today; at 23:37 it rolls over into the next day.
                SetScheduledTime(new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, 0, 0).AddHours(1));
                rbtn_UpgradeNow.Checked = true;
                // Called directly because setting Checked in code raises no change event; this
                // disables the date and time controls to match "upgrade now".
                checkbox_checkedchanged(rbtn_UpgradeNow, null);
            }
            // Runs on every request, including postbacks, so data-bound expressions in the markup
            // are refreshed each time.
            this.Page.DataBind();
        }

        protected void Page_Init(object sender, EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
        }

        #region Web Form Designer generated code
        private void InitializeComponent()
        {
        }
        #endregion

        protected void btnFinish_Click(object sender, EventArgs e)
        {
            // validate the task
            if (IsValidTask())
            {
                // task object to be saved
                UpgradeAndroidTaskData oData = new UpgradeAndroidTaskData();
                // set its values
                oData.TaskName = this.txt_TaskName.Text;
                oData.UpgradeFileID = Convert.ToInt32(Request.Params["fileId"]);
                // Both the task and each printer start as Pending; the task is stored together
                // with its per-printer status rows in a single insert call.
                oData.TaskStatus = AndroidTaskStatusType.Pending;
                oData.ScheduledTime = GetScheduledTime();
                // store selected printers
                string[] printerIDList = this.GetFromSession<string>("AndroidPrinterIDList", false).Split(new char[] { ',' });
                List<UpgradeAndroidStatusData> StatusList = new List<UpgradeAndroidStatusData>();
                foreach (string printer in printerIDList)
                {
                    UpgradeAndroidStatusData oStatusData = new UpgradeAndroidStatusData();
                    oStatusData.PrinterID = Convert.ToInt32(printer);
                    oStatusData.UpgradeStatus = AndroidDeviceUpgradeStatusType.Pending;
                    StatusList.Add(oStatusData);
                }
                oData.PrinterStatusList = StatusList;

                UpgradeAndroidTask oTask = new UpgradeAndroidTask(new GlobalSettings());
                oTask.InsertNewAndroidUpgradeTask(oData);

                // return to the upgrade wizard page
                Response.Redirect("~/Wizards/UpgradeAndroid/UpgradeAndroidStart.aspx?tab=wizards");
            }
        }
        protected void btnCancel_Click(object sender, EventArgs e)
        {
            // retrieve the group id and return url to figure out where we need to go back to
            string tab = Request.Params["tab"];
            string returnURL = Request.Params["returnUrl"];
            if (tab == null)
            {
                tab = "wizards";
            }
            // Only app-relative or root-relative paths are accepted as the return target; anything
            // else falls back to the start page, so the redirect cannot leave the site.
            if (!IsLocalUrl(returnURL))
            {
                returnURL = "~/Wizards/UpgradeAndroid/UpgradeAndroidStart.aspx";
            }

            if (tab == "devices")
            {
                // The devices tab needs the group id to show the same group again; every other tab
                // only carries the tab name.
                Response.Redirect(returnURL + "?groupId=" + GroupID + "&tab=" + tab);
            }
            else
            {
                Response.Redirect(returnURL + "?tab=" + tab);
            }
        }

        /// <summary>
        /// Accepts "~/x" and "/x" but rejects "//host" and "/\host", which browsers treat as links
        /// to another host. Null or empty returns false.
        /// </summary>
        private static bool IsLocalUrl(string url)
        {
            if (string.IsNullOrEmpty(url))
            {
                return false;
            }
            string path = url.StartsWith("~/") ? url.Substring(1) : url;
            return path.StartsWith("/") && !path.StartsWith("//") && !path.StartsWith("/\\");
        }

        protected void SetUpControls()
        {
            // set up the scheduled time dropdowns
            int i = 0;
            DateTime oDateTimeNow = System.DateTime.Now;
            // The year list offers only the current year and the next one, which SetScheduledTime
            // depends on when it picks index 0 or 1.
            DateTime oDatePlus12 = oDateTimeNow.AddYears(1);
            string year_plus_12 = oDatePlus12.Year.ToString();

            // Day 31 is offered for every month; an impossible date such as 31 February is
            // rejected later when the DateTime is built.
            for (i = 1; i <= 31; i++)
            {
                this.day_dropdown.Items.Add(new ListItem(i.ToString(), i.ToString()));
            }
            this.month_dropdown.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_JANUARY"), "1"));
            this.month_dropdown.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_FEBRUARY"), "2"));
            this.month_dropdown.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_MARCH"), "3"));
            this.month_dropdown.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_APRIL"), "4"));
            this.month_dropdown.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_MAY"), "5"));
            this.month_dropdown.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_JUNE"), "6"));
            this.month_dropdown.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_JULY"), "7"));
            this.month_dropdown.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_AUGUST"), "8"));
            this.month_dropdown.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_SEPTEMBER"), "9"));
            this.month_dropdown.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_OCTOBER"), "10"));
            this.month_dropdown.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_NOVEMBER"), "11"));
            this.month_dropdown.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_DECEMBER"), "12"));
            this.year_dropdown.Items.Add(new ListItem(oDateTimeNow.Year.ToString(), oDateTimeNow.Year.ToString()));
            this.year_dropdown.Items.Add(new ListItem(year_plus_12, year_plus_12));
            for (i = 0; i <= 23; i++)
            {
                // The text is zero-padded for display but the value stays a plain number, so
                // index, value and hour are the same.
                this.hour_dropdown.Items.Add(new ListItem(String.Format("{0:d2}", i), i.ToString()));
            }
            for (i = 0; i <= 59; i++)
            {
                this.minute_dropdown.Items.Add(new ListItem(String.Format("{0:d2}", i), i.ToString()));
            }
        }
        protected void checkbox_checkedchanged(object sender, EventArgs e)
        {
            bool isEnabled = rbtn_UpgradeLater.Checked;

            this.day_dropdown.Enabled = isEnabled;
            this.month_dropdown.Enabled = isEnabled;
            this.year_dropdown.Enabled = isEnabled;
            this.hour_dropdown.Enabled = isEnabled;
            this.minute_dropdown.Enabled = isEnabled;
            this.lbl_scheduleDate.Enabled = isEnabled;
            this.lbl_scheduleTime.Enabled = isEnabled;
        }

        /// <summary>
        /// With "upgrade now" the current time is returned, so IsValidTask skips its past-time
        /// check in that case.
        /// </summary>
        private DateTime GetScheduledTime()
        {
            if (this.rbtn_UpgradeLater.Checked)
            {
                return new DateTime(int.Parse(this.year_dropdown.SelectedItem.Value),
                    int.Parse(this.month_dropdown.SelectedItem.Value),
                    int.Parse(this.day_dropdown.SelectedItem.Value),
                    int.Parse(this.hour_dropdown.SelectedItem.Value),
                    int.Parse(this.minute_dropdown.SelectedItem.Value),
                    0);
            }
            else
            {
                return DateTime.Now;
            }
        }

        private void SetScheduledTime(DateTime scheduledDate)
        {
            // The selected indexes depend on the item order built in SetUpControls: months 1 to 12
            // at indexes 0 to 11, days 1 to 31 at 0 to 30, and hours and minutes at their own
            // values.
            this.year_dropdown.SelectedIndex = ((scheduledDate.Year - System.DateTime.Now.Year) < 1) ? 0 : 1;
            this.month_dropdown.SelectedIndex = scheduledDate.Month - 1;
            this.day_dropdown.SelectedIndex = scheduledDate.Day - 1;
            this.hour_dropdown.SelectedIndex = scheduledDate.Hour;
            this.minute_dropdown.SelectedIndex = scheduledDate.Minute;
        }

        /// <summary>
        /// Checks the task name first, then the schedule, and stops at the first failure so only
        /// one validator message is shown at a time.
        /// </summary>
        private bool IsValidTask()
        {
            bool validTask = true;
            string errMsg = string.Empty;
            // check that a name was entered
            if (String.IsNullOrWhiteSpace(this.txt_TaskName.Text))
            {
                validTask = false;
                this.invalidTaskName.IsValid = false;
                errMsg = getString("SDE_ENTER_TASK_NAME");
                this.invalidTaskName.ErrorMessage = genErrorText(errMsg);                
                return validTask;
            }

            // validate that the name is not already used
            UpgradeAndroidTask oNameTest = new UpgradeAndroidTask(new GlobalSettings());
            int testTaskID = 0;
            // The name is trimmed before lookup here but stored untrimmed in btnFinish_Click.
            UpgradeAndroidTaskData oExistingTask = oNameTest.GetTaskDataByName(this.txt_TaskName.Text.Trim());
            if (null != oExistingTask)
            {
                testTaskID = oExistingTask.TaskID;
            }

            if (testTaskID > 0)
            {
                validTask = false;
                this.invalidTaskName.IsValid = false;
                this.invalidTaskName.ErrorMessage = genErrorText(string.Format(LangObject.getString(LangID, "SDE_ALREADY_TASK_NAMED1"), this.txt_TaskName.Text));                
                return validTask;
            }

            // validate the datetime
            if (rbtn_UpgradeLater.Checked)
            {
                try
                {
                    // A trial call so an impossible date from the dropdowns, which makes the
                    // DateTime constructor throw ArgumentOutOfRangeException, is reported as a
                    // validation error instead of an unhandled exception.
                    GetScheduledTime();
                }
                catch (ArgumentException)
                {
                    validTask = false;
                    this.invalidTime.IsValid = false;
                    this.invalidDate.IsValid = false;
                    errMsg = getString("SDE_NEXT_SCHEDULED_DATE");
                    this.invalidTime.ErrorMessage = genErrorText(errMsg);                   
                    return validTask;
                }
                catch (FormatException)
                {
                    validTask = false;
                    this.invalidTime.IsValid = false;
                    this.invalidDate.IsValid = false;
                    errMsg = getString("SDE_NEXT_SCHEDULED_DATE");
                    this.invalidTime.ErrorMessage = genErrorText(errMsg);                    
                    return validTask;
                }
                catch (OverflowException)
                {
                    validTask = false;
                    this.invalidTime.IsValid = false;
                    this.invalidDate.IsValid = false;
                    errMsg = getString("SDE_NEXT_SCHEDULED_DATE");
                    this.invalidTime.ErrorMessage = genErrorText(errMsg);                    
                    return validTask;
                }
                // A time that has already passed, including earlier today, is rejected; the
                // message goes to the time validator while both validators are marked invalid.
                if (GetScheduledTime().CompareTo(DateTime.Now) < 0)
                {
                    validTask = false;
                    this.invalidTime.IsValid = false;
                    this.invalidDate.IsValid = false;
                    errMsg = getString("SDE_NEXT_SCHEDULED_DATETIME");
                    this.invalidTime.ErrorMessage = genErrorText(errMsg);                    
                }
            }
            return validTask;
        }
    }
}
