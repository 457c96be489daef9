using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.ConfigurationSet.Task;
using Obrefen.CWW.CWWLib.ConfigurationSet;
using MimeZo.Domain;
using MimeZo.Models;


namespace Obrefen.CWW
{
    public partial class Devices_ConfigSets_Task_ApplyConfigurationCtrl : CWWConfigSetTaskBaseCtrl
    {
        #region intializtion
        /// <summary>
        /// Sets the task as scheduled before any child control reads it, so the page always treats
        /// the task as a scheduled policy.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            this.ConfigSetTask.cst_scheduled = true;

            // format the message box text
            string strTitle = getString("SDE_CONFIGURATION_POLICIES"); //configuration Policies
            string strTag = "<a>" + strTitle + "</a>";
            string strBoxText = getString("SDE_ACTION_BECOMES_CONFIGURATION");

            // Wraps the first occurrence of the title text inside the box message in an anchor
            // tag; if the translated message does not contain the exact title string, Replace
            // changes nothing and the text shows without a tag.
            strBoxText = strBoxText.Replace(strTitle, strTag);
            styledLabelText.Text = strBoxText;
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            this.DetailCtrl1.IdentityVisible = false;
            this.SchedulerCtrl1.ActionPerformanceVisible = false;
            this.SchedulerCtrl1.RunNowChecked = true;
        }
        #endregion

        #region EventHandler

        /// <summary>
        /// Builds one Policy from the detail, scheduler and own values, saves it, and restarts it
        /// at once when the edit-config-set interval was chosen.
        /// </summary>
        public void btnSave_Click(Object sender, EventArgs e)
        {
            PolicyManager policy = new PolicyManager();
            Policy policydata = new Policy();
            // Must run first: the branches below read cst_name, cst_type, the interval fields and
            // the ignore flag that these GetValues calls fill in.
            this.GetAllValues();

            policydata.User = getRemoteUserID();
            policydata.Lastedit = Convert.ToString(DateTime.Now);
            
            
            // With no name entered, the name and description become the localized task label plus
            // the current time, e.g. "Audit check 5/3/2024 10:15:00". An unlisted cst_type leaves
            // the name, description and Type unset.
            if (string.IsNullOrEmpty(this.ConfigSetTask.cst_name))
            {
                if (this.ConfigSetTask.cst_type == (int)JobTypes.Audit)
                {
                    policydata.PolicyName = getString("SDE_AUDIT_CHECK") + " " + DateTime.Now.ToString();
                    policydata.Description = getString("SDE_AUDIT_CHECK") + " " + DateTime.Now.ToString();
                    policydata.Type = 1;
                }
                else if (this.ConfigSetTask.cst_type == (int)JobTypes.Apply)
                {
                    policydata.PolicyName = getString("SDE_APPLY_CONFIGURATION_SET") + " " + DateTime.Now.ToString();
                    policydata.Description = getString("SDE_APPLY_CONFIGURATION_SET") + " " + DateTime.Now.ToString();
                    policydata.Type = 2;
                }
                else if (this.ConfigSetTask.cst_type == (int)JobTypes.AuditApply)
                {
                    policydata.PolicyName = getString("SDE_AUDIT_CHECK_APPLY") + " " + DateTime.Now.ToString();
                    policydata.Description = getString("SDE_AUDIT_CHECK_APPLY") + " " + DateTime.Now.ToString();
                    policydata.Type = 3;
                }
                else if (this.ConfigSetTask.cst_type == (int)JobTypes.Reset)
                {
                    policydata.PolicyName = getString("SDE_RESET_DEVICES1") + " " + DateTime.Now.ToString();
                    policydata.Description = getString("SDE_RESET_DEVICES1") + " " + DateTime.Now.ToString();
                    policydata.Type = 4;
                }
            }
            else
            {
                // A user-supplied name is kept, but the description is left unset in this branch.
                policydata.PolicyName = this.ConfigSetTask.cst_name;
                if (this.ConfigSetTask.cst_type == (int)JobTypes.Audit)
                {
                    policydata.Type = 1;
                }
                else if (this.ConfigSetTask.cst_type == (int)JobTypes.Apply)
                {
                    policydata.Type = 2;
                }
                else if (this.ConfigSetTask.cst_type == (int)JobTypes.AuditApply)
                {
                    policydata.Type = 3;
                }
                else if (this.ConfigSetTask.cst_type == (int)JobTypes.Reset)
                {
                    policydata.Type = 4;
                }
            }
            policydata.Enabled = true;
            policydata.FilterEnabled = true;
            policydata.Scheduled = true;
            // This value is overwritten from the task further down, so the setting here never
            // reaches Save.
            policydata.IgnoreNonCompliantSettings = true;
            policydata.ResultAsAttachment = true;
            policydata.ResultTypeInclusion = "1,2,3";
            policydata.PolicyResultOption.ComplianceLevel = true;



            // Both values are comma-separated ID lists held in session by the earlier selection
            // page. An empty or missing group list gives an empty PolicyGroupsList. A non-numeric
            // entry, or an empty entry from a trailing comma, makes Convert.ToInt32 throw.
            string policyGroupID = GetFromSession<string>("dev_ConfigSets_ApplyCheck_GroupID", false);
            policydata.selectedPrinters = GetFromSession<string>("dev_ConfigSets_ApplyCheck_PrinterIDs", false); 

            List<int> polgrplst = new List<int>();
            if (!string.IsNullOrEmpty(policyGroupID))
            {
                foreach (string pid in policyGroupID.Split(','))
                {
                    polgrplst.Add(Convert.ToInt32(pid));
                }
            }
            policydata.PolicyGroupsList = polgrplst;
            policydata.PolicyConfigSets = Convert.ToString(this.ConfigSetTask.cst_configSetID);

           // Added the following four segments for the PolicyApplyConfigSetID task to have the schedule correctly
            bool blnEditConfigSet = false;
            // The edit-config-set choice is turned into an unscheduled one-shot run at the current
            // time. The flag records this so the policy can be restarted after it is saved.
            if (this.ConfigSetTask.cst_intervalType == (int)SchedulerIntervalType.EDIT_CONFIG_SET)
            {
                policydata.ScheduleTimeInDate = DateTime.Now;
                policydata.IntervalType = (int)SchedulerIntervalType.ONCE_AT; 
                blnEditConfigSet = true;
                policydata.Scheduled = false;
                
            }
            else
            {
                policydata.ScheduleTimeInDate = this.ConfigSetTask.ScheduledTime;
                policydata.IntervalType = this.ConfigSetTask.cst_intervalType;
            }
            policydata.Interval = this.ConfigSetTask.cst_interval;





            policydata.IgnoreNonCompliantSettings = this.ConfigSetTask.cst_ignoreNonCompliantSettings;
            
            // Save has to come before the restart because ReStartTask uses policy.policyid, which
            // is read from the manager after the save.
            policy.Save(policydata);

            // Start the task
            // Added the following four segments for the PolicyApplyConfigSetID task to have the schedule correctly
            if (blnEditConfigSet)
            {
                CWWLib.ConfigSetTasks cstasks = new CWWLib.ConfigSetTasks(GS);
                cstasks.ReStartTask(policy.policyid,mCommunicationSystem);
            }

			// Clears the task from session before the redirect, because Response.Redirect ends the
			// request and nothing after it runs.
			ClearTaskFromSession();
            string url = "~/Devices/Printers/displayGroup.aspx?groupID=3&reloadLeft=true";
            Response.Redirect(url);
        }

        public void btnCancel_Click(Object sender, EventArgs e)
        {
			ClearTaskFromSession();
            string url = "~/Devices/Printers/displayGroup.aspx?groupID=3&reloadLeft=true";
            Response.Redirect(url);
        }
        #endregion

        #region Methods
        /// <summary>
        /// Order matters: the child controls write their fields into the shared ConfigSetTask
        /// before this control's own GetValues reads them.
        /// </summary>
        private void GetAllValues()
        {
            this.DetailCtrl1.GetValues();
            this.SchedulerCtrl1.GetValues();
            this.GetValues();
        }
        #endregion
    }
}
