/*
 * Confirms a request to register a set of printers for automatic meter reading. On the first load,
 * Setup_Page reads the printer ID list from the session and hands it to the repeater control for
 * display. On confirm, the same list is split and passed to Metering, which launches an
 * asynchronous registration task. Both paths depend on an earlier page having stored
 * "PrinterIDList" in the session. Every exit, including an empty list, redirects back to the group
 * display page.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using Obrefen.CWW.CWWLib;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW;

namespace Obrefen.CWW
{
	/// <summary>
	/// Summary description for RegistrationRequest.
	/// </summary>
	public class RegistrationRequest : CWWBasePage
	{
		protected MasterPageTitleMainFrame MasterPage;
		protected uc_UIDataRepeater uc_UIDataRepeater1;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btnConfirm;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btnCancel;
		public RegistrationRequest()
		{
			// Hooks Page_Init to the Init event so that InitializeComponent runs before Load.
			Page.Init += new System.EventHandler(this.Page_Init);
		}
		protected void btnCancel_Click(object sender, System.EventArgs e)
		{
			Response.Redirect("~/Devices/Printers/displayGroup.aspx?groupID=" + GroupID);
		}
		protected string GetPrinterIDs()
		{
			// The session entry is unwrapped through SecurityCommon. A missing or empty list sends
			// the user back to the group page. Because Response.Redirect ends the request by
			// default, callers never receive null or an empty string.
			string retVal = SecurityCommon.GetFromSessionContainer<string>(Session["PrinterIDList"]);
			if ((null == retVal) || (0 == retVal.Length))
			{
				Response.Redirect("~/Devices/Printers/displayGroup.aspx?groupID=" + GroupID);
			}

			return retVal;
		}
		protected void btnConfirm_Click(object sender, System.EventArgs e)
		{
			string combinedPrinterIDStr = GetPrinterIDs();
			string[] printerIDs = null;
			int taskID = 0;
			Metering meteringLib = new Metering((IGlobalSettings)GS);

			// The list may be joined with '+' or ','. For example, "5+7" and "5,7" both yield
			// {"5","7"}.
			if (combinedPrinterIDStr.Contains("+"))
			{
				printerIDs = combinedPrinterIDStr.Split('+');
			}
			else
			{
				printerIDs = combinedPrinterIDStr.Split(',');
			}

			meteringLib.LaunchSubmitPrintersForRegistrationAsync(printerIDs, this.getRemoteUserAddress(), this.getRemoteUserID(),
				ref taskID, "AMRManualDeviceReg");   // Do not change the name of task

			// Clearing the list after launch means that a refresh or a second confirm finds
			// nothing and bounces to the group page instead of registering again.
			Session.Contents.Remove("PrinterIDList");
			Response.Redirect("~/Devices/Printers/displayGroup.aspx?groupID=" + GroupID);
		}


		private void Setup_Page()
		{
			this.MasterPage.Title = LangObject.getString(LangID, "SDE_REQUEST_REGISTRATION") + ": " + LangObject.getString(LangID, "SDE_AUTOMATIC_METER_READING");

            // Load Selected Printers
            string combinedPrinterIDStr = GetPrinterIDs();
            // Normalises the list so the repeater always gets one comma-separated form; for
            // example, "5+7" becomes "5,7".
            combinedPrinterIDStr = combinedPrinterIDStr.Replace('+', ',');
			this.uc_UIDataRepeater1.PrinterIDs = combinedPrinterIDStr;
			this.uc_UIDataRepeater1.Mode = uc_UIDataRepeater.ControlMode.Dlg146_EdgeDeviceReg;
		}

		protected void Page_Load(object sender, System.EventArgs e)
		{
			// Setup and data binding run only on the first request. On postbacks the controls keep
			// their state and the button handlers run instead.
			if (!Page.IsPostBack)
			{
				Setup_Page();
				this.Page.DataBind();
			}
		}
		protected void Page_Init(object sender, EventArgs e)
		{
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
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
