using System;
using System.Collections.Generic;
using System.Data;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Optimization;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.ConfigurationSet;
using Obrefen.CWW.CWWLib.ConfigurationSet.Task;
using Obrefen.CWW.CWWLib.ConfigurationSet.Security;
using Obrefen.CWW.Controls;
using WelriVex;
using Group = Obrefen.CWW.CWWLib.Group;

namespace Obrefen.CWW
{
	public partial  class Devices_ConfigSets_Task_ConfigSetTaskWizardCtrl : Obrefen.CWW.CWWConfigSetTaskBaseCtrl
	{
		private CSTaskWizardStep _WizardStep;

		protected override void OnInit(EventArgs e)
		{
			base.OnInit(e);

			if(Request.QueryString["Step"] != null)
			{
				// The Step query value is cast to the enum without a range check; only
				// PrinterExpressions changes the start step.
				_WizardStep = (CSTaskWizardStep)Convert.ToInt32(Request.QueryString["Step"].ToString());
			}
			if(_WizardStep == CSTaskWizardStep.PrinterExpressions )
			{
				// Index 1 assumes the expression step is second in the wizard's step list.
				TaskWizard.ActiveStepIndex=1;
			}
	
			_CustomValidator.ServerValidate += new ServerValidateEventHandler(_CustomValidator_ServerValidate);
			// The validator is added at run time so that Page.Validate and Page.IsValid include
			// its ServerValidate result.
			this.Controls.Add(_CustomValidator);

			TaskWizard.NextButtonClick += new WizardNavigationEventHandler(TaskWizard_NextButtonClick);
			TaskWizard.PreviousButtonClick += new WizardNavigationEventHandler(TaskWizard_PreviousButtonClick);
			TaskWizard.FinishButtonClick += new WizardNavigationEventHandler(TaskWizard_FinishButtonClick);
			TaskWizard.CancelButtonClick += new EventHandler(TaskWizard_CancelButtonClick);

			PrinterExpressionsCtrl1.OnEditChange += new EventHandler(PrinterExpressionsCtrl1_OnEditChange);
		}

		private void TaskWizard_CancelButtonClick(object sender, EventArgs e)
		{
			Response.Redirect("~/AccessControl/DeviceEdit/ConfigSetTasks.aspx");
		}

		CustomValidator _CustomValidator = new CustomValidator();
		/// <summary>
		/// Reads the current step into ConfigSetTask first, so the name check sees the value just
		/// typed.
		/// </summary>
		private void _CustomValidator_ServerValidate(object source, ServerValidateEventArgs args)
		{
			GetValues();

			if(this.TaskWizard.ActiveStep.ID=="_StepIdentity")
			{
				if (!ConfigSetTask.IsValidName(ConfigSetTask))
				{
					_CustomValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_TASK_SAME_NAME"));
					args.IsValid = false;
				}
			}

			if(this.TaskWizard.ActiveStep.ID=="_StepPrinterExpression")
			{
				// These child checks do not set args.IsValid; only the name check fails this
				// validator.
				this.PrinterExpressionsCtrl1.ValidateExpressions(_ChkPrinterExpressions.Checked);
			}
			
			if(this.TaskWizard.ActiveStep.ID == "_StepPrinterGroup")
			{
				this.SelectedGroupsCtrl1.ValidateGroups(_ChkSelectedPrinters.Checked);
			
				// When neither printer groups nor expressions are chosen, the group control checks
				// for that combination itself.
				if(!_ChkSelectedPrinters.Checked && !_ChkPrinterExpressions.Checked)
				{
					this.SelectedGroupsCtrl1.ValidateGroupsAndExpression();
				}
			}

			if(this.TaskWizard.ActiveStep.ID == "_StepSchedule")
			{
				this.SchedulerCtrl1.IsValidDate();
			}
			if(this.TaskWizard.ActiveStep.ID == "_StepAuditNotification")
			{
				this.AuditNotification1.IsValid();
			}
		}

		private void PrinterExpressionsCtrl1_OnEditChange(object sender, EventArgs e)
		{
			GetValues();
		}
		
		#region Events Handler

		/// <summary>
		/// Validate runs before GetValues here, while Next runs them in the reverse order.
		/// </summary>
		private void TaskWizard_FinishButtonClick(object sender, WizardNavigationEventArgs e)
		{
			this.Page.Validate();
			GetValues();
            if (Save())
			{
				if(this._ChkRunNow.Checked)
				{	
					ConfigSetTasks oConfigSetTasks = new ConfigSetTasks(this.GS);
					// With Run now checked, the saved task is restarted by its cst_id right after
					// queuing.
					oConfigSetTasks.ReStartTask(ConfigSetTask.cst_id, this.mCommunicationSystem);
					// Blocks the request for two seconds before clearing the session and
					// redirecting.
					System.Threading.Thread.Sleep(2000);
				}
				// The session task is cleared only after a successful save; a failed save keeps
				// the wizard data.
				ClearTaskFromSession();
				Response.Redirect("~/AccessControl/DeviceEdit/ConfigSetTasks.aspx");
			}
		}

		private void TaskWizard_PreviousButtonClick(object sender, WizardNavigationEventArgs e)
		{
			GetValues();
			if(this.TaskWizard.ActiveStepIndex != 0)
			{
					// Moves back one step by hand, with index 0 as the lower bound.
					this.TaskWizard.ActiveStepIndex --;
			}
		}

		private void TaskWizard_NextButtonClick(object sender, WizardNavigationEventArgs e)
		{	
			GetValues();
			this.Page.Validate();
			e.Cancel = !this.Page.IsValid;
		}
		#endregion

		#region Save

		private bool Save()
		{
			GetValues();
			if (this.Page.IsValid)
			{
				// LOGON_USER is empty when the site allows anonymous access.
				ConfigSetTask.cst_user = Request.ServerVariables.Get("LOGON_USER");;
				ConfigSetTask.cst_lastedit = System.DateTime.Now;
				int groupID;
				
				// Get expression's group ID 
				groupID = this.getGroupIDExpression();
				SchedConfigSet schedSet = new SchedConfigSet(this.GS);
				// A value of -1 means the expression filter did not validate, so no expression
				// group is saved or linked.
				if (groupID !=-1)
				{
					// Save Printer Expressions
					this.PrinterExpressionsCtrl1.SaveExpressions(groupID);
					// Save Task ->Groups
					ConfigSetTaskGroup cstg = new ConfigSetTaskGroup();
					cstg.GroupID = groupID;
					// Groups was cleared in GetValues on the group step, so the expression group
					// is added on top of the chosen groups.
					this.ConfigSetTask.Groups.Add(cstg);
				}

                schedSet.AddToConfigSetQueue(this.ConfigSetTask, null);
				// Stores the id from the queued task, so a later save in this session takes the
				// existing-task branch of getGroupIDExpression.
				this.ConfigSetTaskID = this.ConfigSetTask.cst_id;
				return true;
			}
			return false;
		}
		
		public int getGroupIDExpression()
		{
			// Returns -1 when expressions fail validation; otherwise the group that holds them.
			int groupID = -1;
			
			if(this.PrinterExpressionsCtrl1.ValidateExpressions(_ChkPrinterExpressions.Checked))
			{
				// Save Definition
				if (this.ConfigSetTaskID == -1)
				{
					Group group = new Group(this.GS);
					groupID = group.CreateNewGroupWithDefaultSettings("CSTask Expression ", 5);
					
				}
				else
				{
					// Retrieve Definition ID
					groupID = ConfigSetTask.GetExpressionGroupID(ConfigSetTaskID);
				}
			}
			return groupID;
		}
		#endregion
				
		#region Bind


		protected override void OnPreRender(EventArgs e)
		{
			// The list is filled once; after that the items come back from view state on postback.
			if(this._DdConfigSet.Items.Count == 0)
			{
				foreach(DataRow r in ConfigurationSetDB.GetList(this.GS.Dsn).Rows)
				{
					// Both the name and the id are sanitized before they become list items.
					this._DdConfigSet.Items.Add(new ListItem((SanitizerCenter.GetSafeHtmlFragment(r["cs_Name"].ToString())), (SanitizerCenter.GetSafeHtmlFragment(r["cs_configsetID"].ToString()))));
				}
			}
			
			base.OnPreRender(e);
			// Check enable/disable of expression and group
			this._ChkPrinterExpressions.Attributes.Add("OnClick", "if(this.checked) {" + PrinterExpressionsCtrl1.GetEnableDisabledJS(true) + "} else {" + PrinterExpressionsCtrl1.GetEnableDisabledJS(false) + "}");
			
			PrinterExpressionsCtrl1.SetEnableDisabled(_ChkPrinterExpressions.Checked);

			this._ChkSelectedPrinters.Attributes.Add("OnClick", "if(this.checked) {" + SelectedGroupsCtrl1.GetEnableDisabledJS(true) + "} else {" + SelectedGroupsCtrl1.GetEnableDisabledJS(false) + "}");

			this.SelectedGroupsCtrl1.SetEnableDisabled(this._ChkSelectedPrinters.Checked);
      
			string numberFormat = getString("SDE_QUICK_SETUP_CONFIGURATION");
			// The step numbers are 1-based, for example "3" and "5" on the third of five steps.
			Object[] args = {Convert.ToString(this.TaskWizard.ActiveStepIndex + 1), this.TaskWizard.WizardSteps.Count.ToString()};

			// The "$" path finds the labels inside the wizard's header template.
			StyledLabel title = (StyledLabel)TaskWizard.FindControl("HeaderContainer$_LblHeaderLabel");
			StyledLabel subTitle = (StyledLabel)TaskWizard.FindControl("HeaderContainer$_LblSubHeader");
			title.Text = string.Format(numberFormat, args);

			switch(TaskWizard.ActiveStep.ID)
			{
				case "_StepIdentity":
					// The subtitle gets the resource key itself, not a looked-up string.
					subTitle.Text = "SDE_ENTER_IDENTITY_CONFIGURATION";
					break;
				case "_StepPrinterExpression":
					subTitle.Text = "SDE_ENTER_WHETHER_WOULD";
					break;
				case "_StepPrinterGroup":
					subTitle.Text = "SDE_ENTER_WHETHER_WOULD1";
					break;
				case "_StepSchedule":
					subTitle.Text = "SDE_ENTER_WHEN_WOULD";
					break;
				case "_StepAdminAccess":
					subTitle.Text = "SDE_ENTER_ADMINISTRATOR_CREDENTIALS";
					break;
				case "_StepSnmpAccess":
					subTitle.Text = "SDE_ENTER_SNMP_CREDENTIALS";
					break;
				case "_StepFinish":
					subTitle.Text = "SDE_HAVE_COMPLETED_SETTING";
					break;
			}
		}

		public override void SetValues()
		{
			// Expression
			this._ChkPrinterExpressions.Checked = ConfigSetTask.cst_filterEnabled;

			// Group
			this._ChkSelectedPrinters.Checked = ConfigSetTask.cst_groupsEnabled;

			// Access
			this.AdminAccessCtrl1.AccessMode = ConfigSetTask.AdminAccess.UserAccessMode;
			this.AdminAccessCtrl1.AdminUserName = ConfigSetTask.AdminAccess.AdminUserName;
			this.AdminAccessCtrl1.CurrentAdminPassword = ConfigSetTask.AdminAccess.CurrentAdminPassword;

			// The credential steps are removed from the wizard in GetValues, so these fields only
			// carry the stored values.
			this.SNMPAccessCtrl1.AccessMode = (Obrefen.CWW.Discovery.ConfigSet.UserAccessMode)ConfigSetTask.SNMPAccess.UserAccessMode;

			// The protocol is read only when some SNMP access is set.
			if(ConfigSetTask.SNMPAccess.UserAccessMode != (int)Discovery.ConfigSet.UserAccessMode.NoAccessToPrinter)
			{
				this.SNMPAccessCtrl1.SelectedProtocol = ConfigSetTask.SNMPAccess.DiscoProtocol;
			}

			if(ConfigSetTask.SNMPAccess.DiscoProtocol == (int)Discovery.SnmpAccessType.SNMPv1v2)
			{
				this.SNMPAccessCtrl1.GetCommunityName = ConfigSetTask.SNMPAccess.GetCommName;
				this.SNMPAccessCtrl1.SetCommunityName = ConfigSetTask.SNMPAccess.SetCommName;
				this.SNMPAccessCtrl1.TrapCommunityName = ConfigSetTask.SNMPAccess.TrapCommName;
			}

			else if(ConfigSetTask.SNMPAccess.DiscoProtocol == (int)Discovery.SnmpAccessType.SNMPv3)
			{
				this.SNMPAccessCtrl1.SNMPv3UserName = ConfigSetTask.SNMPAccess.UserName;
				this.SNMPAccessCtrl1.SNMPv3ContextName = ConfigSetTask.SNMPAccess.ContextName;
				this.SNMPAccessCtrl1.SNMPv3AuthenMode = ConfigSetTask.SNMPAccess.AuthMode;

				this.SNMPAccessCtrl1.SelectedAccessMethod = ConfigSetTask.SNMPAccess.AuthMode;
				if(this.SNMPAccessCtrl1.SelectedAccessMethod == (int)Obrefen.CWW.Discovery.m_AuthProtocol.md5)
				{
					this.SNMPAccessCtrl1.AuthenticationKeys = ConfigSetTask.SNMPAccess.AuthKey;
					this.SNMPAccessCtrl1.PrivacyKey = ConfigSetTask.SNMPAccess.PrivacyKey;
				}
				if(this.SNMPAccessCtrl1.SelectedAccessMethod == (int)Obrefen.CWW.Discovery.m_AuthProtocol.sha1)
				{
					this.SNMPAccessCtrl1.AuthenticationPassword = ConfigSetTask.SNMPAccess.AuthCodeword;
					this.SNMPAccessCtrl1.PrivacyPassword = ConfigSetTask.SNMPAccess.PrivacyCodeword;
				}
			}
			base.SetValues();
		}

		public override void GetValues()
		{
			// The admin, SNMP and audit steps are removed on every call, so their branches below
			// never match.
			if(TaskWizard.WizardSteps.Contains(_StepAdminAccess))
				TaskWizard.WizardSteps.Remove(_StepAdminAccess);
			if(TaskWizard.WizardSteps.Contains(_StepSnmpAccess))
				TaskWizard.WizardSteps.Remove(_StepSnmpAccess);
			if(TaskWizard.WizardSteps.Contains(_StepAuditNotification))
				TaskWizard.WizardSteps.Remove(_StepAuditNotification);

	
			// Only the active step's fields are read; values from other steps stay as earlier
			// postbacks left them.
			if(this.TaskWizard.ActiveStep.ID=="_StepIdentity")
			{
				DetailsCtrl.GetValues();
			}
			if(this.TaskWizard.ActiveStep.ID == "_StepSchedule")
			{
				this.SchedulerCtrl1.GetValues();
			}

			if(this.TaskWizard.ActiveStep.ID=="_StepPrinterExpression")
			{
				ConfigSetTask.cst_filterEnabled = this._ChkPrinterExpressions.Checked;			
				this.PrinterExpressionsCtrl1.GetValues();
			}
			
			if(this.TaskWizard.ActiveStep.ID == "_StepPrinterGroup")
			{
				ConfigSetTask.cst_groupsEnabled = this._ChkSelectedPrinters.Checked;
				// Clears the groups before the group control fills them again, so repeated posts
				// add no duplicates.
				ConfigSetTask.Groups.Clear();
				this.SelectedGroupsCtrl1.GetValues();
			}
      
			if(this.TaskWizard.ActiveStep.ID == "_StepAdminAccess")
			{
				ConfigSetTask.AdminAccess.UserAccessMode = this.AdminAccessCtrl1.AccessMode;
				ConfigSetTask.AdminAccess.AdminUserName = this.AdminAccessCtrl1.AdminUserName;
				ConfigSetTask.AdminAccess.CurrentAdminPassword = this.AdminAccessCtrl1.CurrentAdminPassword;
			}

			if(this.TaskWizard.ActiveStep.ID == "_StepSnmpAccess")
			{
				ConfigSetTask.SNMPAccess.UserAccessMode = (int)this.SNMPAccessCtrl1.AccessMode;
	
				if((int)this.SNMPAccessCtrl1.AccessMode  != (int)Discovery.ConfigSet.UserAccessMode.NoAccessToPrinter)
				{
					ConfigSetTask.SNMPAccess.DiscoProtocol = this.SNMPAccessCtrl1.SelectedProtocol;
				}

				if(ConfigSetTask.SNMPAccess.DiscoProtocol  == (int)Discovery.SnmpAccessType.SNMPv1v2)
				{
					ConfigSetTask.SNMPAccess.GetCommName = this.SNMPAccessCtrl1.GetCommunityName;
					ConfigSetTask.SNMPAccess.SetCommName = this.SNMPAccessCtrl1.SetCommunityName;
					ConfigSetTask.SNMPAccess.TrapCommName = this.SNMPAccessCtrl1.TrapCommunityName;
				}
				else if(ConfigSetTask.SNMPAccess.DiscoProtocol == (int)Discovery.SnmpAccessType.SNMPv3)
				{
					ConfigSetTask.SNMPAccess.UserName = this.SNMPAccessCtrl1.SNMPv3UserName;
					ConfigSetTask.SNMPAccess.ContextName = this.SNMPAccessCtrl1.SNMPv3ContextName;
					ConfigSetTask.SNMPAccess.AuthMode = this.SNMPAccessCtrl1.SNMPv3AuthenMode;
					// This assignment overwrites the value set on the line above.
					ConfigSetTask.SNMPAccess.AuthMode = this.SNMPAccessCtrl1.SelectedAccessMethod;
					if(this.SNMPAccessCtrl1.SelectedAccessMethod == (int)Obrefen.CWW.Discovery.m_AuthProtocol.md5)
					{
						ConfigSetTask.SNMPAccess.AuthKey = this.SNMPAccessCtrl1.AuthenticationKeys;
						ConfigSetTask.SNMPAccess.PrivacyKey = this.SNMPAccessCtrl1.PrivacyKey;
					}
					if(this.SNMPAccessCtrl1.SelectedAccessMethod == (int)Obrefen.CWW.Discovery.m_AuthProtocol.sha1)
					{
						ConfigSetTask.SNMPAccess.AuthCodeword = this.SNMPAccessCtrl1.AuthenticationPassword;
						ConfigSetTask.SNMPAccess.PrivacyCodeword = this.SNMPAccessCtrl1.PrivacyPassword;
					}
				}
			}

			if(this.TaskWizard.ActiveStep.ID == "_StepAuditNotification")
			{
				AuditNotification1.GetValues();
			}

			base.GetValues();
		}

		#endregion
 
		protected void Page_Load(object sender, EventArgs e)
		{
		}
	}
}
