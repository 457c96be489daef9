using System;
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Obrefen.CWW.CWWLib;

using Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.VELVELIN
{
    /// <summary>
    /// Confirmation page for rebooting one device. The query value "b" seeds a history counter.
    /// </summary>
    public class resetPrinter : Obrefen.CWW.CWWBasePage
    {
        protected CWW.MasterPageTitleMainFrame MasterPage;
        protected CWW.displayDeviceTitle Displaydevicetitle1;
        protected StyledLabel historyBackValue;
        protected StyledButton confirm_button;
        protected StyledButton cancel_button;
        protected CustomValidator resetValidator;
        protected string nextStep;
        private int historyBack;

        protected void Page_Load(object sender, System.EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                if (Request.QueryString["b"] != null)
                {
                    // The counter lives in a label so it survives postbacks, and each postback
                    // subtracts 1. For example, b=-1 followed by one postback gives -2.
                    // Convert.ToInt16 throws on text that is not numeric or is out of range.
                    historyBackValue.Text = HttpUtility.HtmlEncode(Request.QueryString["b"]);
                }
                else
                {
                    historyBackValue.Text = "0";
                }
            }
            else
            {
                historyBack = System.Convert.ToInt16(historyBackValue.Text);
                historyBack = historyBack - 1;
                historyBackValue.Text = historyBack.ToString();
            }

            this.Page.DataBind();
            string returnUrl = Request.QueryString["returnUrl"];
            // A non-local returnUrl is dropped, which leaves nextStep as "&back=" followed by the
            // counter.
            if (!IsLocalUrl(returnUrl))
            {
                returnUrl = null;
            }
            nextStep = returnUrl + "&back=" + historyBackValue.Text;
        }

        private bool IsLocalUrl(string url)
        {
            if (string.IsNullOrEmpty(url))
            {
                return false;
            }
            Uri absolute;
            if (Uri.TryCreate(url, UriKind.Absolute, out absolute))
            {
                return (absolute.Scheme == Uri.UriSchemeHttp || absolute.Scheme == Uri.UriSchemeHttps)
                    && string.Equals(absolute.Authority, Request.Url.Authority, StringComparison.OrdinalIgnoreCase);
            }
            return !url.StartsWith("//") && !url.StartsWith("/\\") && !url.StartsWith("\\") && url.IndexOf(':') < 0;
        }

        protected void cancel_button_click(object sender, System.EventArgs e)
        {
            Response.Redirect(nextStep);
        }

        /// <summary>
        /// Logs the action and redirects only on success. On failure, the validator shows the error
        /// and the page stays.
        /// </summary>
        protected void confirm_button_click(object sender, System.EventArgs e)
        {
            SetDeviceProperties objSetDeviceProperties = new SetDeviceProperties(PrinterID, GS);
            bool resetSucceed = objSetDeviceProperties.rebootOneDevice();

            if (resetSucceed)
            {
                //log the action
                ActionLog.addActionLog(GS, "SDE_DEVICES", "SDE_PRINTERS", "SDE_RESET_PRINTER", getRemoteUserID(), DateTime.Now, getRemoteUserAddress());
                Response.Redirect(nextStep);
            }
            else
            {
                resetValidator.IsValid = false;
                resetValidator.ErrorMessage = genErrorText(getString("SDE_PRINTER_COULD_NOT"), CWW.CWWLib.IconType.Critical);
            }
        
        }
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        }
        #endregion
    }
}
