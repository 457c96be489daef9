/*
 * Lets the user pick a printer group, or a saved settings file when cloning, as one step of
 * several wizards, and then redirects to the next step. The action query value drives the whole
 * page. Setup_Groups fills the dropdown once, and Setup_PageTitle runs on every request, writing
 * the next page and its base query string into the pageLink and pageQueryString labels.
 * btnContinue_Click then adds the chosen group or file to those values and redirects. Page_Load
 * runs before the click handler, so the labels always hold the current action's target when
 * Continue is handled.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Collections;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.CWWLib;
using MimeZo.SecurityProvider;
using SecurityCommon = MimeZo.SecurityProvider.SecurityCommon;

namespace Obrefen.CWW
{
	/// <summary>
	/// Summary description for selectGroup.
	/// </summary>
	public class selectGroup : CWWBasePage
	{
        protected MasterPageTitleMainFrame MasterPage;

		protected System.Web.UI.WebControls.Label pageLink;
		protected System.Web.UI.WebControls.Label pageQueryString;
		protected Obrefen.Gardetra.WidgetsServerControls.Spacer Spacer2;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel pageInfo;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head bbHead;
		protected System.Web.UI.WebControls.TableCell tdRadioGroup;
		protected System.Web.UI.WebControls.RadioButton radioGroup;
		protected System.Web.UI.WebControls.DropDownList groupID;
		protected System.Web.UI.WebControls.CustomValidator noPrinterError;
		protected System.Web.UI.WebControls.TableRow trFile;
		protected System.Web.UI.WebControls.RadioButton radioFile;
		protected System.Web.UI.WebControls.FileUpload inputFile;
		protected System.Web.UI.WebControls.CustomValidator validFile;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot footer;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel slComment;
		protected Obrefen.Gardetra.WidgetsServerControls.Spacer Spacer1;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledButton continueButton;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledButton cancelButton;

		public selectGroup()
		{
			Page.Init += new System.EventHandler(Page_Init);
		}

		/// <summary>
		/// Decides whether the selected group holds printers that match the source printer, and
		/// returns false when the printer ID has no device row. For cloneDestination the match is
		/// on a shortened sysObjectID prefix; for other actions it is on the exact model. The
		/// source printer's ID is passed to each count query.
		/// </summary>
		private bool samePrinters(string strPrinterID, string strAction)
		{
			int printerID = Convert.ToInt32(strPrinterID);
			string strModel = "";
			string strSysObjID = "";
			DeviceDB deviceDB = new DeviceDB(GS.Dsn);
			using (IDataReader reader = deviceDB.getDeviceByPrinterID(printerID))
			{
				if (!reader.Read())
				{
					return false;
				}
				strModel = getDBString(reader, "p_model");
				strSysObjID = getDBString(reader, "p_sysObjectID");
			}

			// For Toshiba and Brivotix
			int iLevel = 12;
			if (strSysObjID == "1.3.6.1.4.1.253.8.62.1.19.6.2.2" || strSysObjID == "1.3.6.1.4.1.253.8.62.1.19.6.3.2")
			{
				iLevel = 11;
			}

			// Keeps components 0 through iLevel of the sysObjectID: 13 components normally and 12
			// for the two IDs above. A 15-part ID drops its last two parts, while an ID with fewer
			// parts stays whole.
			string[] m_arrSysObjID = strSysObjID.Split('.');
			strSysObjID = "";
			for (int i = 0; i < m_arrSysObjID.Length; ++i)
			{
				if (i <= iLevel)
				{
					if (i > 0)
					{
						strSysObjID += ".";
					}
					strSysObjID += m_arrSysObjID[i];
				}
			}
			int intGroupID = Convert.ToInt32(groupID.SelectedItem.Value);
			int printerCount = 0;
			if (strAction == "cloneDestination")
			{
				printerCount = deviceDB.getPrinterCountByGroupIDAndLikeSysObjectID(intGroupID, strSysObjID, printerID);
			}
			else
			{
				printerCount = deviceDB.getPrinterCountByGroupIDAndModel(intGroupID, strModel, printerID);
			}

			return printerCount > 0;
		}

		protected void btnContinue_Click(object sender, System.EventArgs e)
		{
			// The file path is only offered for the two clone actions: cloneSource saves and
			// parses the upload, and cloneDestination just forwards to the results page.
			if (radioFile.Checked)
			{
				string action = Request.QueryString["action"].ToString();

				if (action.Equals("cloneSource") || action.Equals("clonesource"))
				{
					if ((inputFile.PostedFile == null) || (inputFile.PostedFile.ContentLength == 0))
					{
						validFile.ErrorMessage = genErrorText( LangObject.getString(LangID, "SDE_FILE_NOT_FOUND"), IconType.Error);
						validFile.IsValid = false;
						return;
					}
					// The upload is stored under ~/data with a fresh GUID in "N" form, 32 hex
					// digits without dashes, so each upload gets its own name.
					string file = Guid.NewGuid().ToString("N");
					string serverFile = Server.MapPath("~/data") + "\\" + file;
					inputFile.PostedFile.SaveAs(serverFile);
					
					Clone c = new Clone(GS);
					try
					{
						// A file that Clone.Read can't parse is deleted again and reported, so
						// only readable uploads stay on disk and move on.
						c.Read(serverFile);
					}
					catch (Exception)
					{
						validFile.ErrorMessage = genErrorText( LangObject.getString(LangID, "SDE_FILE_DOES_NOT2"), IconType.Error);
						validFile.IsValid = false;
						System.IO.File.Delete(serverFile);
						return;
					}
					// On success the user comes back to this page as cloneDestination, carrying
					// the saved server path as sourceFile, so the destination step uses the file
					// instead of a source group and printer.
					pageQueryString.Text = "action=cloneDestination&sourceFile=" + Server.HtmlEncode(serverFile);
					pageLink.Text = "~/Wizards/selectGroup.aspx";
				}
				else if (action.Equals("cloneDestination"))
				{
					// Appends to the query string that Setup_PageTitle built for cloneDestination
					// earlier in this request, which already carries the source group and printer.
					pageQueryString.Text += "&destFile=true";
					pageLink.Text = "~/Wizards/Clone/cloneResults.aspx";
				}
			}
			else
			{
				string strGroupID = groupID.SelectedItem.Value.ToString();
				if (!string.IsNullOrEmpty(strGroupID))
				{
					int intGroupID = System.Convert.ToInt32(strGroupID);
					string strAction = Request.QueryString["action"].ToString();
				
					// Upgrade skips the device count check. For cloneDestination without a source
					// file, a group with devices must also hold a printer matching the source
					// printer, or the step stops with SDE_NO_PRINTERS_WERE2; an empty group passes
					// this check.
					if (strAction != "upgrade")
					{
						GroupDB db = new GroupDB(GS.Dsn);
						int deviceCount = db.getDeviceCountByGroupID(intGroupID);
						if (deviceCount > 0)
						{
							if (strAction.Equals("cloneDestination"))
							{
								if (Request.QueryString["sourceFile"] == null)
								{
									if (!samePrinters(Request.QueryString["sourcePrinterID"].ToString(), strAction))
									{
										noPrinterError.ErrorMessage = genErrorText( LangObject.getString(LangID, "SDE_NO_PRINTERS_WERE2"), IconType.Error);
										noPrinterError.IsValid = false;
										return;
									}
								}
							}
						}
					}
				}
				
				// groupID is joined with & when Setup_PageTitle left a base query, and otherwise
				// it starts the query; tshoot and fInstall leave the base query empty.
				if (pageQueryString.Text.Length > 0) 
				{
						pageQueryString.Text += "&groupID=" + strGroupID;
				}
				else 
				{
					pageQueryString.Text = "groupID=" + strGroupID;
				}
			}

			string tabId = "";

			if (Request.Params["tab"] != null)
			{
				tabId = "&tab=" + Request.Params["tab"].ToString();
			}
		
			// pageLink may hold a ~ path or an already resolved one; ResolveUrl rewrites the first
			// and leaves the second as it is. For example, install with group 4 leads to the
			// install2 page with installDoneCancelUrl, installOriginalReference and groupID=4.
			string strLink = Page.ResolveUrl(pageLink.Text) + "?" + pageQueryString.Text + tabId;
			Response.Redirect(strLink);		
		}

		protected void btnCancel_Click(object sender, System.EventArgs e)
		{
			Response.Redirect(Page.ResolveUrl("~/Wizards/wizards.aspx"));
		}	

		/// <summary>
		/// Fills the dropdown in a fixed order. Groups 1 and 2 come first unless the action is
		/// account, then 3, 4, 18 and 17, then group 12 unless automatic metering mode is MISE,
		/// then seven more IDs on Pro installations. Last come the entries from
		/// GetOrderedGroupHierarchy, using its leftMarginText strings as display names, limited to
		/// gs_maxGroupLevels.
		/// </summary>
		private void Setup_Groups()
		{
			int groupid;
			if (Request.QueryString["action"] != "account")
			{
				groupid = 1;
				groupID.Items.Add( new ListItem(getGroupName(groupid, true), groupid.ToString()));
				groupid = 2;
				groupID.Items.Add( new ListItem(getGroupName(groupid, true), groupid.ToString()));
			}

			groupid = 3;
			groupID.Items.Add( new ListItem(getGroupName(groupid, true), groupid.ToString()));
			groupid = 4;
			groupID.Items.Add( new ListItem(getGroupName(groupid, true), groupid.ToString()));
			groupid = 18;
			groupID.Items.Add( new ListItem(getGroupName(groupid, true), groupid.ToString()));
			groupid = 17;
			groupID.Items.Add( new ListItem(getGroupName(groupid, true), groupid.ToString()));
			if (GS.gs_automaticMeteringMode != (int)CWWLib.Common.eAutomaticMeteringMode.MISE)
			{
				groupid = 12;
				groupID.Items.Add( new ListItem(getGroupName(groupid, true), groupid.ToString()));
			}

			if (CWWPro)
			{
				groupid = 6;
				groupID.Items.Add( new ListItem(getGroupName(groupid, true), groupid.ToString()));
				groupid = 7;
				groupID.Items.Add( new ListItem(getGroupName(groupid, true), groupid.ToString()));
				groupid = 8;
				groupID.Items.Add( new ListItem(getGroupName(groupid, true), groupid.ToString()));
				groupid = 9;
				groupID.Items.Add( new ListItem(getGroupName(groupid, true), groupid.ToString()));
				groupid = 15;
				groupID.Items.Add( new ListItem(getGroupName(groupid, true), groupid.ToString()));
				groupid = 16;
				groupID.Items.Add( new ListItem(getGroupName(groupid, true), groupid.ToString()));
				groupid = 23;
				groupID.Items.Add( new ListItem(getGroupName(groupid, true), groupid.ToString()));
			}

			string groupName;
			ArrayList leftMarginText = new ArrayList();
			ArrayList groupIDs = new ArrayList();
			int leftMargin = 0;
			GetOrderedGroupHierarchy(ref leftMarginText, ref groupIDs, ref leftMargin, false, GS.gs_maxGroupLevels);
			for (int i = 0; i < leftMarginText.Count; i++)
			{
				groupName = (string)leftMarginText[i];
				groupid = (int)groupIDs[i];
				groupID.Items.Add(new ListItem(groupName, groupid.ToString()));
			}

			if (groupID.Items.Count > 0)
			{
				groupID.SelectedIndex = 0;
			}

			// Clone actions preselect the third entry; the action is not account here, so that
			// entry is group 3.
			if (Request.QueryString["action"].StartsWith("clone"))
			{
				groupID.SelectedIndex = 2;
			}
		}

		/// <summary>
		/// Runs on every request and sets the titles, page text, next page and base query string
		/// for the action. The action is HTML-encoded before the switch, but the case labels
		/// contain no characters the encoder changes, so they still match. An unknown action leaves
		/// every label as it was.
		/// </summary>
		protected void Setup_PageTitle()
		{
		    string actionToken = Request.QueryString["action"];

		    actionToken = SanitizerCenter.EncoderHtmlEncode(actionToken);
			bbHead.Text = LangObject.getString(LangID, "SDE_SELECT_GROUP1");

			switch (actionToken)
			{
				case "install" : 
					MasterPage.SelectedLeftItem = "install";
					MasterPage.Title = getString("SDE_INSTALL_STEP_1");
					
					pageInfo.Text = LangObject.getString(LangID, "SDE_SELECT_GROUP_CONTAINING");
					pageLink.Text = Page.ResolveUrl("~/Wizards/InstallPrinters/install2.aspx");
					
					pageQueryString.Text = "installDoneCancelUrl=" + SecurityCommon.Escape(Request.QueryString["installDoneCancelUrl"]);
					pageQueryString.Text += "&installOriginalReference=" + SecurityCommon.Escape(Request.QueryString["installOriginalReference"]);
					break;

				case "tshoot" :
					MasterPage.SelectedLeftItem = "troubleshoot";
					MasterPage.Title = getString("SDE_TROUBLESHOOT_STEP_1");
					
					pageInfo.Text = LangObject.getString(LangID, "SDE_SELECT_GROUP_CONTAINING1");
					pageLink.Text = Page.ResolveUrl("~/Wizards/Troubleshoot/tshoot2.aspx");
					pageQueryString.Text = "";

					break;

				case "cloneSource" :
				case "clonesource" :
					MasterPage.SelectedLeftItem = "clone";
					MasterPage.Title = getString("SDE_CLONE_STEP_1");
					
					pageInfo.Text = LangObject.getString(LangID, "SDE_SELECT_GROUP_CONTAINING2");
					pageInfo.Text += "<br><br>" + LangObject.getString(LangID, "SDE_ALTERNATIVELY_SELECT_FILE");
					pageLink.Text = Page.ResolveUrl("~/Wizards/Clone/clone2.aspx");
					pageQueryString.Text = "action=clone";
					bbHead.Text = LangObject.getString(LangID, "SDE_GROUP_CONTAINING_CLONABLE");
					tdRadioGroup.Visible = true;
					trFile.Visible = true;
					footer.Visible = true;

					// Pro installations get a comment in which a link to the upgrade start page
					// replaces %s, and the file input's inline style is cleared.
					if (GS.CWWPro)
					{
						slComment.Text = "";
						System.Text.StringBuilder sb = new System.Text.StringBuilder();
						sb.Append(LangObject.getString(LangID, "SDE_CLONE_FEATURE_USED")).Append(" ");
						sb.Append(LangObject.getString(LangID, "SDE_TO_CLONE_WORKCENTRE1").Replace("%s", "<a rel=\"noopener noreferrer\" href=\"" + Page.ResolveUrl("~/Devices/CustomerView/Upgrade/xupgradeStart.aspx\">" + LangObject.getString(LangID, "SDE_UPGRADE_PRINTERS") + "</a>")));
						sb.Append("<br>");
						slComment.Text = sb.ToString();
						inputFile.Style.Clear();       
					}

					break;


				case "cloneDestination" :
					MasterPage.SelectedLeftItem = "clone";
					MasterPage.Title = getString("SDE_CLONE_STEP_3");
					
					pageInfo.Text = LangObject.getString(LangID, "SDE_SELECT_GROUP_CONTAINING3");
					pageInfo.Text += "<br><br>" + LangObject.getString(LangID, "SDE_ALTERNATIVELY_SELECT_FILE1");
					pageLink.Text = Page.ResolveUrl("~/Wizards/Clone/clone4.aspx");
					pageQueryString.Text = "action=clone";
					bbHead.Text = LangObject.getString(LangID, "SDE_SELECT_DESTINATION_GROUP");
					// Without a source file, the source group and printer are passed on and the
					// file option is shown; with one, only the file path goes forward.
					if (Request.QueryString["sourceFile"] == null)
					{
						pageQueryString.Text += "&sourceGroupID=" + SecurityCommon.Escape(Request.QueryString["sourceGroupID"]);
						pageQueryString.Text += "&sourcePrinterID=" + SecurityCommon.Escape(Request.QueryString["sourcePrinterID"]);
						tdRadioGroup.Visible = true;
						trFile.Visible = true;
					}
					else
					{
						pageQueryString.Text += "&sourceFile=" + SecurityCommon.Escape(Request.QueryString["sourceFile"]);
					}

					break;

				case "upgrade" :
					MasterPage.SelectedLeftItem = "upgrade";
					MasterPage.Title = getString("SDE_UPGRADE_STEP_2");
					
					pageInfo.Text = LangObject.getString(LangID, "SDE_SELECT_GROUP_CONTAINING4");
					pageLink.Text = Page.ResolveUrl("~/Wizards/Upgrade/upgrade3.aspx");
					
					pageQueryString.Text = "flashFile=" + SecurityCommon.Escape(Request.QueryString["flashFile"]);
		
					// An error value marks the validator invalid and reselects the group named by
					// the groupID parameter. Only zeroWithSysDescr replaces the message; otherwise
					// the default set in Page_Load stays. The loop finds items because Page_Load
					// has already run Setup_Groups.
					if (Request.QueryString["error"]!=null)
					{
						noPrinterError.IsValid = false;
						if (Request.QueryString["error"].Equals("zeroWithSysDescr")) 
						{
							noPrinterError.ErrorMessage = genErrorText( LangObject.getString(LangID, "SDE_NO_PRINTERS_KNOWN"), IconType.Error);
						}
						String gID = Request.QueryString["groupID"];
						for (int i=0; i< groupID.Items.Count; i++) {
							if (groupID.Items[i].Value.ToString().Equals(gID)) {
								groupID.SelectedIndex = i;
								break;
							}
						}
					}
					break;

				case "fInstall" :
					MasterPage.SelectedLeftItem = "featureinstall";
					MasterPage.Title = getString("SDE_FEATURE_INSTALLATION_STEP");
				
					pageInfo.Text = LangObject.getString(LangID, "SDE_SELECT_GROUP_CONTAINING6");
					pageLink.Text = Page.ResolveUrl("~/Wizards/FeatureInstallation/FInstall2.aspx");
					pageQueryString.Text = "";
					break;
			}
		}

		/// <summary>
		/// Setup_Groups runs only on first load, since the list items survive postbacks in view
		/// state. Setup_PageTitle runs every time, so pageQueryString is reset before
		/// btnContinue_Click appends to it, which keeps repeated clicks from piling up groupID
		/// values.
		/// </summary>
		protected void Page_Load(object sender, System.EventArgs e)
		{
			if (!Page.IsPostBack)
			{
				noPrinterError.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_NO_PRINTERS_WERE1"), IconType.Error);
				Setup_Groups();
			}
			Setup_PageTitle();
		}

		protected void Page_Init(object sender, EventArgs e)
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
	}
}
