using System;
using System.Collections.Specialized;
using System.Threading;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using Obrefen.Net.Utilities;

using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.ConfigurationSet;

namespace Obrefen.CWW
{
	/// <summary>
	/// Page confirming an action on the selected configuration set tasks.
	/// </summary>
	public class ActionsConfigSetTask : CWWBasePage
	{
		#region Variables

		protected MasterPageDevices MasterPage;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox BoundBox1;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head1;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body1;
		protected System.Web.UI.WebControls.TableRow trDeleteWarning;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel lbl_WarningMessage;
		protected Obrefen.Gardetra.WidgetsServerControls.ButtonContainer ButtonContainer1;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledButton BtnConfirm;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledButton BtnCancel;
		#endregion Variables

		#region Event handler functions

		/// <summary>
		/// Function to handle Cancel button click event
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public void tbtnCancel_Click(Object sender, System.EventArgs e)
		{
          // A cancel target from the query string is followed only when it resolves to this host.
          // Otherwise the page falls back to the task list.
          if ( Request.QueryString[Constants.OverrideCancelURL] != null && IsLocalRedirect(Request.QueryString[Constants.OverrideCancelURL]))
            {
                string URL = Request.QueryString[Constants.OverrideCancelURL].ToString();
                Response.Redirect(URL);
                return;
            }
			Response.Redirect("~/AccessControl/DeviceEdit/ConfigSetTasks.aspx");

		}
		
		/// <summary>
		/// Function to handle Ok button click event
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public void BtnConfirm_Click(Object sender, System.EventArgs e)
		{
			StringCollection selectedTasksList = new StringCollection();
			ConfigSetTasksDB db = new ConfigSetTasksDB(GS.Dsn);
            string URL = Request.QueryString[Constants.OverrideConfirmURL];
			// TaskMode must be present and numeric, or int.Parse throws before any action runs.
			int iTaskMode = int.Parse(Request.QueryString["TaskMode"].ToString());
            
			switch(iTaskMode)
			{
				case (int)ConfigSetTaskPageMode.Delete:
                    // Delete reads a different session key from the other modes. Each key is
                    // removed only after all of its tasks have been processed and the action has
                    // been logged.
                    if (SessionGetObject("DeleteConfigSetTask") != null)
					{
						selectedTasksList= (StringCollection) SessionGetObject("DeleteConfigSetTask");
						if(selectedTasksList!=null)
						{
							for(int cnt=0; cnt<selectedTasksList.Count; cnt++)
							{
								// The tasks are only marked in this loop. UpdateOrder runs once,
								// after every task has been marked.
								db.MarkForDelete(int.Parse(selectedTasksList[cnt]));
							}
							db.UpdateOrder();
							ActionLog.addActionLog(GS,Constants.SDE_DEVICES, Constants.SDE_CONFIGURATION_TASKS,Constants.SDE_CONFIGURATION_TASKS_DELETED,getRemoteUserID(),DateTime.Now, getRemoteUserAddress());
							Session.Remove("DeleteConfigSetTask");
						}
					}
					break;
				case (int)ConfigSetTaskPageMode.Restart:
                    if (SessionGetObject("SelectedConfigSetTasks") != null)
					{
						selectedTasksList = (StringCollection) SessionGetObject("SelectedConfigSetTasks");
						ConfigSetTasks cSTask = new ConfigSetTasks(GS);
						if(selectedTasksList!=null)
						{
							for(int cnt=0; cnt<selectedTasksList.Count; cnt++)
							{
								int iTaskID = int.Parse(selectedTasksList[cnt]);
								cSTask.ReStartTask(iTaskID, mCommunicationSystem);
							}
							ActionLog.addActionLog(GS,Constants.SDE_DEVICES, Constants.SDE_CONFIGURATION_TASKS,Constants.SDE_RESTART_SELECTED_TASKS,getRemoteUserID(),DateTime.Now, getRemoteUserAddress());
							Session.Remove("SelectedConfigSetTasks");
							// Gives the restarted tasks a short pause before the redirect.
							Thread.Sleep(333);
						}
					}
					break;
				case (int)ConfigSetTaskPageMode.Stop:
                    if (SessionGetObject("SelectedConfigSetTasks") != null)
					{
						selectedTasksList = (StringCollection) SessionGetObject("SelectedConfigSetTasks");
						if(selectedTasksList!=null)
						{
							ConfigSetTasks stopTask = new ConfigSetTasks(GS);
							for(int cnt=0; cnt<selectedTasksList.Count; cnt++)
							{
								stopTask.StopConfigSetTask(int.Parse(selectedTasksList[cnt]));
							}
							ActionLog.addActionLog(GS,Constants.SDE_DEVICES, Constants.SDE_CONFIGURATION_TASKS,Constants.SDE_STOP_SELECTED_TASKS,getRemoteUserID(),DateTime.Now, getRemoteUserAddress());
							Session.Remove("SelectedConfigSetTasks");
						}
					}
					break;
				case (int)ConfigSetTaskPageMode.ClearQueued:
                    if (SessionGetObject("SelectedConfigSetTasks") != null)
					{
						selectedTasksList = (StringCollection) SessionGetObject("SelectedConfigSetTasks");
						if(selectedTasksList!=null)
						{
							for(int cnt=0; cnt<selectedTasksList.Count; cnt++)
							{
								int iTaskID = int.Parse(selectedTasksList[cnt]);
                                db.ClearQueued(iTaskID);
							}
							ActionLog.addActionLog(GS,Constants.SDE_DEVICES, Constants.SDE_CONFIGURATION_TASKS,"SDE_RESTART_SELECTED_STOPPED1",getRemoteUserID(),DateTime.Now, getRemoteUserAddress());
							Session.Remove("SelectedConfigSetTasks");
						}
					}
					break;
				default:
					
					break;
			}
			//Provide time to the DB to commit
			Thread.Sleep(50);

            
			if(URL!=null && IsLocalRedirect(URL))
			{
                Response.Redirect(URL);
                return;
			}
			Response.Redirect("~/AccessControl/DeviceEdit/ConfigSetTasks.aspx");
		}

		/// <summary>
		/// Checks that a redirect target stays on the host serving this page.
		/// </summary>
		/// <param name="url">Redirect target</param>
		/// <returns>true if the target resolves to this host</returns>
		private bool IsLocalRedirect(string url)
		{
			// Rejects empty targets and any control characters. Then the target is resolved
			// against the current URL, so relative paths are accepted.
			if (string.IsNullOrEmpty(url))
				return false;
			foreach (char c in url)
			{
				if (char.IsControl(c))
					return false;
			}
			Uri target;
			if (!Uri.TryCreate(Request.Url, url, out target))
				return false;
			// Only http or https targets with the same host and port are accepted, compared
			// case-insensitively. This rejects protocol-relative targets to another host, such as
			// "//other".
			return (target.Scheme == Uri.UriSchemeHttp || target.Scheme == Uri.UriSchemeHttps)
				&& string.Equals(target.Authority, Request.Url.Authority, StringComparison.OrdinalIgnoreCase);
		}
		#endregion Event handler functions
		
		#region Page Event Handlers

		protected void Page_Load(object sender, System.EventArgs e)
		{
			if(!Page.IsPostBack)
            {
			// This default title stays in place when TaskMode is missing or unrecognised.
			this.MasterPage.Title = LangObject.getString(LangID, Constants.SDE_DELETE_CONFIGURATION_TASKS);

			if(Request.QueryString["TaskMode"] != null)
			{
				int iTaskMode = int.Parse(Request.QueryString["TaskMode"].ToString());

				switch(iTaskMode)
				{
					case (int)ConfigSetTaskPageMode.Stop: 
						// The title and the box header share one value for each mode.
						MasterPage.Title = BoundBox_Head1.Text = Constants.SDE_STOP_SELECTED_TASKS;
						lbl_WarningMessage.Text = Constants.SDE_CONFIRM_STOP_TASKS;
						break;
					case (int)ConfigSetTaskPageMode.Restart:
						MasterPage.Title = BoundBox_Head1.Text = Constants.SDE_RESTART_SELECTED_TASKS;
						lbl_WarningMessage.Text = Constants.SDE_CONFIRM_RESTART_TASKS;
						break;
				    case (int)ConfigSetTaskPageMode.ClearQueued:
						MasterPage.Title = BoundBox_Head1.Text = "SDE_CLEAR_SELECTED_QUEUED1";
						lbl_WarningMessage.Text = Constants.SDE_CONFIRM_CLEAR_QUEUED;
						break;
					case (int)ConfigSetTaskPageMode.Delete:
						MasterPage.Title = BoundBox_Head1.Text = Constants.SDE_DELETE_CONFIGURATION_TASKS;
						lbl_WarningMessage.Text = "SDE_CONFIRM_DELETE_CONFIGURATION2";
						break;
				}
			}
                DataBind();
                
            }
		}

		#endregion Page Event Handlers

		#region Web Form Designer generated code
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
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
