/*
 * Shows the final getting-started summary: how many printers discovery will find, whether an
 * outgoing mail server is set, and the result of a proxy test. On first load Page_Load fills the
 * label captions and then calls one setup method per row. Each method sets a data label, and the
 * mail and proxy rows also get an icon cell whose HTML comes from genIconText. Nothing is
 * recomputed on postback.
 */
#region Using
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.Discovery;
using MimeZo.SecurityProvider;
using SecurityCommon = MimeZo.SecurityProvider.SecurityCommon;
using Common = Obrefen.CWW.CWWLib.Common;
#endregion

namespace Obrefen.CWW
{
    /// <summary>
    /// Summary description for gettingStarted5.
    /// </summary>
    public class gettingStarted5 : CWWBasePage
    {	
        protected MasterPageGettingStarted MasterPage;
		
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel FinishedSetting;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel labelDisc;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel labelDataDisc;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel labelMail;
        protected System.Web.UI.HtmlControls.HtmlTableCell tdMail;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel labelDataMail;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel labelProxy;
        protected System.Web.UI.HtmlControls.HtmlTableCell tdProxy;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel labelDataProxy;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                labelDisc.Text = LangObject.getString(LangID, "SDE_HOW_MANY_PRINTERS") + ":";
                labelMail.Text = LangObject.getString(LangID, "SDE_OUTGOING_MAIL_SERVER") + ":";
                labelProxy.Text = LangObject.getString(LangID, "SDE_PROXY_SERVER") + ":";
				
                FinishedSetting.Text = SecurityCommon.DecodeHTML(getString("SDE_HAVE_FINISHED_SETTING"));
                
                Setup_DiscoveryLabel();
                Setup_MailLabel();
                Setup_ProxyLabel();
            }
        }

        /// <summary>
        /// Picks the discovery message from the hop count of the default IP discovery method, then
        /// overrides it when the scheduled discovery event is absent or never runs.
        /// </summary>
        private void Setup_DiscoveryLabel()
        {
            string strResourceID = string.Empty;

            IDiscovery discovery = Common.getDiscovery();

            DiscoveryUI discoveryUI = new DiscoveryUI(GS);
            int hopCount = discovery.GetHopCount(discoveryUI.DefaultIPEasyMethodKey);
            // A hop count of 0 gives SDE_LEAST_PRINTERS and 1 gives SDE_MORE_PRINTERS; any other
            // value, such as 3 or a negative count, falls through to SDE_MOST_PRINTERS.
            switch (hopCount)
            {
                case 0: strResourceID = "SDE_LEAST_PRINTERS";
                    break;
                case 1: strResourceID = "SDE_MORE_PRINTERS";
                    break;
                default: strResourceID = "SDE_MOST_PRINTERS";
                    break;
            }
           
            // The scheduler event is looked up by the default method name plus "-Discovery". A
            // missing event, or one with interval Never, wins over any hop-count result, so a hop
            // count of 2 still shows SDE_NO_PRINTERS when discovery isn't scheduled.
            SchedulerEvent IDE = new SchedulerEvent(GS, discoveryUI.DefaultIPEasyName + "-Discovery");
            if (!IDE.Exists || IDE.IntervalType == Obrefen.Scheduler.IntervalEnum.Never)
            {
                strResourceID = "SDE_NO_PRINTERS";
            }

            labelDataDisc.Text = LangObject.getString(LangID, strResourceID);
        }

        private void Setup_MailLabel()
        {
            // Any non-empty SMTP server value counts as configured; this code doesn't check
            // whether the server can be reached.
            if (!string.IsNullOrEmpty(GS.gs_smtpServer))
            {
                tdMail.InnerHtml = genIconText(IconType.Okay);
                labelDataMail.Text = LangObject.getString(LangID, "SDE_CONFIGURED");
            }
            else
            {
                tdMail.InnerHtml = genIconText(IconType.Error);
                labelDataMail.Text = LangObject.getString(LangID, "SDE_NOT_CONFIGURED");
            }
        }

        private void Setup_ProxyLabel()
        {
			string resultText = string.Empty;
			IconType severity = IconType.None;
			Proxy.ProxyErrorResultProtocol errType = Proxy.ProxyErrorResultProtocol.None;
            var proxy = new Proxy(GS);
            // TestProxySettings supplies both the localized result text and the severity that
            // picks the icon; the error type it also returns isn't used by this page.
            proxy.TestProxySettings(LangID, out resultText, out severity, out errType);
            tdProxy.InnerHtml = genIconText(severity);
            labelDataProxy.Text = resultText;
        }

        /// <summary>
        /// Maps a severity to an icon image path and returns an img tag with the resolved URL.
        /// Warning, Okay and Error each have their own image, and every other value, IconType.None
        /// included, gets the okay image.
        /// </summary>
        public string genIconText(IconType severity)
        {
            // Set the graphic to show based on the severity level
            string icon = string.Empty;
            switch (severity)
            {
                case IconType.Warning:
                    icon = "~/images/warning.gif";
                    break;
                case IconType.Okay:
                    icon = "~/images/okay.gif";
                    break;
                case IconType.Error:
                    icon = "~/images/error.gif";
                    break;
                default:
                    icon = "~/images/okay.gif";
                    break;
            }

            // Generate image html
            return string.Format("<img src=\"{0}\"\\>", Page.ResolveUrl(icon));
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
        ///		Required method for Designer support - do not modify
        ///		the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {   

        }
        #endregion
    }
}
