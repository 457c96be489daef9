/*
 * Code-behind for the frame page that hosts the wizards left menu. On the first request it rejects
 * any query string carrying __VIEWSTATE with a 400 response. Otherwise it passes the HTML-encoded
 * disp value to the menu control's SelectedItem, which highlights the entry with that control ID.
 */
using System;
using Obrefen.CWW.CWWLib;

namespace Obrefen.CWW
{
	/// <summary>
	///      This is the code behind file for WizardsLeftMenuF.aspx
	/// </summary>
	public class wizardsLeftMenuF : CWWBasePage
	{
		protected MasterPageLeftMenu m;
		protected wizardsLeftMenu wizardsLeftMenu1;

	    protected void Page_Load(object sender, System.EventArgs e)
	    {
	        if (!IsPostBack)
	        {
	            // The status is flushed to the client before the HttpException is thrown, so the
	            // 400 reaches the browser even though the exception ends the request.
	            if (Request.QueryString["__VIEWSTATE"] != null)
	            {
	                Response.ClearHeaders();
	                Response.ClearContent();
	                Response.Status = "400 Bad Request";
	                Response.StatusCode = 400;
	                Response.StatusDescription = "Bad Request";
	                Response.Flush();
	                throw new System.Web.HttpException(400, "Bad Request");
	            }
	            if (Request.QueryString["disp"] != null)
	            {
	                // The value is compared in its encoded form, so only plain control IDs such as
	                // "clone" select an entry.
	                wizardsLeftMenu1.SelectedItem = SanitizerCenter.EncoderHtmlEncode(Request.QueryString["disp"]);
	            }
	        }
	    }

	    /// <summary>
		///      Required method for Designer support - do not modify
		///      the contents of this method with the code editor.
		///      for an example of how to do this see copyFile.aspx.cs
		/// </summary>
		protected override void OnInit(System.EventArgs e)
		{
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			InitializeComponent();
			base.OnInit(e);
		}

		/// <summary>
		///      Required method for Designer support - do not modify
		///      the contents of this method with the code editor.
		///      for an example of how to do this see copyFile.aspx.cs
		/// </summary>
		private void InitializeComponent()
		{
		}
	}
}
