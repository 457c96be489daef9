using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Obrefen.CWW;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.ConfigurationSet;
using Obrefen.CWW.CWWLib.ConfigurationSet.Task;
using Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.CWW
{
    public partial class Devices_ConfigSets_Task_ViewProgress : CWWConfigSetTaskBaseCtrl
    {
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            Setup_Page();
        }

        private void Setup_Page()
        {
            ConfigSetTaskBase configSetTaskBase = null;
            // The task to show comes from session state. If the session has no task, this object
            // stays null and the page redirects to the task list.
            if (Session["selectedTask"] != null)
            {
                configSetTaskBase = (ConfigSetTaskBase)Session["selectedTask"];
            }

            if (configSetTaskBase != null)
            {
                int cstID = configSetTaskBase.cst_id;

                this._LblTaskName.Text = configSetTaskBase.cst_name; 

                // The action label is taken from ConfigSetTask, not from the session task. Types
                // not listed here leave the label unchanged.
                if (ConfigSetTask.cst_type == ConfigSetTaskTypes.AuditCheckDevice)
                {
                    this._LblAction.Text = getString("SDE_AUDIT_CHECK");
                }
                else if (ConfigSetTask.cst_type == ConfigSetTaskTypes.ApplyConfigurationSet)
                {
                    this._LblAction.Text = getString("SDE_APPLY_CONFIGURATION_SET");
                }
                else if (ConfigSetTask.cst_type == ConfigSetTaskTypes.AuditCheckApplyConfig)
                {
                    this._LblAction.Text = getString("SDE_AUDIT_CHECK_APPLY");
                }
                else if (ConfigSetTask.cst_type == ConfigSetTaskTypes.ResetDevice)
                {
                    this._LblAction.Text = getString("SDE_RESET_DEVICES1");
                }

                ConfigSetTasksStatusDB sDB = new ConfigSetTasksStatusDB(Dsn);
                this.DevicesPassed.Text = sDB.GetPrinterStatusCount(cstID, (int)ConfigSetTaskPrinterStatus.Passed).ToString();
                this.DevicesSettingsNot.Text = sDB.GetPrinterStatusCount(cstID, (int)ConfigSetTaskPrinterStatus.Running).ToString();
                this.DevicesFailtures.Text = sDB.GetPrinterStatusCount(cstID, (int)ConfigSetTaskPrinterStatus.Error).ToString();

                ConfigSetTaskDetail detail = new ConfigSetTaskDetail(cstID);                

                int CurrentCount = sDB.GetPrintersComplete(cstID);
                int TotalCount = sDB.RecordCount(cstID);
                this.CurrentTotal.Text = CurrentCount.ToString() + " " + this.getString("SDE_OF") + " " + TotalCount.ToString();

                ConfigSetTasksDB cstDB = new ConfigSetTasksDB(GS.Dsn);
                Guid configSetID = ConfigSetManager.GetConfigSetIDByIntValue(configSetTaskBase.cst_configSetID);
                // Reset tasks have no configuration set, so a default label is shown instead of
                // looking up the set by its ID.
                if (ConfigSetTask.cst_type == ConfigSetTaskTypes.ResetDevice)
                {
                    this._LblConfigSetName.Text = getString("SDE_DEFAULT");
                }
                else
                {
                    this._LblConfigSetName.Text = new SmartConfigSet(configSetID, mCommunicationSystem).Identity.cs_Name;
                }
                using (IDataReader dr = cstDB.Get(cstID))
                {
                    // A task ID with no row sends the user back to the task list.
                    if (!dr.Read())
                    {
                        Response.Redirect("~/AccessControl/DeviceEdit/ConfigSetTasks.aspx");
                        return;
                    }

                    int taskStatus = 0;
                    if (dr["cst_status"] != DBNull.Value)
                    {
                        taskStatus = (int)dr["cst_status"];
                    }
                    this.StyledImage1.ImageName = ConfigSetTask.GetStatusIcon(taskStatus);
                    this._LblStatus.Text = " " + getString(ConfigSetTask.GetStatusStringEnum(taskStatus));

                    DateTime startTime = DateTime.MinValue;
                    DateTime endTime = DateTime.MinValue;

                    if (dr["cst_startTime"] != DBNull.Value)
                    {
                        startTime = (DateTime)dr["cst_startTime"];    
                    }

                    if (dr["cst_endTime"] != DBNull.Value)
                    {
                        endTime = (DateTime)dr["cst_endTime"];
                    }

                    if (startTime.CompareTo(DateTime.MinValue) == 0)
                    {
                        // task was never started
                        this._LblLastStartDate.Text = "-";
                    }
                    else
                    {
                        this._LblLastStartDate.Text = startTime.ToString();
                    }


                    // When both times are set, a positive span means the task finished. A missing
                    // end time stays at MinValue, so the span is negative, which means still
                    // running. Zero covers the case where neither time is set.
                    TimeSpan timeDifference = endTime.Subtract(startTime);

                    if (timeDifference.Ticks > 0)
                    {
                        // the task has completed
                        this._LblLastEndDate.Text = endTime.ToString();
                        this.progressIndicator.PercentComplete = 100;
                        this.PageTimer.Enabled = false;
                    }
                    else if (timeDifference.Ticks < 0)
                    {
                        // the task is still running
                        timeDifference = DateTime.Now.Subtract(startTime);

                        this._LblLastEndDate.Text = "-";
                        if (TotalCount > 0)
                        {
                            // Integer division rounds down. For example, 2 of 3 devices complete
                            // gives 66.
                            this.progressIndicator.PercentComplete = (CurrentCount * 100 / TotalCount);
                        }
                        else
                        {
                            // A running task with no device records shows as 100 percent.
                            this.progressIndicator.PercentComplete = 100;
                        }
                    }
                    else
                    {
                        // the task was started but not completed and not running now
                        this._LblLastEndDate.Text = "-";
                        this.progressIndicator.PercentComplete = 0;
                        // The timer is stopped once the task is finished or idle, so the page
                        // stops refreshing. While the task runs, the timer stays on.
                        this.PageTimer.Enabled = false;
                    }

                    // The day count is shown only when it is not zero. The "+=" adds hours,
                    // minutes and seconds to whatever text the label already has.
                    if (timeDifference.Days > 0)
                    {
                        this._LblLastStatus.Text = timeDifference.Days + " " + getString("SDE_DAYS");
                    }
                    this._LblLastStatus.Text += " " + timeDifference.Hours + " " + getString("SDE_HOURS1") + " " +
                      timeDifference.Minutes + " " + getString("SDE_MINUTES1") + " " + timeDifference.Seconds.ToString() + " " + getString("SDE_SECONDS1");

                    dr.Close();
                }


                string searchString = getString("SDE_CONFIGURATION_TASKS");
                string url = "<a href=\"../DeviceEdit/ConfigSetTasks.aspx\" rel=\"noopener noreferrer\">" + searchString + "</a>";
                string message = getString("SDE_CONFIGURATION_TASK_WILL");
                // The localized note must contain the exact text of the task-list label for the
                // link to be put in. If it doesn't, the note shows without a link.
                this.StyledLabelNote.Text = message.Replace(searchString, url);
            }
            else
            {
                Response.Redirect("~/AccessControl/DeviceEdit/ConfigSetTasks.aspx");
            }
        }
    }
}
