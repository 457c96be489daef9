using System;
using System.Data.Linq;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using Obrefen.CWW.CWWLib;
using Obrefen.CWW.Controls;
using Obrefen.Gardetra.WidgetsServerControls;
using MimeZo.Logging;

using Obrefen.CWW.CWWLib.ConfigurationSet;
using Obrefen.CWW.CWWLib.ConfigurationSet.ScanService;


namespace Obrefen.CWW
{
    /// <summary>
    /// Scan-to-fax page container. It hosts the child sections and scrolls to one of them after
    /// load.
    /// </summary>
    public class Devices_ConfigSets_ScanService_ScanToFaxCtrl : CWWConfigSetBaseCtrl
    {
        protected Devices_ConfigSets_ScanService_ApplicableSettingsCtrl ApplicableSettings;
        protected Devices_ConfigSets_ScanService_ScanToFax_FaxServerCtrl FaxServerCtrl1;
        protected Devices_ConfigSets_ScanService_ScanToFax_FaxServerDefaults FaxServerDefaults;
        protected Devices_ConfigSets_ScanService_ImageSettingCtrl _ImageSettingCtrl;
        
        public override void GetValues()
        {
            // Children are data-bound before their values are read.
            DataBindChildren();

            // Get Values from the child controls
            FaxServerCtrl1.GetValues();
            _ImageSettingCtrl.GetValues();
            
            base.GetValues();
        }

        public override void SetValues()
        {
            DataBindChildren();
            base.SetValues();
        }


        protected override void OnPreRender(EventArgs e)
        {
            // The key includes ClientID, so the script is registered once per instance.
            ScriptManager.RegisterStartupScript(this, GetType(), "NavigateToScanToFax" + this.ClientID,
                                                NavigateToScanToFax_SubTabGroup(), false);

            base.OnPreRender(e);
        }

        private string NavigateToScanToFax_SubTabGroup()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
            sb.AppendLine(" function NavigateToScanToFax() {");
            // SelectedSubTabGroup picks the section: 1 is applicable settings, 2 is the fax
            // server, 3 is the fax defaults and 4 is the image settings. Any other value leaves
            // the page where it is. The 2000 ms delay lets the page finish laying out before the
            // hash jump.
            sb.AppendLine("var SelectedSubTabGroup = getQuerystringByName('SelectedSubTabGroup'); ");

            sb.AppendLine(" switch (SelectedSubTabGroup)");
            sb.AppendLine("{ ");
            sb.AppendLine(" case '1':");
            sb.AppendLine("setTimeout(function() { window.location.hash = '#" + ApplicableSettings.ApplicableSettingsBoundBox.ClientID + "'; }, 2000); ");
            sb.AppendLine(" return; ");

            sb.AppendLine(" case '2':");
            sb.AppendLine("setTimeout(function() { window.location.hash = '#" + FaxServerCtrl1.boxFaxServer.ClientID + "'; }, 2000); ");
            sb.AppendLine(" return; ");

            sb.AppendLine(" case '3':");
            sb.AppendLine("setTimeout(function() { window.location.hash = '#" + FaxServerDefaults.BoundBox1.ClientID + "'; }, 2000); ");
            sb.AppendLine(" return; ");

            sb.AppendLine(" case '4':");
            sb.AppendLine("setTimeout(function() { window.location.hash = '#" + _ImageSettingCtrl.ImageSettingDefaults.ClientID + "'; }, 2000); ");
            sb.AppendLine(" return; ");
 
            sb.AppendLine(" default:");
            sb.AppendLine("return; ");
            sb.AppendLine("}");

            sb.AppendLine("}");
            sb.AppendLine("</script>");

            return sb.ToString();
        }
    }
}
