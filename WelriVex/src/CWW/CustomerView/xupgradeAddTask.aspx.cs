using System;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Security;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.FirmwareUpgrade;

namespace Obrefen.CWW.CustomerView
{
    public class xupgradeAddTask : CustomerViewCwwBasePage
    {
        protected MasterPage MasterPage;
        protected Spacer Spacer1;
        protected StyledLabel lbl_link;
        protected Obrefen.VELVELIN.scheduleTask ScheduleTask1;
        protected StyledButton btn_Finish;
        protected StyledButton btn_Cancel;

        public xupgradeAddTask()
        {
            this.Page.Init += new System.EventHandler(this.Page_Init);
        }

        //---------------------------------------------------------------------
        // Function:     Page_Load
        // Description:  Initialize controls
        //---------------------------------------------------------------------
        protected void Page_Load(object sender, System.EventArgs e)
        {
            if (!this.Page.IsPostBack)
            {
                GroupDB groupDB = new GroupDB(Dsn);
                this.MasterPage.Title = LangObject.getString(LangID, "SDE_UPGRADE_PRINTERS_FMTSTR3").Replace("{0}", groupDB.getGroupNameByID(Int32.Parse(Request.Params["groupID"])));
                string hyper = "<a href=\"xupgradeStart.aspx\" rel=\"noopener noreferrer\">" + LangObject.getStringByEnumName(LangID, "SDE_UPGRADE_WIZARDS") + "</a>";
                string sentence = LangObject.getStringByEnumName(LangID, "SDE_STATUS_ALL_UPGRADE");
                sentence = sentence.Replace("%UPGRADE_WIZARDS%", hyper);
                lbl_link.Text = sentence;

                string taskname = new PrinterUpgradeFileDB(Dsn).getModelNameFromUpgradeView(Int32.Parse(Request.Params["fileId"]));
                PrinterUpgradeTaskDB tasks = new PrinterUpgradeTaskDB(Dsn);
                int id = tasks.getTaskIdByTaskName(taskname);

                Regex reg = new Regex(@"(?<TaskName>.*?)\.(?<AppendedDigit>[\d]+)", RegexOptions.Compiled);
                while (id >= 0)
                {
                    Match m = reg.Match(taskname);
                    if (m.Success)
                    {
                        string modelName = m.Groups["TaskName"].Value;
                        string digitsAppended = m.Groups["AppendedDigit"].Value;
                        if (modelName != null)
                        {
                            int digits;

                            if (Int32.TryParse(digitsAppended, out digits))
                            {
                                taskname += "." + (++digits);
                            }
                        }
                    }
                    else
                    {
                        taskname += ".1";
                    }
                    id = tasks.getTaskIdByTaskName(taskname);
                }

                ScheduleTask1.TaskName = taskname;
                ScheduleTask1.StatusPollingVisible = true;
            }
            this.Page.DataBind();
        }

        //---------------------------------------------------------------------
        // Function:     Page_Init
        // Description:  Generated method, called by ASP.Net framework
        //---------------------------------------------------------------------
        protected void Page_Init(object sender, System.EventArgs e)
        {
            //
            // CODEGEN: This is a required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
        }
        //---------------------------------------------------------------------
        // Function:     btnOk_Click
        // Description:  Finish the wizard
        //---------------------------------------------------------------------
        protected void btnFinish_Click(object sender, System.EventArgs e)
        {
            if (ScheduleTask1.isValid())
            {
                if (int.Parse(ScheduleTask1?.StatusPollingPollForADurationOfDropDownList?.SelectedValue ?? "0") % int.Parse(ScheduleTask1?.StatusPollingPollEveryDropDownList?.SelectedValue ?? "0") != 0)
                {

                    if (ScheduleTask1?.StatusPollingPollForADurationOfCustomValidator != null)
                    {
                        ScheduleTask1.StatusPollingPollForADurationOfCustomValidator.IsValid = false;
                        ScheduleTask1.StatusPollingPollForADurationOfCustomValidator.ErrorMessage = getString("SDE_STATUS_POLLING_DURATION");
                    }
                    return;
                }

                TaskManager tm = new TaskManager();
                int id = tm.AddToUpgradeQueue(Request.Params["fileId"],
                                              ScheduleTask1.PerformNow,
                                              ScheduleTask1.nextSchedTime,
                                              ScheduleTask1.TaskName,
                                              Convert.ToString(SessionGetObject("userName")),
                                              Convert.ToString(SessionGetObject("password")),
                                              Convert.ToString(SessionGetObject("PrinterIDList")),
                                              Int32.Parse(ScheduleTask1?.StatusPollingPollEveryDropDownList?.SelectedValue ?? "0"),
                                              Int32.Parse(ScheduleTask1?.StatusPollingPollForADurationOfDropDownList?.SelectedValue ?? "0"),
                                              Guid.Empty,
                                              true,
                                              getRemoteUserID(),
                                              ScheduleTask1.RetryEnabled,
                                              Int32.Parse(ScheduleTask1?.NumberOfRetries?.SelectedValue ?? "0"),
                                              Int32.Parse(ScheduleTask1?.HoursBetweenRetries?.SelectedValue ?? "0"),
                                              ScheduleTask1.RetryWindowEnabled,
                                              ScheduleTask1.RetryWindowStart,
                                              ScheduleTask1.RetryWindowEnd);

                if (ScheduleTask1.PerformNow)
                {
                    ActionLog.addActionLog(GS, "SDE_DEVICES", "SDE_PRINTERS", "SDE_PRINTER_UPGRADE_REQUESTED", getRemoteUserID(), System.DateTime.Now, getRemoteUserAddress());
                    Response.Redirect(this.Page.ResolveUrl("~/Devices/CustomerView/Upgrade/xupgradeTaskStatus.aspx?taskId=" + id + "&tab=" + Request.Params["tab"]));
                }
                else
                {
                    ActionLog.addActionLog(GS, "SDE_DEVICES", "SDE_PRINTERS", "SDE_PRINTER_UPGRADE_SCHEDULED", getRemoteUserID(), System.DateTime.Now, getRemoteUserAddress());
                    Response.Redirect(this.Page.ResolveUrl("~/Devices/CustomerView/Upgrade/xupgradeStart.aspx?tab=" + Request.Params["tab"]));
                }
            }
        }
        //---------------------------------------------------------------------
        // Function:     btnCancel_Click
        // Description:  Cancel the wizard and clean up any Session variables
        //---------------------------------------------------------------------
        protected void btnCancel_Click(object sender, System.EventArgs e)
        {
            String tab = Request.Params["tab"];
            String returnUrl = Request.Params["returnUrl"];

            if (tab == null)
            {
                tab = "wizards";
            }

            if (returnUrl == null || !isLocalReturnUrl(returnUrl))
            {
                returnUrl = "~/Devices/CustomerView/Upgrade/xupgradeStart.aspx";
            }

            if (tab == "devices")
            {
                Response.Redirect(returnUrl + "?groupId=" + GroupID.ToString() + "&tab=" + tab);
            }
            else
            {
                Response.Redirect(returnUrl + "?tab=" + tab);
            }
        }

        private static bool isLocalReturnUrl(string url)
        {
            Uri parsed;
            if (String.IsNullOrEmpty(url) || Regex.IsMatch(url, @"[\x00-\x1f\\]") || !Uri.TryCreate(url, UriKind.Relative, out parsed))
            {
                return false;
            }
            string path = url.StartsWith("~") ? url.Substring(1) : url;
            return !path.StartsWith("//");
        }

        private void InitializeComponent()
        {
        }
    }//End Of Class xupgradeAddTask
}//End Of Namespace Obrefen.CWW.CustomerView
