using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using Obrefen.CWW.CWWLib;
using System.Data;

namespace Obrefen.VELVELIN
{
    public partial class Devices_DisplayDevice_Device_Status_AlertDetailsCtrl : Obrefen.CWW.CWWConfigSetBaseCtrl
    {

        /// <summary>
        /// Sets the flag before base.OnInit, as the other panels do, so the alert table still shows
        /// when the device cannot be reached.
        /// </summary>
        override protected void OnInit(EventArgs e)
        {
            this.IgnoreCommunicationError = true;
            base.OnInit(e);

            // set up the gridview
            _GridAlertDetails.EmptyDataText = this.genErrorText(getString("SDE_NO_ALERTS_DETECTED"),
                IconType.ALERT);

        }

        /// <summary>
        /// Event Handler for the PreRender event.
        /// </summary>
        override protected void OnPreRender(EventArgs e)
        {
            // Header texts in the markup are resource keys and are replaced with their
            // translations here. This runs on every request, so it relies on the headers being
            // keys again each time rather than text already translated.
            foreach (DataControlField col in _GridAlertDetails.Columns)
            {
                col.HeaderText = getString(col.HeaderText);
            }

            base.OnPreRender(e);

            // The "%s" in the translated note is replaced by the translated name of the properties
            // item.
            _NoteAlertLang.Text = getString("SDE_ALERT_LANGUAGE_CAN").Replace("%s", getString("SDE_EDIT_PROPERTIES"));
            DeviceAlerts da = new DeviceAlerts(GS) { LangObject = base.LangObject };
            // Alerts come back in the page language, given by LangID. An empty table shows the
            // EmptyDataText set in OnInit.
            DataTable dt = da.GetDeviceAlertTable(this.PrinterID, this.LangID);
            _GridAlertDetails.DataSource = dt;
            _GridAlertDetails.DataBind();

        }

    }
}
