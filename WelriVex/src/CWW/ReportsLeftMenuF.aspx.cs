using System;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using MimeZo.SecurityProvider;

namespace Obrefen.CWW
{
	/// <summary>
	///		Summary description for leftMenu.
	/// </summary>
	public class reportsLeftMenuF : CWWBasePage
	{
		protected MasterPageLeftMenu m;         
		protected reportsLeftMenu reportsLeftMenu;

		//Page_Load
		protected void Page_Load(object sender, System.EventArgs e)
		{
			if(!Page.IsPostBack)
			{
				// A view state passed in the query string is refused with a 400. The response is
				// flushed and then an exception is thrown, so the rest of the page never runs.
				if (Request.QueryString["__VIEWSTATE"] != null)
				{
					Response.ClearHeaders();
					Response.ClearContent();
					Response.Status = "400 Bad Request";
					Response.StatusCode = 400;
					Response.StatusDescription = "Bad Request";
					Response.Flush();
					throw new HttpException(400, "Bad Request");
				}
				// The disp value picks which menu entry starts highlighted. It is URL-encoded
				// first, so the ID the menu and its script receive holds no raw quotes or markup.
				if (Request.QueryString["disp"] != null)
				{
					reportsLeftMenu.SelectedItem = Microsoft.Security.Application.Encoder.UrlEncode(Request.QueryString["disp"]);
				}    
			}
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
		///		Required method for Designer support - do not modify
		///		the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{

		}
		#endregion
	}
}
