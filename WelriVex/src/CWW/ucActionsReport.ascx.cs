namespace Obrefen.CWW
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	using Obrefen.Gardetra.WidgetsServerControls;
	using Obrefen.CWW.CWWLib;

	/// <summary>
	/// Action box for the reports list; each handler reads the selection from the hosting
	/// reportsList page, so this control only works when Context.Handler is that page type.
	/// </summary>
	public class uc_actions_report : CWWBaseControl
	{
		protected ActionBox_Head headTitle;
		protected ActionBox_Action actCreateNew;
		protected ActionBox_Action actConfigure;
		protected ActionBox_Action actSend;
		protected ActionBox_Action actDelete;
		protected CustomValidator newValidator;
		protected CustomValidator sendValidator;
		protected CustomValidator editValidator;
		protected CustomValidator deleteValidator;

		private string m_selectedReports = "";

		public string SelectedReports
		{
			set
			{
				m_selectedReports = value;
			}
		}

		protected void Page_Load(object sender, System.EventArgs e)
		{
			headTitle.Text = LangObject.getString(LangID,"SDE_REPORT_ACTIONS") + " " + LangObject.getString(LangID,"SDE_SELECT_REPORTS_FIRST");
		}

		protected void OnNewClick(object sender, EventArgs e)
		{
            // Selection format is comma-separated "id|style" entries, e.g. "7|1,12|2".
            String selReports = ((reportsList)Context.Handler).selectedReports;
            string[] selReportsSplit = selReports.Split(',');
            // Only this upper bound is checked; an empty selection gives one empty entry and falls
            // through to the plain create page.
            if (selReportsSplit.Length > 1)
            {
                newValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_ONLY_1_REPORT"), IconType.Critical);
                newValidator.IsValid = false;
                return;
            }
			String[] selTypeAndStyle = selReportsSplit[0].Split('|');
            String url = "reportCreateNew.aspx";
            // A non-empty id here requires a style after the '|', otherwise index 1 is out of
            // range.
            if (selTypeAndStyle[0].Length > 0)
            {
                url += String.Format("?selectedReport={0}&style={1}", selTypeAndStyle[0], selTypeAndStyle[1]);
            }
            Response.Redirect(url);
		}

		protected void OnConfigureClick(object sender, EventArgs e)
		{
            String selReports = ((reportsList)Context.Handler).selectedReports;
            String[] selReportsSplit = selReports.Split(',');
            // Emptiness is tested on the raw string because Split on "" still returns one element,
            // so the count alone cannot detect it.
            if (selReports.Length <= 0)
            {
                editValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_NO_REPORTS_WERE"), IconType.Critical);
                editValidator.IsValid = false;
                return;
            }
            if(selReportsSplit.Length !=1)
            {
				editValidator.ErrorMessage = genErrorText(LangObject.getString(LangID,"SDE_ONLY_1_REPORT"),IconType.Critical);
				editValidator.IsValid = false;
				return;
            }
			string[] selTypeAndStyle = selReportsSplit[0].Split('|');
            string redir="";
            // Style 1 goes to the report settings page; any other style value goes to the graph
            // settings page.
            if (Int32.Parse(selTypeAndStyle[1]) == 1)
            {
                redir = String.Format("~/AccessControl/reports/reportsSettings.aspx?reportID={0}", selTypeAndStyle[0]);
            }
            else
            {
                redir = String.Format("~/AccessControl/reports/ReportGraphs/reportGraphSettings.aspx?reportID={0}&category=2",selTypeAndStyle[0]);

            }
			Response.Redirect(redir);
		}

		protected void OnSendClick(object sender, System.EventArgs e)
		{		
            String selReports = ((reportsList)Context.Handler).selectedReports;
            String[] selReportsSplit = selReports.Split(',');
            if (selReports.Length <= 0)
            {
                sendValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_NO_REPORTS_WERE"),IconType.Critical);
                sendValidator.IsValid = false;
                return;
            }
            // The number in the message is passed as text so the localized string can show the
            // limit.
            if(selReportsSplit.Length > 5)
            {
                sendValidator.ErrorMessage = genErrorText(
                    String.Format(LangObject.getString(LangID, "SDE_NO_MORE_THAN5"), "5"),IconType.Critical);
                sendValidator.IsValid= false;
                return;
            }
            String url = String.Format("~/AccessControl/reports/ReportUser/reportSendEmail.aspx?selectedReports={0}", selReports);
            Response.Redirect(url);
		}

		protected void OnDeleteClick(object sender, System.EventArgs e)
		{
            reportsList tmp = (reportsList)Context.Handler;
            bool selectFirstFive = false;
            string selReports = tmp.selectedReports;
            // Starts as an empty array so the later count check has something to read when nothing
            // was selected.
            string[] selReportsSplit = new String[0];
            if (selReports.Length > 0)
            {
                selReportsSplit = selReports.Split(',');
                foreach (String rep in selReportsSplit)
                {
                    String[] selTypeAndStyle = rep.Split('|');
                    // Only style 1 entries are checked against the protected range; other styles
                    // are never blocked here.
                    if (Int32.Parse(selTypeAndStyle[1]) == 1)//Report
                    {
                        // Ids from 1 up to ReportTypesCount are treated as built-in reports; one
                        // such id in the selection rejects the whole request.
                        if (Int32.Parse(selTypeAndStyle[0]) <= CWWLib.Reports.ReportTypesCount)
                        {//these are defaults-cannot delete
                            selectFirstFive = true;
                            break;
                        }
                    }
                }    
            }
            // This check runs before the empty check, but it can only be true when something was
            // selected, so the order does not change the outcome.
            if (selectFirstFive)
            {
                deleteValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_DEFAULT_REPORTS_MAY"), IconType.Critical);
                deleteValidator.IsValid = false;
                return;
            }
            if (selReports.Length <= 0)
            {

                deleteValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_NO_REPORTS_WERE"), IconType.Critical);
                deleteValidator.IsValid = false;
                return;
            }
            if (selReportsSplit.Length > 25)
            {

                deleteValidator.ErrorMessage = genErrorText(
                    String.Format(LangObject.getString(LangID, "SDE_NO_MORE_THAN6"), 25), IconType.Critical);
                deleteValidator.IsValid = false;
                return;
            }
            // Any '+' becomes ',' before the list is put in the delete URL.
            selReports = selReports.Replace("+", ",");
            string url = String.Format("deleteReport.aspx?reportID={0}", selReports);
            Response.Redirect(url);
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
