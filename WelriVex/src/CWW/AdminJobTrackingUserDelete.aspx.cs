using System;
using System.Collections.Generic;
using System.Web.UI;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.Entities;
using Obrefen.CWW.CWWLib.Logging;
using Obrefen.CWW.CWWLib.Objects.Accounting;
using MimeZo.SecurityProvider;
using Obrefen.Gardetra.WidgetsServerControls;
using LogEntryDetailChange = Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange;

namespace Obrefen.CWW
{
	/// <summary>
	/// Deletes the users whose IDs were put in session by the user list, writing each user's
	/// details to the audit log before the delete.
	/// </summary>
	public class AdminJobTrackingUserDelete : CWWBasePage
	{
		protected MasterPageAdmin MasterPage;

		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox BoundBox1;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head boxHead;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body1;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel1;
		protected System.Web.UI.HtmlControls.HtmlInputHidden selectedUserListCSV;
		
		protected void Page_Load(object sender, EventArgs e)
		{
			if(!Page.IsPostBack)
			{
               // The session list is moved into a hidden field and then removed from session, so
               // the IDs survive the postback from the confirm button while a later visit to this
               // page starts with an empty list.
               selectedUserListCSV.Value = "";
               if (Session["SelectedUserIDList"] != null)
               {
                    selectedUserListCSV.Value = MimeZo.SecurityProvider.SecurityCommon.Escape(Obrefen.CWW.CWWLib.SecurityCommon.GetFromSessionContainer<string>(Session["SelectedUserIDList"]));
                    Session.Contents.Remove("SelectedUserIDList");
               }
               if (this.MasterPage?.SaveButton != null)
               {
                    this.MasterPage.SaveButton.Text = getString("SDE_CONFIRM");
               }
            }
			// Subscribed on every request, not only the first, because Web Forms drops event
			// handlers between requests and the postback needs it to run MasterPage_SaveClick.
			this.MasterPage.SaveClick += new System.EventHandler(MasterPage_SaveClick);									 
		}

		private void MasterPage_SaveClick(object sender, EventArgs e)
		{
			// Empty entries are dropped, so an empty hidden field deletes nothing but still writes
			// the action log and redirects.
			string[] users = selectedUserListCSV.Value.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
			UserBusiness userBusiness = new UserBusiness(GS);
			foreach (string oneUser in users)
			{
                try
                {
				    Guid userGuid = new Guid(oneUser);
				    // Log must run before Delete because it reads the user back from the store;
				    // after the delete the lookup would fail and nothing would be logged.
				    Log(userGuid);
				    userBusiness.Delete(userGuid);
                }
                catch (Exception exc)
                {
                    // Any exception, including one thrown by Delete, is logged with the
                    // Guid-conversion message, and the loop goes on with the next ID.
                    ErrorLog.getInstance().logError("AdminJobTrackingUserDelete: Invalid userID found during delete. Could not be converted to Guid.");
                }
			}
			//log the activity of CWW config changes
			ActionLog.addActionLog(GS, "SDE_ADMINISTRATION", "SDE_DEVICE_BASED_ACCOUNTING", "SDE_USER_DELETED1", this.getRemoteUserID(), DateTime.Now, this.getRemoteUserAddress());
			
			// One action log entry is written for the whole batch, whatever the number of users
			// deleted.
			Response.Redirect(Page.ResolveUrl(MasterPage.ReturnURL));
		}									

		#region Private Methods
		/// <summary>
		/// Log values prior to delete.
		/// </summary>
		/// <param name="UserId"></param>
		private void Log(Guid UserId)
		{
			UserBusiness userBusiness = new UserBusiness(GS);
			User user = new User();
			// A user that cannot be read is skipped without a log entry; each field is recorded as
			// old value with an empty new value.
			if(userBusiness.Get(UserId, ref user) == UserBusiness.ReturnCode.Success)
			{
				string TextKey;
				List<LogEntryDetailChange> changeList = new List<LogEntryDetailChange>();
				// 1.log AccountEnabled
				TextKey = "SDE_ENABLED";
				changeList.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues(TextKey, Convert.ToString(user.AccountEnabled), string.Empty));

				// 1.log FirstName
				TextKey = "SDE_FIRST_NAME";
				changeList.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues(TextKey, user.FirstName, string.Empty));

				// 1.log LastName
				TextKey = "SDE_LAST_NAME";
				changeList.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues(TextKey, user.LastName, string.Empty));

				// 1.log NetworkUserName
				TextKey = "SDE_NETWORK_USER_NAME";
				changeList.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues(TextKey, user.NetworkUserName, string.Empty));

				// 1.log AccountingUserName
				TextKey = "SDE_ACCOUNTING_USER_NAME";
				changeList.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues(TextKey, user.AccountingUserName, string.Empty));

				// Log Changes
				LogAnActivity.LogCustomers(LogEntrySources.AdministrativeInterface, getRemoteUserID(), changeList, getRemoteUserAddress(), "SDE_CUSTOMER_DELETED2", 800, string.Empty, LogEntryTypes.Delete, LogEntrySubSubCategories.CustomerDeleted);
			}
		}
		#endregion	
	}
}
