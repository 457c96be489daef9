using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Obrefen.CWW;
using MimeZo.SecurityProvider;

namespace Obrefen.CWW
{
	/// <summary>
	/// Summary description for displayDevice.
	/// </summary>
	public class Devices_DisplayDevice : Obrefen.CWW.CWWBasePage
	{
		protected displayDeviceTitle displayDeviceTitle1;
		protected uc_actions_displayDevice uc_actions_displayDevice2;
		protected Obrefen.CWW.Devices_DisplayDevice_DisplayDeviceTabCtrl DisplayDeviceTabCtrl1;
        protected Obrefen.Gardetra.WidgetsServerControls.ButtonContainer ButtonContainer1;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton _BtnBack;

		protected override void OnInit(EventArgs e)
		{
			base.OnInit (e);
			this._BtnBack.Click += new System.EventHandler(this._BtnBack_Click);

			if(Request.QueryString["tab"]!=null)
			{
				if(Request.QueryString["tab"].ToLower()=="wizards")
				{
					((MasterPages_MasterContent)Page.Master).SelectedTopButton = "Wizards";
				}
				else if(Request.QueryString["tab"].ToLower()=="queue")
				{
					((MasterPages_MasterContent)Page.Master).SelectedLeftItem= "queue";
				}
				else if(Request.QueryString["tab"].ToLower()=="printers")
				{
					((MasterPages_MasterContent)Page.Master).SelectedLeftItem= "printer";
				}				
			}

			// Decode HTML entities in the input fields
			//
			System.Text.StringBuilder sbScript = new System.Text.StringBuilder();
			
			sbScript.AppendLine("<script language=\"javascript\">");
			sbScript.AppendLine(" $(document).ready(decodeInputValues);");
			sbScript.AppendLine(" </script>");

			ScriptManager.RegisterClientScriptBlock(this, typeof(string), "JavacriptdecodeInputValues", sbScript.ToString(), false);

		}

		private void _BtnBack_Click(object sender, System.EventArgs e)
		{
			if(Request.QueryString["ReturnUrl"]!=null && IsLocalUrl(Request.QueryString["ReturnUrl"]) && IsLocalUrl(Server.UrlDecode(Request.QueryString["ReturnUrl"])))
			{
				if (Request.QueryString["tab"] != null && Request.QueryString["tab"].ToLower() == "wizards")
				{
					if (SecurityCommon.IsUrlEncoded(Request.QueryString["ReturnUrl"].ToString()))
					{
						string refUrl = Server.UrlDecode(Request.QueryString["ReturnUrl"].ToString());
						Response.Redirect(refUrl + "&tab=wizards");
					}
					else
					{
						Response.Redirect(Request.QueryString["ReturnUrl"].ToString() + "&tab=wizards");
					}
				}
				else
				{
					Response.Redirect(Request.QueryString["ReturnUrl"].ToString());
				}
			}
			else	
				Response.Redirect(Page.ResolveUrl("~/Devices/Printers/displayGroup.aspx") );
		}

		private bool IsLocalUrl(string url)
		{
			if (string.IsNullOrEmpty(url))
				return false;
			foreach (char c in url)
			{
				if (char.IsControl(c))
					return false;
			}
			string trimmedUrl = url.Trim();
			if (trimmedUrl.StartsWith("//") || trimmedUrl.StartsWith("\\") || trimmedUrl.StartsWith("/\\"))
				return false;
			Uri abs;
			if (Uri.TryCreate(trimmedUrl, UriKind.Absolute, out abs))
			{
				return (abs.Scheme == Uri.UriSchemeHttp || abs.Scheme == Uri.UriSchemeHttps)
					&& string.Equals(abs.Host, Request.Url.Host, StringComparison.OrdinalIgnoreCase);
			}
			return trimmedUrl.IndexOf(':') < 0 || (trimmedUrl.IndexOf('/') >= 0 && trimmedUrl.IndexOf('/') < trimmedUrl.IndexOf(':')) || (trimmedUrl.IndexOf('?') >= 0 && trimmedUrl.IndexOf('?') < trimmedUrl.IndexOf(':'));
		}
	}
}
