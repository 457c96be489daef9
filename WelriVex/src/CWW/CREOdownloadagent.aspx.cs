/*
 * Serves a download page for the CREO job tracking installer. Users for whom CWWPro is false are
 * sent home. Page_Load points the download button and a hidden field at the installer. On the
 * first load it blocks the download through two validators when the agent install properties
 * report a removal date that is not still ahead. A click that passes validation calls
 * registerClientScript, which emits a startup script that steers the browser to the installer, and
 * then writes an action log entry.
 */
namespace Obrefen.CWW
{
	#region Using directives

	using System;
	using System.Text;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using Obrefen.Gardetra.WidgetsServerControls;
	using Obrefen.CWW.CWWLib;


	#endregion

	/// <summary>
	/// Summary description for CREOdownloadagent.
	/// </summary>
	public class CREOdownloadagent : CWWBasePage
	{
		#region Variable Declarations
		protected MasterPageTitleMainFrame MasterPage;
		protected System.Web.UI.HtmlControls.HtmlInputHidden hid_location_exe;
		protected System.Web.UI.HtmlControls.HtmlInputHidden hid_location_exe_64;
		protected System.Web.UI.HtmlControls.HtmlInputHidden hid_return_to;
		protected Gardetra.WidgetsServerControls.StyledLabel ErrorReport;
		protected Gardetra.WidgetsServerControls.StyledButton DownloadBtn;
		protected CustomValidator genericValidator;
		protected CustomValidator genericValidator1;

		public String fileName;
		#endregion

		protected void Page_Load(object sender, System.EventArgs e)
		{
			// The redirect happens before any control is set up, so users without CWWPro never see
			// the page.
			if(!CWWPro)
				Response.Redirect(Page.ResolveUrl("~/home.aspx"));
			((WidgetWithSkin_TextButton)(this.DownloadBtn)).NavigateUrl = Page.ResolveUrl("~/jobtracking/CREOJobTrackingInstaller.exe");

			// DownloadBtn_Click reads this hidden value back on the postback, so it must hold the
			// installer URL before the click handler runs.
			this.hid_location_exe.Value = Page.ResolveUrl("~/jobtracking/CREOJobTrackingInstaller.exe");

			this.hid_return_to.Value = Page.ResolveUrl("~/Wizards/wizards.aspx");
			//if it's first time
			if (!Page.IsPostBack)
			{
				ErrorReport.Visible = false;
				MasterPage.Title = getString("SDE_DOWNLOAD_CREO_JTA");
				Page.DataBind();

				// A null result skips the check and leaves the download enabled. Only properties
				// whose RemovalDateNotInPast is false disable the button and mark both validators.
				PrintAgentProperties prop = new PrintAgent(GS).GetAgentInstallProperties();
				if (prop != null && !prop.RemovalDateNotInPast)
					{
					genericValidator.IsValid = false;
					genericValidator1.IsValid = false;
					genericValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_SCHEDULED_REMOVAL_PAST"), IconType.None);
					genericValidator1.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_SCHEDULED_REMOVAL_PAST"), IconType.None);
					((WidgetWithSkin_TextButton)(this.DownloadBtn)).Enabled = false;
					return;
					}
			}
		}

		protected void DownloadBtn_Click(object sender, System.EventArgs e)
		{
			// Page.IsValid is false whenever a validator on the page is marked invalid, so nothing
			// is sent or logged then.
			if (Page.IsValid)
			{
				registerClientScript(hid_location_exe.Value);

				ActionLog.addActionLog(GS, "SDE_WIZARDS", "SDE_CREO_JTA", "SDE_DOWNLOAD_CREO_JTA", getRemoteUserID(), DateTime.Now, getRemoteUserAddress());
			}
		}

		//Registers a startup script that sends the browser to the installer file.
		protected void registerClientScript(string location)
		{
			StringBuilder builder = new StringBuilder();
			builder.Append("<script language='JavaScript' type='text/javascript'>\n");
			builder.Append("AddFunctionToDocumentOnLoad(downloadFile);\n");
			builder.Append("function downloadFile()\n");
			builder.Append("{\n");
			builder.Append("\tvar w;\n");
			builder.Append("\tvar location;\n");
			// The helper window is 1 by 1 pixel at the top left corner and is closed on the next
			// line, before the browser is sent to the installer URL.
			builder.AppendFormat("\tw=window.open(\"\",\"downloadAgent\",\"toolbar=no,location=no,directories=no,status=no,scrollbars=no,resizable=no,width=1,height=1,top=0,left=0\");\n", location);
			builder.Append("\tw.close();");
			// ResolveUrl returns an already rooted path unchanged, so the value set in Page_Load
			// passes through as it is.
			builder.Append("\tdocument.location=\"" + Page.ResolveUrl(location) + "\";\n");
			builder.Append("}\n");
			builder.Append("</script>");
			// The string carries its own script tags because this overload does not add them. The
			// "downloadAgent" key means a second registration of the same type and key in one
			// request is ignored.
			Page.ClientScript.RegisterStartupScript(this.GetType(),"downloadAgent",builder.ToString());
		}

		#region Web Form Designer generated code
		protected override void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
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
