using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.ServiceProcess;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Obrefen.CWW.CWWLib;
using Obrefen.Net.Utilities;
using MimeZo.SecurityProvider;
using Obrefen.Gardetra.WidgetsServerControls;

using Obrefen.DotNetLib;
using Obrefen.DotNetLib.Print;
using Obrefen.DotNetServiced;
using SecurityCommon = MimeZo.SecurityProvider.SecurityCommon;
using Common = Obrefen.CWW.CWWLib.Common;

namespace Obrefen.CWW
{
	public class serverSpooler : CWWBasePage
	{
		protected global::Obrefen.CWW.MasterPageTitleMainFrame MasterPage;
		protected global::System.Web.UI.WebControls.Table errorTable;
		protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel label_spooler_restart;
		protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel label_server_status;
		protected global::Obrefen.Gardetra.WidgetsServerControls.StyledButton btn_refresh;
		protected global::Obrefen.Gardetra.WidgetsServerControls.StyledButton btn_start;
		protected global::Obrefen.Gardetra.WidgetsServerControls.StyledButton btn_stop;
		protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel label_spooler_status;
		protected global::Obrefen.Gardetra.WidgetsServerControls.StyledButton btn_clear_log;
		protected global::System.Web.UI.WebControls.TableRow tr_no_log;
		protected global::System.Web.UI.WebControls.TableRow tr_log;
		protected global::Obrefen.Gardetra.WidgetsServerControls.StyledHyperLink label_type;
		protected global::Obrefen.Gardetra.WidgetsServerControls.StyledHyperLink label_date;
		protected global::Obrefen.Gardetra.WidgetsServerControls.StyledHyperLink label_category;
		protected global::Obrefen.Gardetra.WidgetsServerControls.StyledHyperLink label_event;
		protected global::System.Web.UI.WebControls.Repeater rep_log;
		protected global::System.Web.UI.WebControls.TableRow tr_pager_separator;
		protected global::System.Web.UI.WebControls.TableRow tr_pager;
		protected global::System.Web.UI.WebControls.TableCell tc_pager;
		protected global::Obrefen.Gardetra.WidgetsServerControls.StyledButton but_left_arrow;
		protected global::System.Web.UI.WebControls.DropDownList drop_current_page;
		protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel label_total_pages;
		protected global::Obrefen.Gardetra.WidgetsServerControls.StyledButton but_right_arrow;
		protected global::System.Web.UI.WebControls.Image Image9;
		protected global::System.Web.UI.WebControls.DropDownList drop_per_page;
		protected global::System.Web.UI.WebControls.Image Image10;
		protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel label_total_number;
		protected global::Obrefen.Gardetra.WidgetsServerControls.StyledButton btnBack;

		
		protected bool boolGotAllEvents = true;

		protected Computers computer;

		public serverSpooler()
		{
			// Page_Init is attached from the constructor so InitializeComponent runs during the
			// Init phase.
			Page.Init += Page_Init;
		}

		protected void btn_clear_log_click(Object sender, EventArgs e)
		{
			Response.Redirect("serverSpoolerClear.aspx?serverID=" + this.ServerID);
		}

		protected void btn_refresh_click(Object sender, EventArgs e)
		{
			setupPage(true, true);
		}

		protected void btn_start_click(Object sender, EventArgs e)
		{
			CWWServices spoolerControl = new CWWServices();
			try
			{				
				spoolerControl.connect(computer.IPAddress, "Spooler");
				// The 30 is passed on to CWWServices along with the flag. A false result means the
				// start was not confirmed, and LastException then supplies the message when it
				// maps to a known error code.
				if(!spoolerControl.start(30, true))
				{
					label_spooler_restart.Visible = true;
					bool boolErrorCode = false;
					string translatedErrorString = Common.getExceptionErrorString (spoolerControl.LastException, Context, LangObject, LangID, out boolErrorCode);
					if(boolErrorCode)
					{
						label_spooler_restart.Text = "<br>" + genErrorText(translatedErrorString,IconType.ERROR);
					}
					else
					{
						label_spooler_restart.Text = "<br>" + genErrorText(LangObject.getString(LangID,"SDE_SPOOLER_FAILED_START"),IconType.ERROR);
					}				
				}
			}
			catch
			{
				label_spooler_restart.Visible = true;
				label_spooler_restart.Text = "<br>" + genErrorText(LangObject.getString(LangID,"SDE_SPOOLER_FAILED_START"),IconType.ERROR);
				ActionLog.addActionLog(GS, "SDE_DEVICES", "SDE_QUEUES", "SDE_SPOOLER_FAILED_START", getRemoteUserID(), DateTime.Now, getRemoteUserAddress());

			}
			// This runs whether or not the start worked, so the STARTED action is logged even
			// after a failure that was logged above.
			spoolerControl.close();
			ActionLog.addActionLog(GS, "SDE_DEVICES", "SDE_QUEUES", "SDE_SPOOLER_STARTED", getRemoteUserID(), DateTime.Now, getRemoteUserAddress());
			spoolerControl = null;

			// No fresh query is made, so events caused by the start appear only after a refresh.
			// The page dropdown is rebuilt.
			setupPage(false, true);
		}

		protected void btn_stop_click(Object sender, EventArgs e)
		{
			CWWServices spoolerControl = new CWWServices();
			try
			{
				spoolerControl.connect(computer.IPAddress, "Spooler");
				if(!spoolerControl.stop(30))
				{
					label_spooler_restart.Visible = true;
					bool boolErrorCode = false;
					string translatedErrorString = Common.getExceptionErrorString (spoolerControl.LastException, Context, LangObject, LangID, out boolErrorCode);
					if(boolErrorCode)
					{
						label_spooler_restart.Text = "<br>" + genErrorText(translatedErrorString,IconType.ERROR);
					}
					else
					{
						label_spooler_restart.Text = "<br>" + genErrorText(LangObject.getString(LangID,"SDE_SPOOLER_FAILED_STOP"),IconType.ERROR);
					}				
				}
			}
			catch
			{
				label_spooler_restart.Visible = true;
				label_spooler_restart.Text = "<br>" + genErrorText(LangObject.getString(LangID,"SDE_SPOOLER_FAILED_STOP"),IconType.ERROR);
				ActionLog.addActionLog(GS, "SDE_DEVICES", "SDE_QUEUES", "SDE_SPOOLER_FAILED_STOP", getRemoteUserID(), DateTime.Now, getRemoteUserAddress());
			}
			spoolerControl.close();
			ActionLog.addActionLog(GS, "SDE_DEVICES", "SDE_QUEUES", "SDE_SPOOLER_STOPPED", getRemoteUserID(), DateTime.Now, getRemoteUserAddress());
			spoolerControl = null;

			setupPage(false, true);
		}
	
		protected void but_left_arrow_click(Object sender, EventArgs e)
		{
			// decrement current page
			if(drop_current_page.SelectedIndex > 0)
			{
				drop_current_page.SelectedIndex--;

            // rebuild the page
               setupPage(false, false);
			}
		}

		protected void but_right_arrow_click(Object sender, EventArgs e)
		{
			// increment current page
			if(drop_current_page.SelectedIndex + 1 < drop_current_page.Items.Count)
			{
				drop_current_page.SelectedIndex++;
                // rebuild the page
				setupPage(false, false);
			}
		}

		protected void drop_current_page_changed(Object sender, EventArgs e)
		{
			setupPage(false, false);
		}

		protected bool _bSortAsc = false;

		protected void sort_type_click(Object sender, EventArgs e)
		{
			sortLog("log_type");
			SetSortIcon(sender as StyledHyperLink);
		}
		protected void sort_date_click(Object sender, EventArgs e)
		{
			sortLog("log_date");
			SetSortIcon(sender as StyledHyperLink);
		}
		protected void sort_category_click(Object sender, EventArgs e)
		{
			sortLog("log_category");
			SetSortIcon(sender as StyledHyperLink);
		}
		protected void sort_event_click(Object sender, EventArgs e)
		{
			sortLog("log_event");
			SetSortIcon(sender as StyledHyperLink);
		}

		protected void sortLog (string strSortColumn)
		{
			System.Data.DataTable logTable = null;
			if (Session ["serverSpoolerLogTable"] != null)
			{
				logTable = ((System.Data.DataTable)(Session ["serverSpoolerLogTable"]));
			}
            else
            {
                // Redirect ends the response, so the sort is dropped when the session has lost the
                // table and the page is reloaded from scratch.
                Response.Redirect("serverSpooler.aspx?serverID=" + ServerID);
            }
            if (logTable != null)
            {
                // Sort holds one column plus a direction, so a first click on a new column
                // replaces any earlier sort. A repeated click flips the direction by checking for
                // " ASC" in the current Sort string.
                if (logTable.DefaultView.Sort.IndexOf(strSortColumn) < 0)   // column not already sorted
                {
                    // sort date to show descending order first
                    if (strSortColumn == "log_date")
                    {
                        logTable.DefaultView.Sort = strSortColumn + " DESC";
                        _bSortAsc = false;
                    }
                    else  // other columns sort ascending first
                    {
                        logTable.DefaultView.Sort = strSortColumn + " ASC";
                        _bSortAsc = true;
                    }
                }
                else if (logTable.DefaultView.Sort.IndexOf(strSortColumn + " ASC") >= 0)
                {
                    // change from ascending to descending
                    logTable.DefaultView.Sort = strSortColumn + " DESC";
                    _bSortAsc = false;
                }
                else
                {
                    // change from descending to ascending
                    logTable.DefaultView.Sort = strSortColumn + " ASC";
                    _bSortAsc = true;
                }
                // The sorted table goes back into the session so later paging postbacks, which
                // read the session copy, keep this order.
                Session["serverSpoolerLogTable"] = logTable;
            }
			setupPage (false, true);
		}

		protected void SetSortIcon (StyledHyperLink linkTitle)
		{
			if (linkTitle == null)
				return;

			System.Text.StringBuilder strSortImage = new System.Text.StringBuilder("{0}<img border=\"0\" src=\"");

            if (_bSortAsc)
            {
                strSortImage.Append(this.ResolveUrl("~/images/icon_sort_up.gif"));
            }
            else
            {
                strSortImage.Append(this.ResolveUrl("~/images/icon_sort_dn.gif"));
            }
			strSortImage.Append ("\">");
            // The current caption becomes the format argument and the image is appended after
            // "{0}". Calling this twice on the same link would nest the earlier markup into the
            // caption.
            linkTitle.TextFormatArgs = linkTitle.Text;
            linkTitle.LocalizeTextFormatArgs = true;
            linkTitle.Text = strSortImage.ToString();
		}

		protected void drop_per_page_changed(Object sender, EventArgs e)
		{
			string strPerPage = drop_per_page.SelectedItem.Value;
			// The value is escaped before it is stored. It is kept for 30 days unless the session
			// marks cookies as SSL-only, in which case it is a session cookie.
			HttpCookie cookieEvents = new HttpCookie(C_EVENTSPERPAGE, SecurityCommon.Escape(strPerPage));
			if (HttpContext.Current != null && !SecurityCommon.GetFromSessionContainer<bool>(HttpContext.Current.Session["HttpCookieSSL"]))
			{
				cookieEvents.Expires = DateTime.Now.AddDays(30);
			}
			cookieEvents.Secure = HttpContext.Current.Request.IsSecureConnection;
			cookieEvents.HttpOnly = true;
			Response.Cookies.Add(cookieEvents);
			// The page count changes with the page size, so clearing here and rebuilding in
			// setupPage puts the view back on page 1.
			drop_current_page.Items.Clear();
					
			setupPage(false, true);
		}

		protected void btnBack_Click(object sender, System.EventArgs e)
		{
			string strShow = "displayServer.aspx?serverID=" + this.ServerID;			
			Response.Redirect (strShow);
		}

		private void translateLog (DataTable logTable)
		{
			foreach (DataRow row in logTable.Rows)
			{
				row ["log_type"] = translateLogType (row ["log_type"].ToString());
			}
		}

		private string translateLogType (string logEntryTypeString)
		{
			// Enum.Parse throws ArgumentException for a name it does not know. Any parsed type
			// other than Error and Warning, such as an audit type, shows as Information.
			System.Diagnostics.EventLogEntryType logEntryType =
				(System.Diagnostics.EventLogEntryType) Enum.Parse(
				typeof (System.Diagnostics.EventLogEntryType), logEntryTypeString);

			string retVal = "SDE_INFORMATION";
			switch (logEntryType)
			{
				case  System.Diagnostics.EventLogEntryType.Error:
					retVal = "SDE_ERROR";
					break;
				case  System.Diagnostics.EventLogEntryType.Warning:
					retVal = "SDE_WARNING";
					break;
				case  System.Diagnostics.EventLogEntryType.Information:
					retVal = "SDE_INFORMATION";
					break;
			}
			return LangObject.getString(LangID, retVal);
		}

		protected bool getEventDataTable(bool boolGetFreshEventLog, out DataTable logTable)
		{
			bool boolGotEvents = false;	
			logTable = null;

			if(boolGetFreshEventLog)
			{
				// get events from resource
				bool boolQueryLog = false;
				string strNone = LangObject.getString(LangID, "SDE_NONE");

                try
                {
                    ArrayList eventCategoryList = new ArrayList();
                    eventCategoryList.Add("print");
                    eventCategoryList.Add("spooler");

					string machineName = computer.DNSName;

					// "." refers to the local machine for event-log access. Using it avoids a
					// remote lookup by name when the server is this host.
					if (computer.IsLocal)
					{
						machineName = ".";
					}

                    // At most 1000 entries are requested from the System log, filtered to the
                    // print and spooler sources. strNone fills in empty fields.
                    ErrorLog.getInstance().getEventLog(machineName,
                        "System",
                        eventCategoryList,
                        strNone,
                        1000,
                        out logTable,
                        out boolQueryLog,
                        out boolGotAllEvents);
                    // Type names are replaced with localized text in place, so this must run only
                    // once per fresh table. The session copy is already translated, and parsing it
                    // again as an EventLogEntryType would throw.
                    translateLog(logTable);
                }
                #region exception handling
                catch (System.NotSupportedException)
				{
					boolQueryLog = false;
				}
				catch (System.ArgumentException)
				{
					boolQueryLog = false;
				}
				catch (System.OverflowException)
				{
					boolQueryLog = false;
				}
				catch (System.InvalidOperationException)
				{
					boolQueryLog = false;
				}
				catch (System.UnauthorizedAccessException)
				{
					boolQueryLog = false;
				}
                #endregion 
                if (boolQueryLog)
				{
					boolGotEvents = true;
					// get event counts and populate paging controls
					if(logTable != null)
					{
						logTable.DefaultView.Sort = "log_date DESC";
					}
				}

			}

			else
			{
				// get serialized copy from session state
				logTable = (System.Data.DataTable) Session["serverSpoolerLogTable"];
				boolGotEvents = true;
			}

			return boolGotEvents;

		}

		private void setupPage(bool boolGetFreshEventLog, bool boolClearCurrentPageDrop)
		{
			btn_clear_log.Visible = false;

            int intNumEntriesPerPage = int.Parse("25");

			// On first load the size comes from the cookie and falls back to 25 when it is missing
			// or not a number. On postback the dropdown is the source.
			if(!this.Page.IsPostBack)
			{
				try
				{
					intNumEntriesPerPage = Convert.ToInt32(CWWBasePage.getEventsPerPageFromCookie());
				}
				catch(System.ArgumentException)
				{
					intNumEntriesPerPage = Convert.ToInt32("25");
				}
				catch(System.FormatException)
				{
					intNumEntriesPerPage = Convert.ToInt32("25");
				}
				catch(System.OverflowException)
				{
					intNumEntriesPerPage = Convert.ToInt32("25");
				}
			}

			else
			{
				intNumEntriesPerPage = int.Parse(drop_per_page.SelectedItem.Value);
			}

			// Only the first six dropdown entries are searched. A value from the cookie that
			// matches none of them leaves the selection unchanged, but intNumEntriesPerPage still
			// uses that value for paging.
			for(int i = 0; i < 6; i++)
			{
				if(drop_per_page.Items[i].Value == intNumEntriesPerPage.ToString())
				{
					drop_per_page.SelectedIndex = i;
					break;
				}
			}

			// no status message yet
			label_server_status.Visible = false;

			// get the event log table
			bool boolGetEventDataTable = false;
			DataTable logTable;
			boolGetEventDataTable =  getEventDataTable(boolGetFreshEventLog, out logTable);
			// A null table here means the session copy was missing, for example after the session
			// expired. A fresh query is then done instead of showing an empty log.
			if (logTable == null)
			{
				boolGetEventDataTable =  getEventDataTable(true, out logTable); // always fresh data
			}

			// Both checks are needed, since a fresh query can fail while still returning a table,
			// or succeed with none.
			if((logTable != null) && (boolGetEventDataTable != false))
			{

				// bind the data
                int intNumPages = 1;
                if (logTable.Rows.Count > intNumEntriesPerPage)
                {
                    // Integer division rounded up: 51 rows at 25 per page gives 2 full pages plus
                    // 1 for the remainder, so 3. With no rows or up to one page, the count stays
                    // at 1, so the pager always has at least one item.
                    intNumPages = logTable.Rows.Count / intNumEntriesPerPage;
                    if (logTable.Rows.Count % intNumEntriesPerPage != 0)
                    {
                        intNumPages++;
                    }
                }

				label_total_pages.Text = intNumPages.ToString();

				// set up the page pulldown if clear is set
				if(boolClearCurrentPageDrop)
				{
					drop_current_page.Items.Clear();
                    for (int i = 1; i <= intNumPages; i++)
                    {
                        drop_current_page.Items.Add(new ListItem(i.ToString(),i.ToString()));
					}
				}

               // make sure arrows are correctly enabled
				but_left_arrow.Enabled = true;
				but_right_arrow.Enabled = true;

				// The current page comes from the dropdown, so it must have been filled, either
				// now or on an earlier request, before this line runs.
				int intCurrentPage = int.Parse(drop_current_page.SelectedItem.Value);
				if(intCurrentPage <= 1)
				{
					but_left_arrow.Enabled = false;
				}
				if(intCurrentPage >= intNumPages)
				{
					but_right_arrow.Enabled = false;
				}

				label_total_number.Text = logTable.Rows.Count.ToString();

				// save event table in session variables
				Session["serverSpoolerLogTable"] = logTable;

				if(logTable.Rows.Count > 0)
				{


					// hide the no log table and show the log table
					tr_no_log.Visible = false;
					btn_clear_log.Enabled = true;
					tr_log.Visible = true;
					tr_pager_separator.Visible = true;
					tr_pager.Visible = true;

					// get the page of data
					rep_log.DataSource = GetPageData(logTable.DefaultView, intCurrentPage, intNumEntriesPerPage);
					rep_log.DataBind();

				}

				// no rows
				else
				{
					// show the no log table and hide the log table
					tr_no_log.Visible = true;
					btn_clear_log.Enabled = false;
					tr_log.Visible = false;
					tr_pager_separator.Visible = false;
					tr_pager.Visible = false;
				}

                // boolGotAllEvents is set by the event-log query. On the session path it keeps its
                // default of true, so the warning only appears right after a fresh query that hit
                // its limit.
                if ( ! boolGotAllEvents ) {
                    label_server_status.Visible = true;
                    label_server_status.Text = "<br>" + genErrorText(LangObject.getString(LangID, "SDE_ONLY_MOST_RECENT"), IconType.WARNING);
                } else
                {
                    label_server_status.Visible = false;
                }

            }

			else
			{
				// show the no log table and hide the log table
				tr_no_log.Visible = true;
				btn_clear_log.Enabled = false;
				tr_log.Visible = false;
				tr_pager_separator.Visible = false;
				tr_pager.Visible = false;

				label_server_status.Visible = true;
				string strTranslatedMessage = LangObject.getString(LangID,"SDE_CANNOT_ACCESS_SYSTEM");

				PrintErrorType err;
				PrintServer printSrv = new PrintServer();                        
				OSType osType;
				err = printSrv.GetOperatingSystem(
					computer.DNSName, out osType);
				if(err == PrintErrorType.OK && osType >= OSType.WindowsVista)
				{
					strTranslatedMessage = strTranslatedMessage + " " + getString("SDE_ON_WINDOWS_VISTA");
				}

				label_server_status.Text = "<br>" + genErrorText(strTranslatedMessage,IconType.ERROR);
            }

			// get service state
			CWWServices spoolerControl = new CWWServices();
            
			int intIconType = (int)IconType.WARNING;
			string strState = LangObject.getString(LangID, "SDE_UNKNOWN");
			bool boolConnected = false;
			// The spooler status is read on every setupPage call, so refreshing, paging and
			// sorting all update it. Unknown or unreachable states keep the warning icon with
			// "unknown" text.
			boolConnected = spoolerControl.connect(computer.IPAddress, "Spooler");
			if(boolConnected)
			{
				int intState = spoolerControl.getStatus();
				
				switch(intState)
				{
					case (int)ServiceControllerStatus.ContinuePending:
						strState = "SDE_CONTINUE_PENDING";
						break;
					case (int)ServiceControllerStatus.Paused:						
						strState = "SDE_PAUSED";
						break;
					case (int)ServiceControllerStatus.PausePending:
						strState = "SDE_PAUSE_PENDING";
						break;
					case (int)ServiceControllerStatus.Running:						
						strState = "SDE_RUNNING";
						break;
					case (int)ServiceControllerStatus.StartPending:		
						strState = "SDE_START_PENDING";
						break;
					case (int)ServiceControllerStatus.Stopped:		
						strState = "SDE_STOPPED1";						
						break;
					case (int)ServiceControllerStatus.StopPending:		
						strState = "SDE_STOP_PENDING";
						break;
				}
				// A status outside the cases above leaves strState as the already-translated
				// "unknown" text, which is then passed through getString a second time.
				strState = LangObject.getString(LangID,strState);

				if(intState == (int)ServiceControllerStatus.Running) // running
				{
					intIconType = (int)IconType.OKAY;
				}

				else if(intState == (int)ServiceControllerStatus.Stopped) // stopped
				{
					intIconType = (int)IconType.ERROR;
				}
			}

			// Running gives the OK icon and Stopped gives the error icon. Pending, paused and
			// unknown states all show as warnings.
			if(intIconType == (int)IconType.ERROR)
			{
				strState = genErrorText(strState,IconType.ERROR);
			}
			else if((int)IconType.WARNING == intIconType)
			{
				strState = genErrorText(strState,IconType.WARNING);
			} 
			else
			{
				strState = genErrorText(strState,IconType.OKAY);
			}

			label_spooler_status.Text = strState;

			if(boolConnected)
			{
				spoolerControl.close();
			}
		}

		private ArrayList GetPageData(DataView logView, int currentPage, int intNumEntriesPerPage)
		{
			ArrayList alRet = new ArrayList();
			IEnumerator eLog = logView.GetEnumerator();

			// get the current page starting event
			int intStart = (currentPage - 1) * intNumEntriesPerPage;
			int intEnd = intStart + intNumEntriesPerPage - 1;

			int count = 0;
			while(eLog.MoveNext())
			{

				if((count >= intStart) &&
					(count <= intEnd))
				{

					alRet.Add(eLog.Current);
				}
				count++;

			}

			return alRet;

		}

		protected void Page_Load(object sender, System.EventArgs e)
		{
			label_spooler_restart.Visible = false;
			// computer is rebuilt on every request from the serverID query value. The click
			// handlers rely on it because they run after Page_Load.
			computer = new Computers(GS, int.Parse(this.ServerID));

			if(!this.Page.IsPostBack)
			{
				this.MasterPage.Title = LangObject.getString(LangID, "SDE_SPOOLER_STATUS") + ": " + Server.HtmlEncode(ServerName);

				// set sort icon
				SetSortIcon (label_date);

				// get fresh event log
				if(Request.QueryString ["fromDetail"] == null)
				{
					setupPage(true, true);
				}

				else
				{
					// get serialized copy
					setupPage(false, true);
				}
			}
			this.Page.DataBind();
		}

		protected void Page_Init(object sender, System.EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
		}

        #region Web Form Designer generated code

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
