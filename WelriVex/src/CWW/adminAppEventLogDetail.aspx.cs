using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Obrefen.Gardetra.WidgetsServerControls;

using Obrefen.CWW.CWWLib;

namespace Obrefen.CWW
{
	/// <summary>
	/// Summary description for adminAppEventLogDetail.
	/// </summary>
    public class adminAppEventLogDetail : CWWBasePage
	{
        protected MasterPageAdmin MasterPage;

        protected System.Web.UI.HtmlControls.HtmlInputHidden hid_log_index;

        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox boxDestination;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head Boundbox_head2;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel label_one_of;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton but_left_arrow;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton but_right_arrow;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body Boundbox_body3;
        protected System.Web.UI.WebControls.Table logInfoTable2121;
        protected System.Web.UI.WebControls.Image Image4;
        protected Obrefen.Gardetra.WidgetsServerControls.TransLiteral Transliteral5;
        protected System.Web.UI.WebControls.Label label_type;
        protected Obrefen.Gardetra.WidgetsServerControls.TransLiteral Transliteral1;
        protected System.Web.UI.WebControls.TableCell Tablecell2;
        protected System.Web.UI.WebControls.Label label_date;
        protected System.Web.UI.WebControls.TableCell Tablecell3;
        protected Obrefen.Gardetra.WidgetsServerControls.TransLiteral Transliteral2;
        protected System.Web.UI.WebControls.TableCell Tablecell4;
        protected System.Web.UI.WebControls.Label label_source;
        protected System.Web.UI.WebControls.TableCell Tablecell5;
        protected Obrefen.Gardetra.WidgetsServerControls.TransLiteral Transliteral3;
        protected System.Web.UI.WebControls.TableCell Tablecell6;
        protected System.Web.UI.WebControls.Label label_category;
        protected System.Web.UI.WebControls.TableCell Tablecell7;
        protected Obrefen.Gardetra.WidgetsServerControls.TransLiteral Transliteral4;
        protected System.Web.UI.WebControls.TableCell Tablecell8;
        protected System.Web.UI.WebControls.Label label_event;
        protected System.Web.UI.WebControls.TableCell Tablecell9;
        protected Obrefen.Gardetra.WidgetsServerControls.TransLiteral Transliteral6;
        protected System.Web.UI.WebControls.TableCell Tablecell10;
        protected System.Web.UI.WebControls.Label label_user;
        protected System.Web.UI.WebControls.TableCell Tablecell11;
        protected Obrefen.Gardetra.WidgetsServerControls.TransLiteral Transliteral7;
        protected System.Web.UI.WebControls.TableCell Tablecell12;
        protected System.Web.UI.WebControls.Label label_computer;
        protected System.Web.UI.WebControls.TableCell Tablecell13;
        protected Obrefen.Gardetra.WidgetsServerControls.TransLiteral Transliteral8;
        protected System.Web.UI.WebControls.TableCell Tablecell14;
        protected System.Web.UI.WebControls.Label label_description;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot Boundbox_foot1;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note Boundbox_foot_note2;
		
		protected int intLogIndex;
		private DataTable logTable;

		public adminAppEventLogDetail()
		{
			this.Page.Init += new System.EventHandler(Page_Init);
		}
		
		#region event handlers
		/// <summary>
		/// intLogIndex is a position in the sorted DefaultView, not the event's log_index; it is
		/// restored from hid_log_index on each postback.
		/// </summary>
		protected void but_left_arrow_click(Object sender, EventArgs e)
		{
			if( intLogIndex > 0 )
			{
				intLogIndex--;
				setupPage();
			}
		}

		protected void but_right_arrow_click(Object sender, EventArgs e)
		{
            DataTable logTable = null;
            if (SecurityCommon.GetFromSessionContainer<DataTable>(Session["adminAppEventLogTable"]) != null)
            {
                logTable = SecurityCommon.GetFromSessionContainer<DataTable>(Session["adminAppEventLogTable"]);
            }
            else
            {
                Response.Redirect("adminAppEventLog.aspx");
            }

			if( logTable != null )
			{
				// Compared against Rows.Count, which equals the view count only while RowFilter is
				// empty.
				if( intLogIndex < logTable.Rows.Count - 1 )
				{
					intLogIndex++;
					setupPage();
				}
			}
		}

		protected void btnBack_Click(Object sender, EventArgs e)
		{
			// Passes the list page number back so the list reopens on the same page.
			Response.Redirect(Page.ResolveUrl("~/Administration/Advanced/adminAppEventLog.aspx?fromDetail=true&page=" + Request.QueryString["page"]));
		}
		#endregion

		#region helper functions
		/// <summary>
		/// Shows the entry at intLogIndex in view order. RowFilter is cleared during the work and
		/// restored at the end so indexes match the full table.
		/// </summary>
		private void setupPage()
		{
			// Setup the MasterPage information
		
			// Similar formatting as used by Outlook.  Left arrow precedes title, i.e., "< Event ID: <event id>"
			// strings are no longer translatable, since it requires formatting.
			
			string rowFilter = logTable.DefaultView.RowFilter;
			logTable.DefaultView.RowFilter = "";

			MasterPage.Title = LangObject.getString(LangID, "SDE_EVENT_ID") + ": " + logTable.DefaultView[intLogIndex]["log_event"].ToString();
			label_one_of.Text = " (" + (intLogIndex + 1) + " " + LangObject.getString(LangID, "SDE_OF") + " " + logTable.Rows.Count.ToString() + ")";

			but_left_arrow.Enabled = true;
			but_right_arrow.Enabled = true;
			if( intLogIndex <= 0 )
				but_left_arrow.Enabled = false;
			if( intLogIndex >= logTable.Rows.Count - 1 )
				but_right_arrow.Enabled = false;

			label_type.Text = "<img src=\"" + Page.ResolveUrl("~/images/" + logTable.DefaultView[intLogIndex]["log_type_icon"].ToString()) + "\">&nbsp;" + logTable.DefaultView[intLogIndex]["log_type"].ToString();
			label_date.Text = HttpUtility.HtmlEncode(logTable.DefaultView[intLogIndex]["log_date"].ToString());
			label_source.Text = HttpUtility.HtmlEncode(logTable.DefaultView[intLogIndex]["log_source"].ToString());
			label_category.Text = HttpUtility.HtmlEncode(logTable.DefaultView[intLogIndex]["log_category"].ToString());
			label_event.Text = HttpUtility.HtmlEncode(logTable.DefaultView[intLogIndex]["log_event"].ToString());
			label_computer.Text = HttpUtility.HtmlEncode(logTable.DefaultView[intLogIndex]["log_computer"].ToString());
			// The description is fetched lazily by log_index on first view and written back into
			// the row, so later visits and the stored session table reuse it.
			if (logTable.DefaultView[intLogIndex]["log_description"].ToString().Length == 0) //should we need to go get the full message and user for the log entry
			{
				string user = null;
				logTable.DefaultView[intLogIndex]["log_description"] = ErrorLog.getInstance().getEventLogEntryMessageAndUser(".", "Application", (int)logTable.DefaultView[intLogIndex]["log_index"], out user);
				if (user == null || user.Length == 0)
				{
					logTable.DefaultView[intLogIndex]["log_user"] = LangObject.getString(LangID, "SDE_NONE");
				}
				else
				{
					 logTable.DefaultView[intLogIndex]["log_user"] =  user;
				}
			}
			label_description.Text = HttpUtility.HtmlEncode(logTable.DefaultView[intLogIndex]["log_description"].ToString());

			label_user.Text = HttpUtility.HtmlEncode(logTable.DefaultView[intLogIndex]["log_user"].ToString());	

			// The filter must be put back before the table is saved, or the list page would lose
			// it.
			logTable.DefaultView.RowFilter = rowFilter;

			// Save the eventlog back
			Session["adminAppEventLogTable"] = SecurityCommon.SaveToSessionContainer(logTable);

			// Save the index for the back button
			hid_log_index.Value = intLogIndex.ToString();
		}
		#endregion


		#region Web Form Designer generated code
        /// <summary>
        /// Handles the Load event of the Page control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		protected void Page_Load(object sender, EventArgs e)
		{
            if (!CWWPro)
            {
                Response.Redirect(this.Page.ResolveUrl("~/home.aspx"));
            }

			// Fool the master page's back_click event
            this.MasterPage.ReturnURL = "~/Administration/Advanced/adminAppEventLog.aspx?fromDetail=true&page=" + Request.QueryString["page"];

            if (SecurityCommon.GetFromSessionContainer<DataTable>(Session["adminAppEventLogTable"]) != null)
			{
                logTable = SecurityCommon.GetFromSessionContainer<DataTable>(Session["adminAppEventLogTable"]);
			}

			if (logTable == null)
			{
                // Redirect ends the request, so a missing table never reaches the indexing below.
                Response.Redirect("adminAppEventLog.aspx?fromDetail=true");
			}
			
			if (!this.Page.IsPostBack)
			{
				// Maps the event's log_index from the query string to its position in the current
				// sorted, unfiltered view. If no row matches, intLogIndex stays 0 and the first entry is
				// shown; a missing or non-numeric logIndex throws here.
				int logIndex = Int32.Parse(Request.QueryString["logIndex"]);
				string rowFilter = logTable.DefaultView.RowFilter;
				logTable.DefaultView.RowFilter = "";
				for (int i = 0; i < logTable.DefaultView.Count; i++) 
				{
					if ((int)logTable.DefaultView[i]["log_index"] == logIndex)
					{
						intLogIndex = i;
						break;
					}
				}
				logTable.DefaultView.RowFilter = rowFilter;
			}
			else
			{
				intLogIndex = Int32.Parse(hid_log_index.Value);
			}
			
			if (!this.Page.IsPostBack)
			{
				setupPage();
			}	

            this.Page.DataBind();
        }


		/// <summary>
        /// Handles the Init event of the Page control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		protected void Page_Init(object sender, EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
		}

		
		/// <summary>
		/// Initializes the component.
		/// </summary>
		private void InitializeComponent()
		{
		}
		#endregion
	}
}
