using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Obrefen.CWW.CWWLib;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.Scheduler;

namespace Obrefen.CWW
{
	/// <summary>
	/// Shows the run history of either a scheduled event or a discovery method, chosen by the
	/// "fromTable" query value; "id" is the key of whichever one was picked.
	/// </summary>
	public class networkSummaryDetails : CWWBasePage
	{
		protected MasterPageAdmin MasterPage;
		protected StyledLabel labelOperation;
		protected StyledLabel labelName;
		protected TableControl tableControl1;
		private int m_key;
		protected StyledLabel labelNote;

		protected void Page_Load(object sender, EventArgs e)
		{
			//Redirect non-CWW-Pro users to the Home page
			if (!CWWPro)
			{
				// Response.Redirect ends the request by default, so nothing below runs for users
				// without CWW Pro.
				Response.Redirect(Page.ResolveUrl("~/home.aspx"));
			}

			//modify displayed text
			tableControl1.TableTitle = LangObject.getString(LangID, "SDE_HISTORY");
			
			//connect TableControl to database
			tableControl1.Dsn = GS.Dsn;

			//make sure there is a key passed
			if (Request.QueryString["fromTable"] == null || Request.QueryString["id"] == null)
			{
				// Both "fromTable" and "id" must be present; the int.Parse below would throw on a
				// missing id if this redirect did not end the request.
				Response.Redirect("networkSummary.aspx");
			}

			//.aspx number passed references key directly
			m_key = int.Parse(Request.QueryString["id"]);
			// Any value other than "event", including an unexpected one, is treated as a discovery
			// method key.
			if (Request.QueryString["fromTable"] == "event")
			{
				//this is from the scheduled events table, therefore set the event ID and mode
				tableControl1.EventID = m_key;
				tableControl1.Mode = GridModes.shTableSchedulerHistoryResults;
			}
			else
			{
				//this is from a discovery method, therefore set the discovery method key and mode
				tableControl1.MethodSettingsPrimKey = m_key;
				tableControl1.Mode = GridModes.shTableSchedulerHistoryResults2;
			}
			
			// Grid mode and key are set on every request so that postbacks from the grid still
			// query the same history; the labels and title are only set on first load.
			if (!Page.IsPostBack)
			{
				Setup_Page();
				MasterPage.MetaContent = GetTableAutoRefreshString();
			}
		}

		//setup page with appropriate display based on previous page
		protected void Setup_Page()
		{
			// The note is filled with the number 30 in place of "{0}".
			labelNote.Text = LangObject.getString(LangID, "SDE_WHEN_AVAILABLE_LAST").Replace("{0}", 30.ToString());

			if (Request.QueryString["fromTable"] == "event")
			{
				MasterPage.Title = string.Format("{0} : ", LangObject.getString(LangID, "SDE_NETWORK_ACTIVITY_HISTORY"));
				BradaVia s = Common.getScheduler(GS);
				bool changePending = false;
				string strVal = s.GetEventName(m_key, ref changePending);
				labelOperation.Text = SchedulerEvent.GetDisplayTypeStringForEventName(strVal, GS, LangID);
				strVal = SchedulerEvent.GetDisplayStringForEventName(strVal, GS, LangID);
				// Falls back to the type text when the event has no display name, so the name
				// label is never left empty.
				if (strVal.Length == 0)
				{
					strVal = labelOperation.Text;
				}
				// Event and method names are HTML-encoded before display because they are placed
				// into label text and the page title.
				labelName.Text = HttpUtility.HtmlEncode(strVal);

				MasterPage.Title = string.Format("{0} : {1}", LangObject.getString(LangID, "SDE_NETWORK_ACTIVITY_HISTORY"), HttpUtility.HtmlEncode(strVal));
			}
			else
			{
				//get method information
				NamedDiscMethod method = new NamedDiscMethod(GS, m_key, LangID);

				labelOperation.Text = string.Format("{0} : {1}", LangObject.getString(LangID, "SDE_DISCOVERY"), (DiscoveryUI.getDiscTypeString(method.Type, LangObject, LangID)));
				labelName.Text = HttpUtility.HtmlEncode(method.Name);

				MasterPage.Title = string.Format("{0} : {1}", LangObject.getString(LangID, "SDE_NETWORK_ACTIVITY_HISTORY"), HttpUtility.HtmlEncode(method.Name));
			}
		}

		protected override void OnInit(EventArgs e)
		{
			InitializeComponent();
			base.OnInit(e);
		}

		private void InitializeComponent()
		{
		}
	}
}
