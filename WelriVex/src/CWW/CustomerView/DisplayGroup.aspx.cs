namespace Obrefen.CWW.CustomerView
{
	using System;
	using System.Text;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;

	using Obrefen.CWW.CWWLib;

	using Obrefen.Gardetra.WidgetsServerControls;

	/// <summary>
	/// Summary description for DisplayGroup.
	/// </summary>
	public class DisplayGroup : CustomerViewCwwBasePage
	{
		/// <summary>
		/// Frame page whose title and meta content this page sets.
		/// </summary>
		protected MasterPage m;
		protected Table tblError;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel labelMessage;
		protected uc_actions_generic uc_actions1;
		protected Spacer Spacer1;
		// printer box to show selected printer name
		protected System.Web.UI.WebControls.Label selectedPrinterList;
		// customer view use options are display unmanaged, when true show all otherwise show managed
		protected TableControl printerList;

		/// <summary>
		/// Runs before Page_Load, so the filter is in place before the printer table queries its
		/// rows.
		/// </summary>
		protected override void OnInit(EventArgs e)
		{
			base.OnInit(e);

			// With the unmanaged option off, only managed printers are listed; with it on, no
			// extra filter is added.
			if (!GS.gs_CustomerViewDisplayUnmanaged)
			{
				printerList.AdditionalSql = "p_managed = 1";
			}
		}

		/// <summary>
		/// Page_Init is wired from the constructor so the action control's refresh event is hooked
		/// up during Init.
		/// </summary>
		public DisplayGroup()
		{
			this.Page.Init += new System.EventHandler(Page_Init);
		}

		// selectedPrinters method is called when printers have been selected by checkbox 
		// in tablecontrol which is included usercontrol for displaygroup page
		public string selectedPrinters
		{
			get
			{
				string nameString = "";

				// With nothing selected the result is an empty string.
				if ((printerList.SelectedPrinterIDs) != null)
				{
					string[] strPrinterIDs = printerList.SelectedPrinterIDs.Split(',');

					for (int i = 0; i < strPrinterIDs.Length; i++)
					{
						if (nameString.Length > 0)
						{
							nameString += "+" + strPrinterIDs[i];
						}
						else
						{
							nameString += strPrinterIDs[i];
						}

					}
				}

				selectedPrinterList.Text = MimeZo.SecurityProvider.SecurityCommon.Escape(nameString);
				return selectedPrinterList.Text;

			}
		} //end selectedPrinters() method

		/*-------------------------------------------------------------------------
		* DetermineDisplayMessage(void)
		* 
		* DESCRIPTION:	Determines if the current task involves copying
		*				groups and/or adding devices to a group.  Displays
		*				the appropriate message.
		* 
		* PARAMETERS:	none
		*		
		* RETURNS:		void
		* 
		*-------------------------------------------------------------------------*/
		private void DetermineDisplayMessage()
		{
			string message = "";
			// if both copying groups and copying(adding) to group animations are displayed,
			// overwrite the second message with one combined gif.
			bool bIsCopyingGroupsRunning = GS.asyncWorkerObject.instanceAlreadyRunning("CopyToGroupsNoADR");
			bool bIsCopyingGroupsWithADDRRunning = GS.asyncWorkerObject.instanceAlreadyRunning("CopyToGroupsInclADR");
			// Both copy-to-groups variants share one notice.
			bool bIsAnyCopyToGroupsRunning = (bIsCopyingGroupsRunning | bIsCopyingGroupsWithADDRRunning);
			bool bIsCopyingToGroupsRunning = GS.asyncWorkerObject.instanceAlreadyRunning("AddToGroupADR");
			bool bIsBillSvrRunning = GS.asyncWorkerObject.instanceAlreadyRunning("BillSvrPoll");
			bool bIsRegRunning = GS.asyncWorkerObject.instanceAlreadyRunning("AMRManualDeviceReg");

			if (!bIsAnyCopyToGroupsRunning && !bIsCopyingToGroupsRunning && !bIsRegRunning && !bIsBillSvrRunning)
			{
				// no message to display so just return void
				return;
			}

			// always display copying groups with ADR as a reason for ADR registration, but only show if ADR is enabled and not metering inline.
			if (bIsAnyCopyToGroupsRunning)
			{
				message += genErrorText(LangObject.getString(LangID, "SDE_COPY_GROUPS_PROGRESS"), IconType.WORKING);
			}

			if (bIsCopyingToGroupsRunning)
			{
				message += genErrorText(LangObject.getString(LangID, "SDE_ADD_GROUP_PROGRESS"), IconType.WORKING);
			}

			// Registration and server notices, and the automatic metering note, appear only with
			// ADR on and metering mode not MISE.
			if (GS.ADR && GS.gs_automaticMeteringMode != (int)Common.eAutomaticMeteringMode.MISE)
			{
				if (bIsRegRunning)
				{
					message += genErrorText(LangObject.getString(LangID, "SDE_PRINTER_REGISTRATION_PROGRESS"), IconType.WORKING);
				}
				if (bIsBillSvrRunning)
				{
					message += genErrorText(LangObject.getString(LangID, "SDE_OBREFEN_SERVER_COMMUNICATION1"), IconType.WORKING);
				}
				// Extra note whenever a copy or add to group is running alongside the ADR notices.
				if (bIsAnyCopyToGroupsRunning || bIsCopyingToGroupsRunning)
				{
					message += string.Format("<table><tr><td width=\"22\" valign=\"top\" align=left cellspacing=0 cellpadding=0 border=0>&nbsp;</td><td valign=top align=left class=\"data\"><b>{0}</b></td></tr></table>", LangObject.getString(LangID, "SDE_COPYINGADDING_AUTOMATIC_METER")) + "<br>";
				}
			}

			labelMessage.Text = message;
			// The panel is shown only once at least one job is running.
			tblError.Visible = true;

		} //end DetermineDisplayMessage() method

		/*-------------------------------------------------------------------------
		* Setup_PageTitle(void)
		* 
		* DESCRIPTION:	Builds the page title with the group name and displays it.
		*				Also build the title of the tablecontrol and sets the display
		*				bool options for it.
		* 
		* PARAMETERS:	void
		* 		
		* RETURNS:		void
		* 
		*-------------------------------------------------------------------------*/
		private void Setup_PageTitle()
		{
			// The group name is HTML-encoded before going into the title.
			m.Title = LangObject.getString(LangID, "SDE_GROUP") + ": " + Server.HtmlEncode(getGroupName(Convert.ToInt32(GroupID), false));
			printerList.TableTitle = LangObject.getString(LangID, "SDE_PRINTERS");

			printerList.SortOption = true;
			printerList.CheckBoxOption = true;
			printerList.DetailsOption = true;
			printerList.WebPageOption = true;
			printerList.RemoteConsoleOption = true;
			DetermineDisplayMessage();
		}	//end Setup_PageTitle() method


		/// <summary>
		/// Page_Load()
		/// 
		/// This method is the event handler for a page load event to display
		/// Converts a string group id into an int,
		/// First checks if group is exisiting and not empty
		/// Second checks to see if redirect is needed to Who's In Group PageType
		/// Third Sets PageTitle.
		/// Lastly Makes sure the form is not cached.
		/// </summary>
		/// <param name="sender">Object referring to this method</param>
		/// <param name="e">Event Argument for a page load</param>
		protected void Page_Load(object sender, System.EventArgs e)
		{
			StringBuilder strScript = new StringBuilder();
			strScript.AppendLine("<script language=\"javascript\">");
			strScript.AppendLine(" $(document).ready(decodeInputValues);");
			strScript.AppendLine(" </script>");
			System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(string), "JavacriptdecodeInputValues", strScript.ToString(), false);

			int iGroupID = 0;
			// A group ID that is not a number becomes -1, which finds no name and so redirects.
			try
			{
				iGroupID = Convert.ToInt32(GroupID);
			}
			catch
			{
				iGroupID = -1;  // Invalid group id.
			}

			IsCustomerViewableGroup();
			string strName = new GroupDB(Dsn).getGroupNameByID(iGroupID);

			if ((strName == null) || (strName.Length <= 0))
			{
				RedirectToDisplayGroupPage();
			}

			// Any value of this query key, even empty, shows the status notice.
			if (Request.QueryString["DisplayManagesStatusMessage"] != null)
			{
				tblError.Visible = true;
				labelMessage.Text = genErrorText(getString("SDE_SELECTED_DEVICES_STATUS"), IconType.WORKING);
			}

			if (!this.Page.IsPostBack)
			{
				Setup_PageTitle();
				// Meta content set on first load only, to make the table refresh itself.
				m.MetaContent = GetTableAutoRefreshString();
			}
			else
			{
				// On postback the action control gets the current checkbox selection.
				uc_actions1.SelectedPrinters = printerList.SelectedPrinterIDs;
				// Clears the notice once the selection becomes empty.
				if (printerList.SelectedPrinterIDs == "" && labelMessage.Text != "")
				{
					labelMessage.Text = "";

				}
				uc_actions1.SelectedQueues = printerList.SelectedQueueIDs;
			}

			// No caching, so every visit shows current job progress and membership.
			Response.Cache.SetCacheability(HttpCacheability.NoCache);
		} //end Page_Load() method

		public void SetFocusJS()
		{
			this.Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "DisplayGroupSetFocux",
				@"
				<script language='javascript'>
					window.onload = function()
					{
						document.forms[0].m_printerList_search_findTextBox.focus();
					}
				</script>
				");
		}


		#region Web Form Designer generated code
		/// <summary>
		/// Links the action control's refresh event to the printer table so actions reload the
		/// list.
		/// </summary>
		protected void Page_Init(System.Object sender, System.EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//

			uc_actions1.tcRefreshEvent += new ReFreshTableControl(printerList.RefreshTableControl);

			InitializeComponent();
		}

		private void InitializeComponent()
		{

		}
		#endregion
	}  // end of public class DisplayGroup
}
