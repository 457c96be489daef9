/*
 * Shows one spooler event-log entry at a time from the table held in session, with previous and
 * next buttons that step through all of its rows. Page_Load gets back the table and the current
 * position. On first load it finds the requested log_index; on postback it reads the position from
 * a hidden field. setupPage then fills the labels and writes both the table and the position back
 * for the next request. A missing description is fetched once from the server's System event log
 * and cached in the row, so later visits to that entry reuse it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Obrefen.Gardetra.WidgetsServerControls;

using Obrefen.CWW;
using Obrefen.CWW.CWWLib;

namespace Obrefen.CWW
{
	public class serverSpoolerDetail : Obrefen.CWW.CWWBasePage
	{
		protected MasterPageTitleMainFrame MasterPage;
		protected System.Web.UI.HtmlControls.HtmlInputHidden hid_log_index;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox boxDestination;

		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel label_one_of; 
		protected Obrefen.Gardetra.WidgetsServerControls.StyledButton but_left_arrow; 
		protected Obrefen.Gardetra.WidgetsServerControls.StyledButton but_right_arrow; 
		protected System.Web.UI.WebControls.Label label_type; 
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel label_date; 
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel label_source; 
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel label_category; 
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel label_event; 
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel label_user; 
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel label_computer; 
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel label_description; 
		/// <summary>
		/// Zero-based position of the shown row within the table, not its log_index value; it
		/// survives postbacks only through hid_log_index.
		/// </summary>
		protected int intLogIndex = 0;

		private DataTable logTable = null;

		public serverSpoolerDetail()
		{
			// Inside a page's constructor Page refers to this instance, so Page_Init runs during
			// this page's own Init and calls InitializeComponent.
			Page.Init += new System.EventHandler(Page_Init);
		}

		protected void but_left_arrow_click(object sender, System.EventArgs e)
		{
			// Page_Load has already restored intLogIndex from the hidden field, so the check uses
			// the current position; at the first row the click does nothing.
			if( intLogIndex > 0 )
			{
				intLogIndex--;
				setupPage();
			}
		}

		protected void but_right_arrow_click(object sender, System.EventArgs e)
		{
			// Stops at the last row; Rows.Count counts every row whatever filter the view carries.
			if( intLogIndex < (logTable.Rows.Count - 1) )
			{
				intLogIndex++;
				setupPage();
			}
		}

		protected void btnBack_Click(object sender, System.EventArgs e)
		{
			// Returns to the list page for the same server, flagging the request with
			// fromDetail=true.
			Response.Redirect( "serverSpooler.aspx?serverID=" + this.ServerID + "&fromDetail=true" );
		}

		private void setupPage()
		{
			// The filter is cleared so DefaultView positions run over all rows and match the
			// Rows.Count bounds; it is put back before the table is stored again.
			string strFilter = logTable.DefaultView.RowFilter;
			logTable.DefaultView.RowFilter = "";

			// The counter is one-based while intLogIndex is zero-based: position 0 in a 5-row
			// table shows " (1 of 5)".
			this.MasterPage.Title = LangObject.getString( LangID, "SDE_SPOOLER_EVENT_ID" ) + ": " + logTable.DefaultView[ intLogIndex ][ "log_event" ];

			((WidgetWithSkin_Text)label_one_of).Text = " (" + (intLogIndex + 1) + " of " + logTable.Rows.Count.ToString() + ")";

			((WidgetWithSkin_TextButton)but_left_arrow).Enabled = true;
			((WidgetWithSkin_TextButton)but_right_arrow).Enabled = true;

			// Both buttons are enabled first and then disabled at either end; with 5 rows and
			// position 0 only the right arrow stays enabled, and with a single row both are
			// disabled.
			if( intLogIndex <= 0 )
			{
				((WidgetWithSkin_TextButton)but_left_arrow).Enabled = false;
			}

			if( intLogIndex >= (logTable.Rows.Count - 1) )
			{
				((WidgetWithSkin_TextButton)but_right_arrow).Enabled = false;
			}

			// The type cell is raw HTML: the icon file named in log_type_icon is resolved under
			// ~/images and followed by the type text.
			label_type.Text = "<img src=\"" + this.Page.ResolveUrl("~/images/" + logTable.DefaultView[ intLogIndex ][ "log_type_icon" ]) + "\">&nbsp;" + logTable.DefaultView[ intLogIndex ][ "log_type" ];
			((WidgetWithSkin_Text)label_date).Text = logTable.DefaultView[ intLogIndex ][ "log_date" ].ToString();
			((WidgetWithSkin_Text)label_source).Text = logTable.DefaultView[ intLogIndex ][ "log_source" ].ToString();
			((WidgetWithSkin_Text)label_category).Text = logTable.DefaultView[ intLogIndex ][ "log_category" ].ToString();
			((WidgetWithSkin_Text)label_event).Text = logTable.DefaultView[ intLogIndex ][ "log_event" ].ToString();
			((WidgetWithSkin_Text)label_computer).Text = logTable.DefaultView[ intLogIndex ][ "log_computer" ].ToString();

			// Descriptions are fetched lazily: only an empty one triggers a lookup, and the result
			// is written into the row so the session copy keeps it.
			if( logTable.DefaultView[ intLogIndex ][ "log_description" ].ToString().Length == 0 )
			{
				Computers computer = 
					new Computers( GS, int.Parse(ServerID) );
				// If the server has no IP address the lookup is skipped, and the description and
				// user stay as stored.
				string  strServer = computer.IPAddress;

				if( strServer.Length > 0 )
				{
					if( computer.IsLocal )
					{
						// A local computer is addressed as "." in the event-log call.
						strServer = ".";
					}

					string strUser;

					// Reads the message and user of the entry numbered log_index in that machine's
					// System log.
					logTable.DefaultView[ intLogIndex ][ "log_description" ] = ErrorLog.getInstance().getEventLogEntryMessageAndUser( strServer, "System", (int)logTable.DefaultView[ intLogIndex ][ "log_index" ], out strUser );
					if( strUser == null || strUser.Length == 0 )
					{
						// A null or empty user is shown as the localized none text.
						logTable.DefaultView[ intLogIndex ][ "log_user" ] = LangObject.getString( LangID, "SDE_NONE" );
					}
					else
					{
						logTable.DefaultView[ intLogIndex ][ "log_user" ] = strUser;
					}
				}
			}

			((WidgetWithSkin_Text)label_description).Text = logTable.DefaultView[ intLogIndex ][ "log_description" ].ToString();
			((WidgetWithSkin_Text)label_user).Text = logTable.DefaultView[ intLogIndex ][ "log_user" ].ToString();

			logTable.DefaultView.RowFilter = strFilter;

			// Stores the table, now possibly holding fetched descriptions, so the next postback
			// reads the same data.
			Session[ "serverSpoolerLogTable" ] = logTable;
			hid_log_index.Value = intLogIndex.ToString();
		}

		protected void Page_Load(object sender, System.EventArgs e)
		{
			if( Session[ "serverSpoolerLogTable" ] != null )
			{
				logTable = (DataTable)Session[ "serverSpoolerLogTable" ];
			}

			// Without a table in session nothing can be shown, so the user is sent back to the
			// list page.
			if( logTable == null )
			{
				Response.Redirect("serverSpooler.aspx?fromDetail=true");
			}

			if(!Page.IsPostBack)
			{
				// logIndex is a log_index value, and int.Parse throws if it is missing or not
				// numeric. If no row matches, intLogIndex stays 0 and the first row is shown.
				int logIndex = int.Parse( Request.QueryString[ "logIndex" ] );

				// Search for selected log entry
				for( int x = 0; x < logTable.Rows.Count; x++ )
				{
					if( (int)logTable.Rows[x][ "log_index" ] == logIndex )
					{
						intLogIndex = x;
						break;
					}
				}
			}
			else
			{
				// The position written by the last setupPage call.
				intLogIndex = int.Parse( hid_log_index.Value );
			}

			// On postback setupPage runs only from an arrow click, whose handler fires after
			// Page_Load has restored the position.
			if(!Page.IsPostBack)
			{
				setupPage();
			}

			DataBind();
		}

		protected void Page_Init(object sender, System.EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    

		}
	}
}
