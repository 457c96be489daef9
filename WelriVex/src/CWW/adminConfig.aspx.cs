/*
 * Lets an administrator view and change site-wide settings held on GS: company and site name, and
 * the administrator's name, e-mail, phone, URL, location and comment. On first load the text boxes
 * are filled from GS after a refresh. Save and Apply both run CSRFvalidate, require the page
 * validators to pass, cap the comment at 255 characters, write every field back to GS and add an
 * action-log entry. Save then sends the user back to the caller, while Apply stays on the page.
 * Cancel only redirects.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Configuration;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Management;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.DiscoveryDb;
using Obrefen.CWW.DiscoveryDb.Entities;
using Microsoft.Security.Application;

namespace Obrefen.CWW
{
	/// <summary>
	/// Summary description for adminConfig.
	/// </summary>
	public class adminConfig : CWWBasePage
	{
		protected MasterPageAdmin MasterPage;
		protected TextBox site_name_text;
		protected TextBox txtCompanyName;
		/// <summary>
		/// Shown only on CWW Pro sites; Page_Load sets its visibility on every request.
		/// </summary>
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot footAssetManager;
		protected TextBox admin_name_text;
		protected TextBox admin_email_text;
		protected CustomValidator validEmail;
		protected TextBox admin_phone_text;
		protected TextBox admin_url_text;
		protected CustomValidator validUrl;
		protected TextBox admin_location_text;
		protected TextBox admin_comment_text;
		protected CustomValidator commentTooLong;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledButton save_button;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledButton apply_button;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledButton cancel_button;

		public adminConfig() : base()
		{
			// Hooks Page_Init so that InitializeComponent runs during page initialization.
			Page.Init += new EventHandler(Page_Init);
		}

		protected void Page_Load(object sender, System.EventArgs e)
		{ 
			if (!IsPostBack)
			{
				// GS is refreshed before its values are copied into the boxes; on postbacks this
				// block is skipped, so the boxes keep what the user typed.
				GS.Refresh();
				txtCompanyName.Text=GS.gs_companyName;
				site_name_text.Text= GS.gs_siteName;				
				admin_name_text.Text = GS.gs_adminName;
				admin_email_text.Text = GS.gs_adminEmail;
				admin_location_text.Text = GS.gs_adminLocation;
				admin_phone_text.Text = GS.gs_adminPhone;
				admin_comment_text.Text = GS.gs_adminComment;
				admin_url_text.Text = GS.gs_adminURL;

				this.SetFocusJS(this.site_name_text);
			}

			// DataBind runs on every request, postbacks included, after the fields have been
			// filled.
			this.DataBind();
			this.footAssetManager.Visible = CWWPro;
                                   
        }

        
        /// <summary>
        /// Returns the value of the first request cookie whose name starts with
        /// __RequestVerificationToken_, or an empty string when no such cookie exists.
        /// </summary>
        private static string GetCSRFCookieFromRequestEnvironment()
        {
            string csrfTokenCookieName = System
                .Web
                .HttpContext
                .Current
                .Request
                .Cookies
                .AllKeys
                .FirstOrDefault(x => x.StartsWith(@"__RequestVerificationToken_"));
            if (string.IsNullOrWhiteSpace(csrfTokenCookieName)) { return string.Empty; }

            return System
                .Web
                .HttpContext
                .Current
                .Request
                .Cookies[csrfTokenCookieName]
                .Value;
        }

        public void CSRFvalidate()
        {
            var cookie = GetCSRFCookieFromRequestEnvironment();
            if (string.IsNullOrEmpty(cookie))
            {
                // Response.Redirect with one argument ends the response, so the save code after a
                // CSRFvalidate call does not run when the cookie is absent or empty.
                HttpContext.Current.Response.Redirect("~/Errors/AccessDenied.aspx");
            }
        }
        /// <summary>
        /// Sends the browser to the page named in the redirect query parameter, or to
        /// toolAdmin.aspx when that parameter is missing.
        /// </summary>
        private void returnCaller()
        {
            string redirectUrl = Request.QueryString["redirect"];
            if (redirectUrl != null)
            {
                // A URL without a question mark gets one appended so the split below always finds
                // it; for example, "page.aspx" becomes "page.aspx?" with empty query data.
                if (redirectUrl.IndexOf("?") < 0)
                    redirectUrl += "?";
                string queryUrl = redirectUrl.Substring(0, redirectUrl.IndexOf("?"));
                // queryData is everything after the first question mark; for example,
                // "a.aspx?x=1&y=2" gives queryUrl "a.aspx" and queryData "x=1&y=2".
                string queryData = redirectUrl.Substring(redirectUrl.IndexOf("?") + 1, redirectUrl.Length - redirectUrl.IndexOf("?") - 1);
                            

                // The whole query part is URL-encoded as one value, so its & and = become %26 and
                // %3D. toolAdmin.aspx is passed as the fallback.
                string url = getValueString(queryUrl + "?" + Encoder.UrlEncode(queryData), "~/Administration/toolAdmin.aspx");

                try
                {
                    // endResponse is false, so the request is not aborted. Redirect failures of
                    // the three caught types are logged instead of reaching the user.
                    Response.Redirect(url, false);
                }
                catch (ArgumentNullException ane)
                {
                    ErrorLog.getInstance().logError("returnCaller received an exception report", ane);
                }
                catch (ArgumentException ae)
                {
                    ErrorLog.getInstance().logError("returnCaller received an exception report", ae);
                }
                catch (System.Web.HttpException he)
                {
                    ErrorLog.getInstance().logError("returnCaller received an exception report", he);
                }
            }
            else
            {
                // This branch uses the one-argument Redirect, which ends the response.
                Response.Redirect(this.ResolveUrl("~/Administration/toolAdmin.aspx"));
            }
        }

        protected void cancel_button_Click(object sender, System.EventArgs e)
        {	
			returnCaller();
		}

        protected void save_button_Click(object sender, System.EventArgs e)
        {
            this.CSRFvalidate();
            if (Page.IsValid == true)
            {
                // The 255-character limit is enforced here on the server. Over it, the
                // commentTooLong validator is marked invalid with a localized message and nothing
                // is written to GS.
                if (admin_comment_text.Text.Length <= 255)
                {
                    GS.gs_companyName = txtCompanyName.Text;
                    GS.gs_siteName = site_name_text.Text;
                    GS.gs_adminName = admin_name_text.Text;
                    GS.gs_adminEmail = admin_email_text.Text;
                    GS.gs_adminLocation = admin_location_text.Text;
                    GS.gs_adminPhone = admin_phone_text.Text;
                    GS.gs_adminComment = admin_comment_text.Text;
                    // An empty box clears the stored URL; otherwise the text is normalized through
                    // Uri.AbsoluteUri, which lowercases scheme and host. A string that Uri cannot
                    // parse as absolute throws UriFormatException.
                    if (admin_url_text.Text != "")
                        GS.gs_adminURL = (new Uri(admin_url_text.Text)).AbsoluteUri;
                    else
                        GS.gs_adminURL = "";
                    // Records the change with the acting user's ID, remote address and the local
                    // server time.
                    ActionLog.addActionLog(GS, "SDE_ADMINISTRATION", "SDE_SITE_ADMINISTRATOR", "SDE_SITE_ADMINISTRATOR_SETTINGS", getRemoteUserID(), DateTime.Now, getRemoteUserAddress());

                    // Save leaves the page once the values are stored; apply_button_Click stores
                    // the same values and stays.
                    returnCaller();
                    
                }
                else
                {
                    commentTooLong.IsValid = false;
                    commentTooLong.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_COMMENT_FIELD_LIMITED"), IconType.Error);                    
                }
           }
            
        }

        /// <summary>
        /// Same checks and writes as save_button_Click, but without returnCaller, so the form stays
        /// open after applying.
        /// </summary>
        protected void apply_button_Click(object sender, System.EventArgs e)
        {
            this.CSRFvalidate();
            if (Page.IsValid == true)
            {
                if (admin_comment_text.Text.Length <= 255)
                {

                    GS.gs_companyName = txtCompanyName.Text;
                    GS.gs_siteName = site_name_text.Text;
                    GS.gs_adminName = admin_name_text.Text;
                    GS.gs_adminEmail = admin_email_text.Text;
                    GS.gs_adminLocation = admin_location_text.Text;
                    GS.gs_adminPhone = admin_phone_text.Text;
                    GS.gs_adminComment = admin_comment_text.Text;
                    if (admin_url_text.Text != "")
                        GS.gs_adminURL = (new Uri(admin_url_text.Text)).AbsoluteUri;
                    else
                        GS.gs_adminURL = "";
                    ActionLog.addActionLog(GS, "SDE_ADMINISTRATION", "SDE_SITE_ADMINISTRATOR", "SDE_SITE_ADMINISTRATOR_SETTINGS", getRemoteUserID(), DateTime.Now, getRemoteUserAddress());

                }
                else
                {
                    commentTooLong.IsValid = false;
                    commentTooLong.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_COMMENT_FIELD_LIMITED"), IconType.Error);                   
                }
            }
            
        }

            // Validate the administrator URL
            public void validateUrl(object source, ServerValidateEventArgs args)
            {
                // Empty values pass, so the URL stays optional. A failing check sets a localized
                // example message; an exception is only logged, and args.IsValid is left
                // unchanged.
                try
                {
                    Boolean match;
                    if (args.Value.Length > 0)
                    {
                        match = Common.ValidURL(args.Value);
                        if (match == false)
                        {
                            //URL incorrect	
                            validUrl.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_ENTER_URL_EXAMPLE"), IconType.Error);
                            args.IsValid = false;
                        }
                    }
                }
                catch (Exception exc)
                {
                    ErrorLog.getInstance().logError(exc.Message);
                }
            }
            // Validate the administrator e-mail address
            public void validateEmail(object source, ServerValidateEventArgs args)
            {
                // Empty values pass. An address rejected by Common.ValidateEMailAddress marks the
                // field invalid with a localized message, and an exception is only logged.
                try
                {
                    Boolean match;
                    if (args.Value.Length > 0)
                    {
                        match = Common.ValidateEMailAddress(args.Value);
                        if (match == false)
                        {
                            //E-mail address incorrect	
                            validEmail.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_INVALID_EMAIL_ADDRESS"), IconType.Error);
                            args.IsValid = false;
                        }
                    }
                }
                catch (Exception exc)
                {
                    ErrorLog.getInstance().logError(exc.Message);
                }
            }


        #region Web Form Designer generated code

        protected void Page_Init(object sender, EventArgs e)
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{    

            
		}
		#endregion
	}
}
