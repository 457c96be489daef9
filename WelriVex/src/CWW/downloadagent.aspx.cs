/*
 * Offers the job tracking installer in 32-bit and 64-bit builds to Pro installations and sends
 * other sites to the home page. Page_Load sets both button links and the hidden fields holding the
 * resolved installer paths and the return page on every request. On first load it disables the
 * buttons with an error when the agent install properties report RemovalDateNotInPast as false. A
 * button click reads its hidden path, registers a startup script that sends the browser to that
 * installer once the page reloads, and records the download in the action log.
 */
using System;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.CWWLib;

namespace Obrefen.CWW {	
	/// <summary>
	/// Summary description for downloadagent.
	/// </summary>
	public class downloadagent : CWWBasePage
    {
        protected MasterPageTitleMainFrame MasterPage;

		protected System.Web.UI.HtmlControls.HtmlInputHidden hid_location_exe;
		protected System.Web.UI.HtmlControls.HtmlInputHidden hid_location_exe_64;
		protected System.Web.UI.HtmlControls.HtmlInputHidden hid_return_to;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel ErrorReport;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel3;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel4;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox BoundBox1;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head1;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body1;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel1;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel2;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledButton DownloadBtn;
		protected System.Web.UI.WebControls.CustomValidator genericValidator;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledButton Download64Btn;
		protected System.Web.UI.WebControls.CustomValidator genericValidator1;

		public string fileName;

		#region Web Form Designer generated code
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		///		Required method for Designer support - do not modify
		///		the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    

		}
		#endregion

		protected void Page_Load(object sender, System.EventArgs e)
		{
			// Response.Redirect with one argument ends the response, so the rest of the method
			// doesn't run for non-Pro sites.
			if ( CWWPro == false )
			{
				Response.Redirect( Page.ResolveUrl("~/home.aspx") );
			}

			DownloadBtn.NavigateUrl = Page.ResolveUrl("~/jobtracking/XDMJobTrackingInstaller.exe");
			Download64Btn.NavigateUrl = Page.ResolveUrl("~/jobtracking/XDMJobTrackingInstaller64.exe");
			
			// These hidden values are set on every request, postbacks included; Page_Load runs
			// before the click handlers, so they are filled by the time a handler reads them.
			hid_location_exe.Value = Page.ResolveUrl("~/jobtracking/XDMJobTrackingInstaller.exe");
			hid_location_exe_64.Value = Page.ResolveUrl("~/jobtracking/XDMJobTrackingInstaller64.exe");

			hid_return_to.Value = Page.ResolveUrl("~/Wizards/wizards.aspx");

			if ( !Page.IsPostBack)
			{
				ErrorReport.Visible = false;

				// Updating the Master Page title
				MasterPage.Title = getString("SDE_DOWNLOAD_JTA");
				Page.DataBind();

                var printAgent = new PrintAgent(GS);
                PrintAgentProperties props = printAgent.GetAgentInstallProperties();
                // Both validators are flagged and both buttons disabled only when install
                // properties exist and RemovalDateNotInPast is false; a null result leaves the
                // page usable.
                if (props != null && !props.RemovalDateNotInPast)
                {
                    genericValidator.IsValid = false;
                    genericValidator1.IsValid = false;
                    genericValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_SCHEDULED_REMOVAL_PAST"), IconType.Error);
                    genericValidator1.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_SCHEDULED_REMOVAL_PAST"), IconType.Error);
                    DownloadBtn.Enabled = false;
                    Download64Btn.Enabled = false;
                }
            }
		}
		
		protected void DownloadBtn_Click(Object sender, System.EventArgs e)
		{
			// The download script and the log entry are only produced when page validation passes.
			if (Page.IsValid)
			{
				registerClientScript( hid_location_exe.Value );
                ActionLog.addActionLog(GS, "SDE_WIZARDS",
                                  "SDE_JOB_ACCOUNTING",
                                  "SDE_DOWNLOADED_JTA",
                                  getRemoteUserID(),
                                  DateTime.Now,
                                  getRemoteUserAddress());
			}
		}

		protected void Download64Btn_Click(Object sender, System.EventArgs e)
		{
			if (Page.IsValid)
			{
				registerClientScript(hid_location_exe_64.Value);
                ActionLog.addActionLog(GS, "SDE_WIZARDS",
                                  "SDE_JOB_ACCOUNTING",
                                  "SDE_DOWNLOAD_JTA",
                                  getRemoteUserID(),
                                  DateTime.Now,
                                  getRemoteUserAddress());
			}
		}

		/// <summary>
		/// Builds a startup script that queues downloadFile for document load: it opens and at once
		/// closes a 1x1 popup named downloadAgent, then points the current document at the
		/// installer path so the browser starts the download. Because the key is always
		/// downloadAgent, only one such script is registered per request.
		/// </summary>
		protected void registerClientScript( string location )
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("<script language='JavaScript' type='text/javascript'>\n");
			sb.Append("AddFunctionToDocumentOnLoad(downloadFile);\n");
			sb.Append("function downloadFile()\n");
			sb.Append("{\n");

			sb.Append("\tvar w;\n");
            sb.Append("\tvar location;\n");

            sb.AppendFormat("\tw=window.open(\"\",\"downloadAgent\",\"toolbar=no,location=no,directories=no,status=no,scrollbars=no,resizable=no,width=1,height=1,top=0,left=0\");\n", location);

			sb.Append("\tw.close();");
			// location already holds a resolved path from the hidden field; ResolveUrl only
			// rewrites paths that start with ~, so it passes through unchanged.
			sb.Append("\tdocument.location=\"" + Page.ResolveUrl(location) + "\";\n");

			sb.Append("}\n");

			sb.Append("</script>");

			Page.ClientScript.RegisterStartupScript(GetType(),"downloadAgent",sb.ToString());
		}
	}
}
