namespace Obrefen.CWW.CustomerView
{
	using System;
	using System.Data;
	using System.Data.SqlClient;
	using Obrefen.Scheduler;
	using Obrefen.CWW.CWWLib;
	using Obrefen.Gardetra.WidgetsServerControls;
	using System.Text;

	/// <summary>
	/// Summary description for GroupInfoConfig.
	/// </summary>
	public class GroupInfoConfig : CustomerViewCwwBasePage
	{
		protected MasterPage m;
		protected System.Web.UI.WebControls.CustomValidator validMaximumGroups;
		protected uc_config_identity uc_config_identity1;
		protected StyledButton tbtnSave;
		protected StyledButton tbtnCancel;
		private bool mCreateNewGroup;
		protected System.Web.UI.WebControls.CustomValidator validSave;

		public GroupInfoConfig()
		{
			this.Page.Init += new System.EventHandler(Page_Init);
		}

		/// <summary>
		/// A group ID of 0 or an unparsable one goes to the default group page; otherwise back to
		/// that group.
		/// </summary>
		public void tbtnCancel_Click(Object sender, System.EventArgs e)
		{
			try
			{
				if (int.Parse(GroupID) == 0)
				{
					RedirectToDisplayGroupPage();
				}
			}
			catch
			{
				RedirectToDisplayGroupPage();
			}
			RedirectToDisplayGroupPage(GroupID);
		}

		// returns true if scheduler is ready to perform events
		public bool IsSchedulerReady()
		{
			BradaVia scheduler = null;

			scheduler = getScheduler();
			if (null == scheduler)
			{
				return false;
			}

			try
			{
				// The result is ignored; only whether the call throws counts.
				scheduler.EventExists("Import");
			}
			catch (SqlException)
			{
				return false;
			}
			catch (System.Data.SqlTypes.SqlNullValueException)
			{
				return false;
			}
			catch (NotSupportedException)
			{
				return false;
			}
			catch (NotImplementedException)
			{
				return false;
			}
			catch (ArgumentOutOfRangeException)
			{
				return false;
			}
			catch (ArgumentException)
			{
				return false;
			}
			catch (InvalidOperationException)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Identity control and page validators must pass before the scheduler is checked.
		/// </summary>
		private bool validate()
		{
			bool isValid = uc_config_identity1.isValid();

			if (!this.Page.IsValid || !isValid)
			{
				return false;
			}

			// Reset first so an earlier failure does not stick across postbacks.
			validSave.IsValid = true;

			if (!IsSchedulerReady())
			{
				validSave.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_TO_PERFORM_SAVE"), IconType.FAILED);
				validSave.IsValid = false;
				return false;
			}

			return true;
		}

		public void tbtnSave_Click(Object sender, System.EventArgs e)
		{
			// figure out if this is an edit or new
			int iGroupID = ValidURL();
			if (-1 == iGroupID)
			{
				RedirectToDisplayGroupPage();
			}

			GroupDB groupDB = new GroupDB(GS.Dsn);

			if (!this.validate() || !this.Page.IsValid)
			{
				return;
			}

			Group group = new Group(GS);

			if (!group.groupNameValid(uc_config_identity1.groupName, iGroupID, -1))
			{
				if (uc_config_identity1?.ValidGroupName != null)
				{
					uc_config_identity1.ValidGroupName.IsValid = false;
					uc_config_identity1.ValidGroupName.ErrorMessage = genErrorText(getString("SDE_ALREADY_GROUP_NAME"), IconType.FAILED);
				}
				return;
			}


			int iNewGroupID = -1;

			// New groups are created with fixed option values and extended data selection 2;
			// existing groups update only identity fields.
			if (mCreateNewGroup)
			{
				iNewGroupID = group.addorUpdateGroup(-1, true, uc_config_identity1.groupName, uc_config_identity1.owner, uc_config_identity1.email, uc_config_identity1.phone, uc_config_identity1.url, uc_config_identity1.location, uc_config_identity1.comment, 2, 0, 2, 2, 2, false, true);
				groupDB.SaveExtendedDataSelection(iNewGroupID, 2);
			}
			else
			{
				groupDB.updateGroupIdentity(iGroupID, uc_config_identity1.groupName, uc_config_identity1.owner, uc_config_identity1.email, uc_config_identity1.phone, uc_config_identity1.url, uc_config_identity1.location, uc_config_identity1.comment);
			}

			// A new group opens its own page; an edit returns to the group from the query string.
			if (-1 != iNewGroupID)
			{
				RedirectToDisplayGroupPage(iNewGroupID);
				return;
			}

			RedirectToDisplayGroupPage(GroupID);
		}   //end tbtnSave_Click(object, System.EventArgs)

		// make sure to check the url is valid and not null.  returns groupID != 0 if is a valid group
		// returns -1 if group is invalid.

		private int ValidURL()
		{
			string groupID = Request.QueryString["groupID"];
			int iGroupID;
			if (groupID == null || groupID.Length == 0)
			{
				iGroupID = -1;
			}
			else
			{
				try
				{
					iGroupID = Convert.ToInt32(groupID);
				}
				catch (FormatException)
				{
					iGroupID = -1;
				}
				catch (OverflowException)
				{
					iGroupID = -1;
				}
			}

			if (Request.QueryString["newGroup"] != null)
			{
				bool.TryParse(Request.QueryString["newGroup"], out mCreateNewGroup);
			}

			return iGroupID;
		}   //end ValidURL() method

		// setup the page for a new group
		private void Setup_Page(int iGroupID)
		{
			if (mCreateNewGroup)
			{
				Setup_Page_New();
			}
			else
			{
				Setup_Page_Existing(iGroupID);
			}
		}   //end Setup_Page(int) method

		// setup for new group
		private void Setup_Page_New()
		{
			// set page title
			m.Title = LangObject.getString(LangID, "SDE_NEW_GROUP");
			uc_config_identity1.showGroupName = true;
			uc_config_identity1.enableGroupName = true;
			uc_config_identity1.enableComment = true;
			uc_config_identity1.FootNoteNumber = 1;
			uc_config_identity1.validationMode = 1;

		}   //end Setup_Page_New() method

		// setup for  existing group
		private void Setup_Page_Existing(int iGroupID)
		{
			string strGroupName = "";
			string strOwner = "";
			string strURL = "";
			string strEmail = "";
			string strPhone = "";
			string strLocation = "";
			string strComment = "";

			using (IDataReader dr = new GroupDB(GS.Dsn).getGroupByGroupID(iGroupID))
			{
				// A null reader or no row redirects away before any field is read.
				if (dr == null)
				{
					RedirectToDisplayGroupPage();
				}

				if (dr.Read() == false)
				{
					RedirectToDisplayGroupPage();
				}

				strGroupName = getDBString(dr, "g_groupName");
				strOwner = getDBString(dr, "g_ownerName");
				strURL = getDBString(dr, "g_ownerURL");
				strEmail = getDBString(dr, "g_ownerEmail");
				strPhone = getDBString(dr, "g_ownerPhone");
				strLocation = getDBString(dr, "g_ownerLocation");

				// Group 12 gets its own comment handling.
				strComment = Common.getGroupComment(LangObject, LangID, iGroupID, GS, iGroupID == 12);

				// set page title
				m.Title = LangObject.getString(LangID, "SDE_CONFIGURE_GROUP_PROPERTIES") + ": " + Server.HtmlEncode(strGroupName);

				// Custom groups may be renamed.
				bool bCustomGroup = iGroupID > 24;
				bool bAMRGroup = (12 == iGroupID);

				uc_config_identity1.showGroupName = true;
				uc_config_identity1.enableGroupName = bCustomGroup;
				uc_config_identity1.enableComment = bCustomGroup;
				// Group 12 gets no footnote.
				uc_config_identity1.FootNoteNumber = bAMRGroup ? 0 : 1;
				uc_config_identity1.validationMode = bCustomGroup ? 1 : 2;  // 1 is custom, 2 is other
				uc_config_identity1.groupName = bCustomGroup ? strGroupName : getGroupName(iGroupID, false);
				uc_config_identity1.owner = strOwner;
				uc_config_identity1.url = strURL;
				uc_config_identity1.email = strEmail;
				uc_config_identity1.phone = strPhone;
				uc_config_identity1.location = strLocation;
				uc_config_identity1.comment = strComment;
			}
		}    // end Setup_Page_Existing(int) method

		protected void Page_Load(object sender, System.EventArgs e)
		{
			int iGroupID = ValidURL();
			//make sure we're trying to edit a valid groups
			if (-1 == iGroupID)
			{
				RedirectToDisplayGroupPage();
			}

			if (mCreateNewGroup)
			{
				// At most 5 customer-viewable custom groups; at the limit the form and Save are
				// hidden.
				System.Data.DataTable toCheck = new GroupDB(Dsn).getAllCustomGroupsCustomerViewableDT();

				if (toCheck != null && toCheck.Rows.Count >= 5)
				{
					validMaximumGroups.IsValid = false;
					validMaximumGroups.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_MAXIMUM_NUMBER_GROUPS"), IconType.FAILED);
					uc_config_identity1.Visible = false;
					tbtnSave.Visible = false;
				}
			}
			else
			{
				// Existing groups must be customer-viewable and not special.
				IsCustomerViewableAndNotSpecialGroup();
			}

			// always setup the page
			if (!this.Page.IsPostBack)
			{
				Setup_Page(iGroupID);
			}
			this.Page.DataBind();

			// New groups (ID 0) and IDs above 100 focus the name field; others focus owner, since
			// built-in names are fixed.
			if (int.Parse(GroupID) == 0 || int.Parse(GroupID) > 100)
			{
				uc_config_identity1.SetFocusGroupName();
			}
			else
			{
				uc_config_identity1.SetFocusOwner();
			}
			StringBuilder strScript = new StringBuilder();
			strScript.AppendLine("<script language=\"javascript\">");
			strScript.AppendLine(" $(document).ready(decodeInputValues);");
			strScript.AppendLine(" </script>");
			System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(string), "JavacriptdecodeInputValues", strScript.ToString(), false);
		}   //end Page_Load(void) method

		#region Web Form Designer generated code
		protected void Page_Init(System.Object sender, System.EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
		}

		/// <summary> 
		///		Required method for Designer support - do not modify 
		///		the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{

		}
		#endregion
	}
}
