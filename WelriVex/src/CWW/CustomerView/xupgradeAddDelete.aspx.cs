using System;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Obrefen.CWW.CWWLib;
using Obrefen.Gardetra.WidgetsServerControls;
using MimeZo.SecurityProvider;

namespace Obrefen.CWW.CustomerView
{
    /// <summary>
    /// Summary description for xupgradeAddDelete.
    /// </summary>
    public class xupgradeAddDelete : CustomerViewCwwBasePage
    {

        protected MasterPage m;
        protected uc_actions_generic addDeleteActions;
        protected TableControl fileList;
        protected StyledButton btn_Back;

        #region Page Event Handlers

        public xupgradeAddDelete()
        {
            // Page_Init is hooked on the page's Init event from the constructor, so the designer
            // initialization runs at the start of the life cycle.
            this.Page.Init += new System.EventHandler(Page_Init);
        }

        protected void Page_Load(object sender, System.EventArgs e)
        {
            addDeleteActions.SelectedItems = fileList.SelectedItems;
            fileList.TableTitle = "SDE_SOFTWARE_FILE";
            fileList.PreferencesButtonVisible = false; // hide preference button 
        }

        protected void btnBack_Click(object sender, System.EventArgs e)
        {
            string tabNumber = Request.Params["tab"];
            string returnUrl = Request.Params["returnUrl"];
            string printerIds = Request.Params["printerIds"];

            // printerIds from the query string is stored only when the session has no list yet and
            // the value passes the list check, so an existing session list is never overwritten.
            if ((CWWLib.SecurityCommon.GetFromSessionContainer<ArrayList>(Session["PrinterIDList"] as List<string>) == null) &&
                (printerIds != null) && MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(printerIds, MimeZo.SecurityProvider.SecurityCommon.ObjectDataType.List))
            {
                Session["PrinterIDList"] = CWWLib.SecurityCommon.SaveToSessionContainer(printerIds); // storing printerIds to session to use it in page
            }

            string target = string.IsNullOrEmpty(returnUrl) ? null : this.Page.ResolveUrl(returnUrl);
            // A return URL that is not local, or that is missing, falls back to the application
            // root, so Redirect never sends the user to another host.
            if (!IsLocalUrl(target))
            {
                target = this.Page.ResolveUrl("~/");
            }

            Response.Redirect(target);
        }

        private bool IsLocalUrl(string url)
        {
            if (string.IsNullOrEmpty(url))
            {
                return false;
            }

            foreach (char c in url)
            {
                // Backslashes and control characters are rejected because browsers may read them
                // as part of a host or as a scheme-relative path.
                if (char.IsControl(c) || c == '\\')
                {
                    return false;
                }
            }

            Uri resolved;
            // A relative URL resolves against the current request. Only a URL with the same
            // scheme, host and port, compared without regard to case, counts as local.
            return Uri.TryCreate(Request.Url, url, out resolved)
                && string.Equals(resolved.GetLeftPart(UriPartial.Authority),
                                 Request.Url.GetLeftPart(UriPartial.Authority),
                                 StringComparison.OrdinalIgnoreCase);
        }

        #endregion
        #region Web Form Designer generated code
        /// <summary>
        /// This call is required by the Web Form Designer.
        /// </summary>

        protected void Page_Init(object sender, System.EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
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
