/*
 * Shows a driver error for a print queue: the queue name in the title, the failing OS and driver
 * name, and a localised error message, all taken from the query string on first load. The OK
 * button goes to returnURL only if IsLocalUrl accepts it, and to the home page otherwise.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Obrefen.CWW;
using Obrefen.CWW.CWWLib;

namespace Obrefen.CWW
{
	/// <summary>
	///		Summary description for editDriverError.
	/// </summary>
	public class editDriverError : CWWBasePage
	{
        protected MasterPageTitleMainFrame MasterPage;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head boxHead;
		protected System.Web.UI.WebControls.TableRow errorRow;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel osName;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel driverName;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel errorText;
		protected Obrefen.Gardetra.WidgetsServerControls.ButtonContainer buttonContainer;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledButton okButton;

		protected void onClick_OK(object sender, System.EventArgs e)
		{
			string returnURL = Request.QueryString["returnURL"];
			if (IsLocalUrl(returnURL))
			{
				Response.Redirect(returnURL);
			}
			else
			{
				Response.Redirect(Page.ResolveUrl("~/home.aspx"));
			}
		}

		private static bool IsLocalUrl(string url)
		{
			Uri uri;
			if (string.IsNullOrEmpty(url) || url.Trim() != url || url.Contains("\\") || url.StartsWith("//"))
			{
				return false;
			}
			return Uri.TryCreate(url, UriKind.Relative, out uri);
		}

		private void Setup_Page()
		{
			string queueName = null;
			// queueID must be present and numeric, since int.Parse throws otherwise; if no row
			// matches, queueName stays null and the title ends with an empty name.
			using (IDataReader reader = new QueueDB( GS.Dsn ).getByQueueID( int.Parse( Request.QueryString["queueID"] ) ))
			{
				if(reader.Read())
				{
					queueName = reader.GetString(reader.GetOrdinal("q_queueName"));
				}
			}
            MasterPage.Title = LangObject.getString(LangID,"SDE_EDIT_DRIVER_QUEUE")+" : " + queueName;

			if ( Request.QueryString["errorOS"] != null )
			{
				// Free-text query values are HTML-encoded before they are placed in the labels.
				osName.Text = HttpUtility.HtmlEncode(Request.QueryString["errorOS"]);
			}
			if ( Request.QueryString["driverName"] != null )
			{
				driverName.Text = HttpUtility.HtmlEncode(Request.QueryString["driverName"]);
			}
			if ( Request.QueryString["error"] != null && Request.QueryString["error"].Length > 0)
			{
				// The error parameter is treated as a resource key and looked up in the language
				// object rather than shown as given.
				errorText.Text = LangObject.getString(LangID, Request.QueryString["error"]);
			}
		}


		protected void Page_Load(object sender, System.EventArgs e)
		{
			if (!Page.IsPostBack)
			{
				// Put static init code here
				Setup_Page();
				Page.DataBind();
			}
		}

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
	}
}
