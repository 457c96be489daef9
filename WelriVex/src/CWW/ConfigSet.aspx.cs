using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Text;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.ConfigurationSet;
using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW
{
    /// <summary>
    ///		Summary description for ConfigSet.
    /// </summary>
    public class Devices_ConfigSets_ConfigSet : CWWBasePage
    {
        protected MasterPageTitleMainFrameCS MasterPage;
        protected Devices_ConfigSets_ConfigSetBaseCtrl ConfigSetTabCtrl1;

        /// <summary>
        /// A missing or zero printer id means the page was opened from the set list rather than
        /// from a single printer.
        /// </summary>
        public bool IsPrinter { get { return PrinterID > 0; } }
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

            if (IsPrinter)
            {
                MasterPage.SelectedLeftItem = "printer";
            }
            // The block makes decodeInputValues run once the DOM is ready; the fixed key means it
            // is registered only once per page.
            StringBuilder readyFunction = new StringBuilder();
            readyFunction.AppendLine("<script language=\"javascript\">");
            readyFunction.AppendLine(" $(document).ready(decodeInputValues);");
            readyFunction.AppendLine(" </script>");
            ScriptManager.RegisterClientScriptBlock(this, typeof(string), "JavacriptdecodeInputValues", readyFunction.ToString(), false);
        }
    }
}
