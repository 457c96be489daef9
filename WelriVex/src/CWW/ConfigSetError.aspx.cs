using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.ConfigurationSet;
using Obrefen.CWW.Discovery.ConfigSet;
using MimeZo.SecurityProvider;
using SecurityCommon = Obrefen.CWW.CWWLib.SecurityCommon;


namespace Obrefen.CWW
{
    /// <summary>
    ///		Summary description for ConfigSetError.
    /// </summary>
    public class Devices_ConfigSets_ConfigSetError : CWWBasePage
    {
        protected MasterPageTitleMainFrameCS MasterPage;
        protected Obrefen.CWW.displayDeviceTitle DisplayDeviceTitle1;
        protected System.Web.UI.WebControls.Label _ConfigSetTitle;
        protected System.Web.UI.WebControls.Table TabTable;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox Errorbox;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head11;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body11;
        protected System.Web.UI.WebControls.Table ErrTable;
        protected StyledLabel _LblError;
        protected StyledButton _BtnBack;
        public bool IsPrinter { get { return PrinterID > 0; } }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

            if (IsPrinter)
            {
                MasterPage.SelectedLeftItem = "printer";
            }

            // This page always reports a communication timeout, whatever failure led here.
            _LblError.Text = genErrorText(getString("SDE_COMMUNICATION_TIMEOUT"), IconType.Other);

            // The query string starts as "?" so a length above 1 later shows that a parameter has
            // already been added.
            string urlQueryStr = "?";


            if (Request.QueryString["printerID"] != null)
            {
                urlQueryStr += ("printerID=" + Request.QueryString["printerID"]);
                int i;
                // ModeType is only copied back into the link when it passes the integer check;
                // printerID and printertype are copied as received.
                if (Request.QueryString["ModeType"] != null && SecurityCommon.ValidateRequestData(out i, Request.QueryString["ModeType"]))
                {
                    urlQueryStr += ("&ModeType=" + Request.QueryString["ModeType"]);
                }
                if (Request.QueryString["printertype"] != null)
                {
                    urlQueryStr += ("&printertype=" + Request.QueryString["printertype"]);
                }
            }

            if (Request.QueryString["ConfigSetID"] != null)
            {
                // The separator is only needed when printer parameters came first; otherwise
                // ConfigSetID directly follows "?".
                urlQueryStr += ((urlQueryStr.Length > 1 ? "&" : "") + "ConfigSetID=" + Request.QueryString["ConfigSetID"]);

                // Without a printer, no device title applies, so the set name is shown instead;
                // the Guid constructor throws on a malformed ConfigSetID.
                if (!IsPrinter)
                {
                    // Add the title for the device list page....
                    SmartConfigSet smartConfigSet = new SmartConfigSet(new Guid(Request.QueryString["ConfigSetID"]), new CommunicationSystem());
                    _ConfigSetTitle.Text = CommonDB.Escape(getString("SDE_CONFIGURATION_SET") + ": " + smartConfigSet.Identity.cs_Name);
                    DisplayDeviceTitle1.Visible = false;
                }
            }
            // The back button returns to the set page with the same printer, mode and set context
            // as this request.
            _BtnBack.NavigateUrl = "~/AccessControl/ConfigSet/configset.aspx" + urlQueryStr;
            return;
        }
    }
}
