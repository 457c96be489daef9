using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.Logging;
using Obrefen.CWW.CWWLib.Reporting.Graphs;
using Obrefen.CWW.CWWLib.Entities;
using DMSecurity = MimeZo.SecurityProvider.SecurityCommon;
using GraphData = Obrefen.CWW.CWWLib.Reporting.Graphs.Data.Graph;
using LogEntryDetailChange = Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange;


namespace Obrefen.CWW {
	/// <summary>
	/// Settings page for a graphical report. The query string picks the report (reportID, category,
	/// optional newReport=true). New reports are taken from the session container and existing ones
	/// are loaded from the database. Buttons save, display, email or export the current settings.
	/// </summary>
	public class reportGraphSettings : CWWBasePage 
	{
		protected MasterPageReports MasterPageReports;
		protected System.Web.UI.HtmlControls.HtmlInputHidden displayReport;
		/// <summary>
		/// Separator for the value and text lists passed to the group control. It must match the
		/// delimiter set on ucPrinterGroups in Page_Load.
		/// </summary>
		private char delimeter = '\t';
		// General Controls
		
		#region Actions
		protected Obrefen.Gardetra.WidgetsServerControls.ActionBox_Body_Column ActionBox_Body_Column1;		
		protected Obrefen.Gardetra.WidgetsServerControls.ActionBox_Action actDisplayReport;
		protected Obrefen.Gardetra.WidgetsServerControls.ActionBox_Body_Column ActionBox_Body_Column2;
		protected Obrefen.Gardetra.WidgetsServerControls.ActionBox_Action actSendReport;
		protected Obrefen.Gardetra.WidgetsServerControls.ActionBox_Body_Column ActionBox_Body_Column3;
		protected Obrefen.Gardetra.WidgetsServerControls.ActionBox_Action mExportReport;

		#endregion

		#region Status Bar
		protected System.Web.UI.WebControls.CustomValidator sendValidator;
		protected System.Web.UI.WebControls.CustomValidator sendSuccessValidator;
		#endregion

		protected reportGraphGeneralSetting ucGeneralSettings;		
		protected twoListBoxJS ucPrinterGroups;
		protected reportGraphOptions ucGraphOptions;
		protected reportGraphParameters ucDateParameters;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox BoundBox1;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head1;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body1;
		protected reportRecipients ucReportRecipients;
		protected reportGraphEmailMessage ucEmailMessage;
		protected reportGraphPalette ucGraphPalette;		
		protected reportGraphScheduleSettings ucScheduleSettings;
		protected LanguageEnumerationControl ucLanguageEnumerationControl;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btnSave;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btnCancel;
		

		/// <summary>
		/// Set only when the query string carries newReport=true. A new report is read from the
		/// session instead of the database.
		/// </summary>
		private bool _isNewReport = false;
		private ReportGraph _reportGraphObj = null;
		private int _reportId;
		private ReportCategoryType _reportCategory;

		public reportGraphSettings()
		{
			this.Page.Init += new System.EventHandler(Page_Init);
		}

		protected void Page_Load(object sender, System.EventArgs e)
		{

			//Be sure that it does not throw timeout exceptions
			Server.ScriptTimeout = 180;
			// Required for the print group control
			ucPrinterGroups.delimiter = new char[] { '\t' };

			// Check Parameters
			if (IsValidParameter())
			{
				// A new report has no database row, so it must already be in the session. Without
				// it the user is sent back to the report list.
				if (_isNewReport)
				{
					if (Session["ReportGraphObject"] != null)
					{
						_reportGraphObj = SecurityCommon.GetFromSessionContainer<ReportGraph>(Session["ReportGraphObject"]);
					}
					if (_reportGraphObj == null)
					{
						Response.Redirect("~/AccessControl/reports/reportsList.aspx");
					}
				}
				else
				{
					// this is not a new report
					// get the original report and use that to populate
					// the UI.
					_reportGraphObj = new ReportGraph();
					// For an existing report, IsValidParameter has already checked that the id
					// exists for this category.
					ReportGraph.PopulateFromDB(_reportId, _reportCategory, _reportGraphObj);
				}


				// Predefined reports have no editable name or comment, so the general settings are
				// hidden. SaveReportGraph uses that visibility to decide whether to copy name and
				// comment.
				if(_reportCategory == ReportCategoryType.Predefined)
				{
					ucGeneralSettings.Visible =false;

				}
				else
				{
					ucGeneralSettings.ReportGraph = _reportGraphObj;
				}
				
				
				// The report id is cast straight to GraphReportType. This gives a readable type
				// name only when the id matches an enum member; otherwise ToString yields the
				// number.
				_reportGraphObj.ReportTypeText = ((GraphReportType)_reportId).ToString();
				ucEmailMessage.ReportGraph = _reportGraphObj;
				ucGraphOptions.ReportType = _reportGraphObj.ReportType;
				ucGraphOptions.ReportGraph = _reportGraphObj;
				
				RegisterClientScript();
				ucDateParameters.ReportGraph = _reportGraphObj;
				ucDateParameters.ReportGraphID = _reportId;

				// Setup Schedule Settings UI
				ucScheduleSettings.ReportTypeText = _reportGraphObj.ReportTypeText;
				
				SetupSelectedMenu();

				// skip the setup on post back.
				if(!this.Page.IsPostBack)
				{
					Setup_Page();
					ucReportRecipients.Recipients = _reportGraphObj.Recipients;
				}
				
			}

		}

		/// <summary>
		/// Registers, once per page, a script that runs on load. If the hidden displayReport field
		/// is 'true', it resets the field and opens the display page in a new window.
		/// OnDisplayClick sets the flag after storing the report in the session.
		/// </summary>
		private void RegisterClientScript()
		{
			StringBuilder cscriptReportDisplay = new StringBuilder();
			if(!ClientScript.IsStartupScriptRegistered("Startup"))
			{
				cscriptReportDisplay.Append("<script language=JavaScript>");

				cscriptReportDisplay.Append("AddFunctionToDocumentOnLoad( page_load ); ");

				cscriptReportDisplay.Append("function page_load() ");
				cscriptReportDisplay.Append("{ ");
				
				cscriptReportDisplay.AppendFormat(" if (document.forms[0].{0}.value == 'true')", this.displayReport.ClientID);
				
				cscriptReportDisplay.Append(" {");

				
				// The flag is cleared before opening the window so a later reload or postback does
				// not open the display page again.
				cscriptReportDisplay.AppendFormat(" document.forms[0].{0}.value = 'false';", this.displayReport.ClientID);
				cscriptReportDisplay.Append(" window.open('" + this.Page.ResolveUrl("~/AccessControl/Reports/ReportUser/ReportGraphs/reportGraphDisplay.aspx") + "?reportGraphObject=true','_blank'");						

				cscriptReportDisplay.Append(",'height=820,width=685,resizable=yes,scrollbars=yes',true);");

				cscriptReportDisplay.Append("\t}");
				cscriptReportDisplay.Append("}");
				cscriptReportDisplay.Append("</script>");
				ClientScript.RegisterStartupScript(GetType(), "Startup", cscriptReportDisplay.ToString());
			}


		}
		
		/// <summary>
		/// Highlights the menu entry for the report type. Date parameters are shown only for
		/// usage-style reports; count and status reports hide them, and so does any other type.
		/// </summary>
		private void SetupSelectedMenu()
		{
			// set report type
			if(_reportGraphObj != null)
			{
				switch(_reportGraphObj.ReportType)
				{
					case GraphReportType.ColorFunction: 
						this.MasterPageReports.SelectedLeftItem = "color_function_link"; 
						ucDateParameters.Visible = true;
						break;
					case GraphReportType.ColorUsage:
						this.MasterPageReports.SelectedLeftItem = "color_usage_link"; 
						ucDateParameters.Visible = true;
						break;
					case GraphReportType.FunctionUsage: 
						this.MasterPageReports.SelectedLeftItem = "function_usage_link"; 
						ucDateParameters.Visible = true;
						break;
					case GraphReportType.ImageSent: 
						this.MasterPageReports.SelectedLeftItem = "image_sent_link"; 
						ucDateParameters.Visible = true;
						break;
					case GraphReportType.LargeImpressionUsage : 
						this.MasterPageReports.SelectedLeftItem = "large_impression_link"; 
						ucDateParameters.Visible = true;
						break;
					case GraphReportType.TwoSideUsage: 
						this.MasterPageReports.SelectedLeftItem = "two_sided_usage_link"; 
						ucDateParameters.Visible = true;
						break;
					case GraphReportType.DeviceCountError: 
						this.MasterPageReports.SelectedLeftItem = "manufacturer_faults_count_link"; 
						ucDateParameters.Visible = false;
						break;
					case GraphReportType.DeviceCountManufacturer: 
						this.MasterPageReports.SelectedLeftItem = "manufacturer_count_link"; 
						ucDateParameters.Visible = false;
						break;
					case GraphReportType.DeviceCountModel: 
						this.MasterPageReports.SelectedLeftItem = "model_count_link"; 
						ucDateParameters.Visible = false;
						break;
					case GraphReportType.DeviceCountPrinterStatus: 
						this.MasterPageReports.SelectedLeftItem = "printer_status_count_link"; 
						ucDateParameters.Visible = false;
						break;
					case GraphReportType.DeviceCountPrinterType: 
						this.MasterPageReports.SelectedLeftItem = "printer_type_count_link"; 
						ucDateParameters.Visible = false;
						break;
					case GraphReportType.DeviceCountSummaryCondition: 
						this.MasterPageReports.SelectedLeftItem = "summary_condition_count_link"; 
						ucDateParameters.Visible = false;
						break;
					default :
						this.MasterPageReports.SelectedLeftItem = "color_usage_link"; 
						ucDateParameters.Visible = false;
						break;
				}
			}
			else
			{
				// Response.Redirect with no second argument ends the request, so the warning below
				// is not reached.
				Response.Redirect("~/AccessControl/Reports/ReportUser/reports.aspx");
				ErrorLog.getInstance().logWarning("reportGraphGesttings.aspx.cs/ Setup_Page()/ Unable to load object: _reportGraphObj");
			}
		}

		private void Setup_Page()
		{
			string title = LangObject.getString(LangID, "SDE_CONFIGURE_REPORT") + ": ";
			// Header Column - Instructions
			if(_isNewReport)
			{
				title = title + this.getString("SDE_NEW_REPORT");
			}
			else
			{
				title = title + LangObject.getString(LangID, GraphData.GetTranslatedReportNames(_reportGraphObj.ReportType));
			}
			this.MasterPageReports.Title = title;
			Setup_GroupsControl(_reportGraphObj.Groups);

			ucGraphPalette.PaletteIndex = (int)_reportGraphObj.PaletteType;
			ucLanguageEnumerationControl.SelectedLanguage = _reportGraphObj.Culture;
			// Users in the report-user role may view, send and export but cannot save.
			if (Common.CheckCurrentRoleIsReportuser(this.LangObject, this.LangID))
			{
				this.btnSave.Enabled = false;
			}
		}
		/// <summary>
		/// Stores the right-hand (included) group ids as a comma-separated string, e.g. items
		/// {"3","7"} -&gt; "3,7". With no items it stores an empty string. Returns false if the
		/// control throws on parse.
		/// </summary>
		private bool RetrieveGroupsFromUI()
		{
			try
			{
				String[] items, sequences;
				ucPrinterGroups.getRightItems(out items, out sequences);
				System.Text.StringBuilder gb = new System.Text.StringBuilder();
				foreach (string item in items)
				{
					gb.AppendFormat("{0},", item);
				}
				//delete the last comma
				if (gb.Length > 0)
					gb.Remove(gb.Length-1, 1);
				_reportGraphObj.Groups = gb.ToString();
			}
			catch (System.ArgumentException)
			{
				return false;
			}
			catch(System.FormatException)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Copies all UI settings into _reportGraphObj and returns false only when page validation
		/// fails. It does not persist anything; the callers decide whether to insert, update, send,
		/// export or display.
		/// </summary>
		private bool SaveReportGraph()
		{
			if(Page.IsValid)
			{
				//Only save for Create Report Graph Pages
				if(ucGeneralSettings.Visible)
				{
					string reportName = ucGeneralSettings.ReportName;
					// The name, comment and culture are assigned only if they pass request-data
					// validation. Otherwise the previous values stay on the object.
					if (DMSecurity.ValidateRequestData(reportName, DMSecurity.ObjectDataType.GenericText))
					{
						_reportGraphObj.ReportName = reportName;
					}
                    string comment = ucGeneralSettings.Comment;
                    if (DMSecurity.ValidateRequestData(comment, DMSecurity.ObjectDataType.Description))
                    {
                        _reportGraphObj.Comment = comment;
                    }
				}

				_reportGraphObj.Recipients.Clear(); 
				_reportGraphObj.Recipients  = ucReportRecipients.Recipients;

				RetrieveGroupsFromUI();
				ucDateParameters.SaveReportParameters(ref _reportGraphObj);
				ucGraphOptions.Save(_reportGraphObj);
				
				_reportGraphObj.PaletteType = (PaletteType)ucGraphPalette.PaletteIndex;
				string cultureName = ucLanguageEnumerationControl.SelectedLanguage;
				if (DMSecurity.ValidateRequestData(cultureName, DMSecurity.ObjectDataType.GenericText))
				{
					_reportGraphObj.Culture = cultureName;
				}

				ucEmailMessage.Save(ref _reportGraphObj);
			}
			else
			{
				return false;
			}
			return true;
		}
		#region Page Controller
		protected void Page_Init(object sender, System.EventArgs e)
		{

		}
		#endregion

		#region Button Controller

		/// <summary>
		/// Saves the UI state, asks SendGraph to export, then redirects to the export page. The
		/// export result is URL-encoded into the query string as the file name.
		/// </summary>
		protected void OnExportClick(object sender, System.EventArgs e)
		{
			Page.Validate();
			string exportControllerResult = "";
			if(Page.IsValid && SaveReportGraph())
			{
				
				SendGraph sendGraph = new SendGraph(_reportGraphObj, GS);

				exportControllerResult = sendGraph.Export();
				sendSuccessValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_REPORT_WILL_BE"), IconType.Information);
				sendSuccessValidator.IsValid = false;
				Response.Redirect("~/AccessControl/reports/reportGraphs/reprtGraphExport.aspx?reportName=" + HttpUtility.UrlEncode(exportControllerResult));
			}
		}

		/// <summary>
		/// Inserts or updates the report and logs the action. It records a change entry when the
		/// recipient list differs, then applies the schedule and returns to the list that matches
		/// the report id.
		/// </summary>
		protected void OnSaveClick(object sender, System.EventArgs e)
		{
			// Disabling smart navigation for this request alone because smart navigation seems to conflict 
			// with .NET's control naming hierarchy on the client.
			MasterPageReports.DisableSmartNav = true;

			// Storing the list of email addresses (to which this report has been sent, if any).
			string oldEmailIds = string.Join(",", (string[])_reportGraphObj.Recipients.ToArray(typeof(string)));
			// Both lists are captured before SaveReportGraph replaces the recipients. Otherwise
			// old and new would be equal and no change would be logged.
			string newEmailIds = string.Join(",", (string[])this.ucReportRecipients.Recipients.ToArray(typeof(string)));

			if(SaveReportGraph())
			{
			    // Called after SaveReportGraph, so it checks the recipients just taken from the
			    // UI. A run-once schedule needs neither recipients nor SMTP settings.
			    if (!ValidateSendReportSettings(true))
			    {
			        return;
			    }

			    if (_isNewReport)
			    {
			        ReportGraph.Insert(_reportGraphObj);
			        ActionLog.addActionLog(GS, "SDE_REPORTS", "SDE_NAMED_REPORTS", "SDE_NEW_NAMED_REPORT4", getRemoteUserID(), DateTime.Now, getRemoteUserAddress());
			    }
			    else
			    {
			        ReportGraph.Update(_reportGraphObj);
			        if (_reportGraphObj.ReportCategory == ReportCategoryType.Predefined)
			        {
			            ActionLog.addActionLog(GS, "SDE_REPORTS", "SDE_STANDARD_GRAPHICAL_REPORTS", GraphData.GetReportLogTranslation(_reportGraphObj.ReportType), getRemoteUserID(), DateTime.Now, getRemoteUserAddress());
			        }
			        else
			        {
			            ActionLog.addActionLog(GS, "SDE_REPORTS", "SDE_NAMED_REPORTS", "SDE_1_NAMED_REPORT", getRemoteUserID(), DateTime.Now, getRemoteUserAddress());
			        }
			    }
					// The comparison is case-insensitive and order-sensitive. Reordering the same
					// addresses still counts as a change.
					if(oldEmailIds.ToLower() != newEmailIds.ToLower()) // Seeing if it is not the same (ignoring case).
					{  
						List<LogEntryDetailChange> changes = new List<LogEntryDetailChange>();
						string name = LangObject.getString(LangID, GraphData.GetTranslatedReportNames(_reportGraphObj.ReportType));
						// Predefined reports are named by their translated type; named reports use
						// the name the user gave.
						if (_reportGraphObj.ReportCategory != ReportCategoryType.Predefined)
						{
							name = _reportGraphObj.ReportName;
						}
                        changes.Add(LogEntryDetailChange.CreateForStringLiteralValues("SDE_EMAIL_RECIPIENTS", oldEmailIds, newEmailIds));
						LogAnActivity.LogReportConfigurationChanges(LogEntrySources.CentralWeb, name, getRemoteUserID(), changes, getRemoteUserAddress(), string.Format("{0} {1}", getString("SDE_REPORTS"), getString("SDE_UPDATED")));
					}

					// Apply uses EventID, so it must be set after Insert/Update, once the report
					// has its id.
					ucScheduleSettings.EventID = _reportGraphObj.ReportGraphID;
					this.Apply();
					// if given an id < 100, need to know it's a pre-defined report
					string url;
					// Ids below 100 belong to predefined reports, which are listed on the
					// report-user page. Named reports go back to reportsList.
					if(_reportGraphObj.ReportGraphID < 100)
					{
						url = "~/AccessControl/Reports/ReportUser/reports.aspx";
					}
					else
					{
						url = "~/AccessControl/Reports/reportsList.aspx";
					}
					// Clears the session copy so a later new-report visit does not pick up this
					// report.
					Session["ReportGraphObject"] = null;
					Response.Redirect(url);

			}
		}

		/// <summary>
		/// Sends the report by email right away. The outcome appears through the validators:
		/// NoDataError and other errors get different messages, and success is shown as an
		/// information message on a validator set to invalid.
		/// </summary>
		protected void OnSendClick(object sender, System.EventArgs e)
		{
			Page.Validate();
			if(Page.IsValid && SaveReportGraph())
			{
				if (!ValidateSendReportSettings(false))
				{
					return;
				}

				ReportError er;
				SendGraph sendGraph = new SendGraph(_reportGraphObj, GS);
				er = sendGraph.Send();
				if (er != ReportError.NoError)
				{
					if(er == ReportError.NoDataError)
					{
						sendValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_UNABLE_SEND_EMAIL1"), IconType.MajorFailure);
						sendValidator.IsValid = false;

					}
					else
					{
						sendValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_UNABLE_SEND_EMAIL"), IconType.MajorFailure);
						sendValidator.IsValid = false;
					}
				}
				else
				{
					sendSuccessValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_REPORT_WILL_BE"), IconType.Information);
					sendSuccessValidator.IsValid = false;

				}
			}
		}

		/// <summary>
		/// Stores a snapshot of the current settings in the session and raises the client flag. The
		/// startup script then opens the display window, which reads that session object.
		/// </summary>
		protected void OnDisplayClick(object sender, System.EventArgs e)
		{
			Page.Validate();
			if(Page.IsValid && SaveReportGraph())
			{
				_reportGraphObj.DisplayDate = System.DateTime.Now;
				Session["ReportGraphObject"] = SecurityCommon.SaveToSessionContainer(_reportGraphObj);
				displayReport.Value = "true";				
			}
		}


		/// <summary>
		/// Uses the id from the query string because nothing is saved here. The same below-100 rule
		/// as OnSaveClick picks the return page.
		/// </summary>
		protected void OnCancelClick(object sender, System.EventArgs e)
		{
			string url;
			if(_reportId < 100)
			{
				url = "~/AccessControl/Reports/ReportUser/reports.aspx";
			}
			else
			{
				url = "~/AccessControl/Reports/reportsList.aspx";
			}
			Session["ReportGraphObject"] = null;
			Response.Redirect(url);
		}
		#endregion

		#region Print Group Set Up

		/// <summary>
		/// Fills both list boxes of the group control. The special groups are placed at the top of
		/// the hierarchy list, then each saved id is moved from the available side to the included
		/// side.
		/// </summary>
		private void Setup_GroupsControl(string strSavedGroups)
		{
			ucPrinterGroups.Rows = 7;
			ucPrinterGroups.haveRestore = "true";
			ucPrinterGroups.haveSequence = "false";
			ucPrinterGroups.displayLabel = this.getString("SDE_WHAT_REPORT_ON");
			ucPrinterGroups.leftLabel = this.getString("SDE_AVAILABLE_GROUPS");                //"Available Groups";
			ucPrinterGroups.rightLabel = this.getString("SDE_INCLUDED_GROUPS");                //"Included Groups"
			ucPrinterGroups.IsRestoreSorted = true;
			// Id value for level 0 groups.
			ucPrinterGroups.defaultItemsValue = Convert.ToString((int)GroupSpecialId.All);
			ucPrinterGroups.defaultItemsText = this.getString("SDE_ALL1");

			// Configure value for given group
			ArrayList items = new ArrayList();
			ArrayList values = new ArrayList();
			int n = 0;
			// n and the lists are filled by reference with the group hierarchy, down to the
			// configured maximum depth.
			GetOrderedGroupHierarchy(ref items, ref values, ref n, false, GS.gs_maxGroupLevels);
			//Inserting at the first position
			items.Insert(0, getString("SDE_ERROR")); //"Error";
			values.Insert(0, (int)GroupSpecialId.Error);

			//Inserting at the second position
			items.Insert(1, getString("SDE_UNCONFIGURED")); //"Unconfigured";
			values.Insert(1, (int)GroupSpecialId.Unconfigured);
			
			// Add 'All' as a group for reports
			items.Insert(2, getString("SDE_ALL1"));
			values.Insert(2, (int)GroupSpecialId.All);

			// Add 'New,Unprocessed' as a group for reports
			items.Insert(3, getString("SDE_NEWLY_DISCOVERED")); //"NewUnconfigured";
			values.Insert(3, (int)GroupSpecialId.Unprocessed);

			// Add trellix embedded control as a group for reports
			items.Insert(4, getString("SDE_TRELLIX_EMBEDDED_CONTROL")); //"Obrefen Embedded Controls";
			values.Insert(4, (int)GroupSpecialId.ObrefenEmbeddedControls);
			// First free slot after the five fixed special groups. It is 13 when the extra CWWPro
			// groups are inserted.
			int shiftIndex = 5;
			if(CWWPro)
			{
				items.Insert(5, getGroupName((int)GroupSpecialId.InboxGroupWithLeaves, true)); //"Faxbox Group";
				values.Insert(5, (int)GroupSpecialId.InboxGroupWithLeaves);

				items.Insert(6, getGroupName((int)GroupSpecialId.InboxGroupWithoutLeaves, true)); //"Faxbox Group without subgroups";
				values.Insert(6, (int)GroupSpecialId.InboxGroupWithoutLeaves);

				items.Insert(7, getGroupName((int)GroupSpecialId.ScansGroupWithLeaves, true)); //"Scans Group";
				values.Insert(7, (int)GroupSpecialId.ScansGroupWithLeaves);

				items.Insert(8, getGroupName((int)GroupSpecialId.ScansGroupWithoutLeaves, true)); //"Scans Group without subgroups";
				values.Insert(8, (int)GroupSpecialId.ScansGroupWithoutLeaves);

				items.Insert(9, getGroupName((int)GroupSpecialId.PrintsGroupWithLeaves, true)); //"Prints Group";
				values.Insert(9, (int)GroupSpecialId.PrintsGroupWithLeaves);			

				// This inserts at 9 again, so it goes before the entry added just above. Later
				// entries use the shifted indexes.
				items.Insert(9, getGroupName((int)GroupSpecialId.PrintsGroupWithoutLeaves, true)); //"Prints Group without subgroups";
				values.Insert(9, (int)GroupSpecialId.PrintsGroupWithoutLeaves);

				items.Insert(10, getGroupName((int)GroupSpecialId.InboxWithLeaves, true)); //"Fax Group";
				values.Insert(10, (int)GroupSpecialId.InboxWithLeaves);

				items.Insert(11, getGroupName((int)GroupSpecialId.InboxWithoutLeaves, true)); //"Fax Group without subgroups";
				values.Insert(11, (int)GroupSpecialId.InboxWithoutLeaves);

				items.Insert(12, getGroupName((int)GroupSpecialId.ChildMfps, true)); //"Child MFPs";
				values.Insert(12, (int)GroupSpecialId.ChildMfps);
				shiftIndex = 13;
			}
			if(GS.gs_automaticMeteringMode != (int)enumAMRMode.Disabled)
			{
				items.Insert(shiftIndex, this.getString("SDE_AUTOMATIC_METER_READ")); //"Automatic Meter Read";
				values.Insert(shiftIndex, (int)GroupSpecialId.AutomaticMeterRead);
			}
			if(CWWPro)
			{
				// Fixed index 14. Its position depends on whether the metering group was inserted
				// at shiftIndex 13.
				items.Insert(14, getString("SDE_OBREFEN_DEVICES")); //"Obrefen Devices";
				values.Insert(14, (int)GroupSpecialId.ObrefenDevices);
			}

			// take the list of DRS's and split it up
			string[] saved_items = strSavedGroups.Split(new char[] {','}, StringSplitOptions.RemoveEmptyEntries);
			System.Text.StringBuilder sb_values = new System.Text.StringBuilder();
			System.Text.StringBuilder sb_items = new System.Text.StringBuilder();
			int index = -1;

			// go though each of the saved items 
			// take the item out of the available list
			// put it in the included list
			foreach(string saved_item in saved_items)
			{
				// Ids not in the list (unknown or duplicated) are skipped. Removing a found id
				// keeps a duplicate from being included twice.
				index = values.IndexOf(Convert.ToInt32(saved_item));
				if(index >= 0)
				{
					sb_values.AppendFormat("{0}{1}", values[index].ToString(), delimeter);
					sb_items.AppendFormat("{0}{1}", items[index].ToString(), delimeter);
					items.RemoveAt(index);
					values.RemoveAt(index);
				}
			}
			// remove last delimiter
			if(sb_values.Length > 0)
			{
				sb_values.Remove(sb_values.Length-1, 1);
				sb_items.Remove(sb_items.Length-1, 1);
			}
			
			// insert what is left into the left hand side
			System.Text.StringBuilder left_values = new System.Text.StringBuilder();
			System.Text.StringBuilder left_items = new System.Text.StringBuilder();
			for(int i = 0; i < items.Count; i++)
			{
				left_values.AppendFormat("{0}{1}", values[i].ToString(), delimeter);
				left_items.AppendFormat("{0}{1}", items[i].ToString(), delimeter);
			}
			if(items.Count > 0)
			{
				left_values.Remove(left_values.Length-1, 1);
				left_items.Remove(left_items.Length-1, 1);
			}
			
			// place in to the control
			ucPrinterGroups.rightItemsValue = sb_values.ToString();
			ucPrinterGroups.rightItemsText = sb_items.ToString();
			ucPrinterGroups.leftItemsValue = left_values.ToString();
			ucPrinterGroups.leftItemsText = left_items.ToString();
			ucPrinterGroups.construct_listBoxes();
		}
		#endregion
		
		#region Report Parameters Setup
		/// <summary>
		/// Requires a valid reportID and category. An existing report must also be found in the
		/// database for its category. newReport=true skips the database check, while any other
		/// newReport value skips it too but leaves the report treated as existing.
		/// </summary>
		private bool IsValidParameter()
		{
			//Is the Query String Valid
			if(IsValidReportId() && IsValidReportCategory())
			{
				//Is the requested parameter requesting a new report
				if(Request.QueryString["newReport"] != null)
				{
					if(Request.QueryString["newReport"] == "true")
					{
						_isNewReport = true;
					}
				}
				//If not a new report, check if the requested report Id exists in the database
				else if(! ReportExists())
				{
					return false;
				}
			}
			else
			{
				return false;
			}
			return true;
		}

		private bool IsValidReportId()
		{
			if(Request.QueryString["reportID"] == null) 
			{
				return false;
			}
			try
			{
				int reportId;
				// If validation returns false without throwing, _reportId keeps its default of 0
				// and this still returns true.
				if(DMSecurity.ValidateRequestData(out reportId, Request.QueryString["reportID"]))
				{
					_reportId = reportId;
				}
			}
			catch(System.ArgumentException)
			{
				return false;
			}
			return true;
		}

		private bool IsValidReportCategory()
		{
			if(Request.QueryString["category"] == null) 
			{
				return false;
			}
			try
			{
				// The cast does not check that the number is a defined category. Undefined values
				// are caught later by ReportExists, which returns false for them.
				_reportCategory = (ReportCategoryType)Int32.Parse(Request.QueryString["category"]);
			}
			catch(System.ArgumentException)
			{
				return false;
			}
			catch(System.FormatException)
			{
				return false;
			}
			catch(System.OverflowException)
			{
				return false;
			}
			return true;

		}

		private bool ReportExists()
		{
			bool returnValue = false;
			ReportGraphDB dbObj = new ReportGraphDB(this.Dsn);
			switch((int) _reportCategory)
			{
				case (int) ReportCategoryType.Predefined :
					returnValue = dbObj.PreDefinedReportExists(_reportId); 
					break;
				case (int) ReportCategoryType.Named :
					returnValue = dbObj.NamedReportExists(_reportId);
					break;
				default:
					returnValue = false;
					break;
			}
			return returnValue;
		}
		#endregion



		#region Schedule Report Settings Controller
		 
		/// <summary>
		/// Handles validation of email members and email settings
		/// </summary>
		/// <param name="validateForScheduling">indicates whether we are scheduling a report or not</param>
		/// <returns>true if data validated successfully, false otherwise</returns>
		private bool ValidateSendReportSettings(bool validateForScheduling)
		{
			// A run-once schedule is accepted without recipient or SMTP checks.
			if (validateForScheduling 
				&& ucScheduleSettings.SchedulerEvent.IntervalType == Scheduler.IntervalEnum.RunOnce)
			{
				return true;
			}

			if (this._reportGraphObj.Recipients.Count == 0)
			{
				string errorMsg = "";
				if (validateForScheduling)
				{
					errorMsg = LangObject.getString(LangID, "SDE_NO_RECIPIENTS_WERE2");
				}
				else
				{
					errorMsg = LangObject.getString(LangID, "SDE_NO_RECIPIENTS_WERE");
				}
				if (this.ucReportRecipients?.CountValidator != null)
				{
					this.ucReportRecipients.CountValidator.ErrorMessage = genErrorText(errorMsg, IconType.MajorFailure);
					this.ucReportRecipients.CountValidator.IsValid = false;
				}
				return false;
			}
			
			// Verify that email/settings is setup correctly.
			if(Common.emptyIfNull(GS.gs_smtpServer).Length == 0 || Common.emptyIfNull(GS.gs_smtpFromAddress).Length == 0 
				|| GS.gs_smtpMsgEncoding.Length <= 0 || GS.gs_smtpPort < 0)
			{
				string errorMsg = "";
				if (validateForScheduling)
				{
					errorMsg = LangObject.getString(LangID, "SDE_UNABLE_SCHEDULE_REPORT");
					// The "%s" in the translated text is replaced with a link to the network
					// connectivity settings.
					errorMsg = errorMsg.Replace("%s", String.Format("<a href=\"{0}\" rel=\"noopener noreferrer\">{1}</a>",this.Page.ResolveUrl("~/Administration/Network/toolSettings.aspx"), this.getString("SDE_NETWORK_CONNECTIVITY")));
				}
				else
				{
					errorMsg = LangObject.getString(LangID, "SDE_UNABLE_EMAIL_REPORT");
				}
				if (this.ucReportRecipients?.CountValidator != null)
				{
					this.ucReportRecipients.CountValidator.ErrorMessage = genErrorText(errorMsg, IconType.MajorFailure);
					this.ucReportRecipients.CountValidator.IsValid = false;
				}
				return false;
			}
			return true;
		}
		#endregion
	}
}
