/*
 * Code-behind for a device edit page. During initialization it marks the printer entry of the
 * master page's left menu as selected when PrinterID is positive, then registers a client script
 * block that runs decodeInputValues once the document is ready.
 */
using System;
using System.Net.Sockets;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.ConfigurationSet;
using Obrefen.CWW.Discovery;
using Obrefen.CWW.XrxDiscoveryConst;
using Obrefen.CWW.Controls;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.Net.Address;

using CaldaNex.Utilities;

namespace Obrefen.CWW
{
    public class DeviceEdit : CWWBasePage
    {
        protected MasterPageTitleMainFrameCS MasterPage;
        protected Devices_ConfigSets_ConfigSetBaseCtrl ConfigSetTabCtrl1;

        public bool IsPrinter
        {
            // Zero or any negative PrinterID counts as not a printer.
            get { return PrinterID > 0; }
        }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

            if (IsPrinter)
            {
                MasterPage.SelectedLeftItem = "printer";
            }

            var js = new System.Text.StringBuilder();
            js.AppendLine("<script language=\"javascript\">");
            js.AppendLine(" $(document).ready(decodeInputValues);");
            js.AppendLine(" </script>");
            // The fixed key means ScriptManager registers this block only once per page type and
            // key, and false means the markup already carries its own script tags.
            ScriptManager.RegisterClientScriptBlock(this, typeof(string), "JavacriptdecodeInputValues", js.ToString(), false);

        }
    }
}
