using System;
using System.Text;



using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.ConfigurationSet.ScanService;
using Obrefen.CWW.Controls;

using Obrefen.Gardetra.WidgetsServerControls;
using MimeZo.Logging; 

using Obrefen.CWW.CWWLib.ConfigurationSet;


namespace Obrefen.CWW
{
    /// <summary>
    /// Scan-to-file page container. It reads its child sections and scrolls to one of them after
    /// load.
    /// </summary>
    public class Devices_ConfigSets_ScanService_ScanToFileCtrl : CWWConfigSetBaseCtrl
    {
        protected Devices_ConfigSets_ScanService_ApplicableSettingsCtrl ApplicableSettings;
        protected Devices_ConfigSets_ScanService_ScanToFile_RepositoryCtrl RepositoryCtrl1;
        protected Devices_ConfigSets_ScanService_ScanToFile_CompressionCapabilityCtrl CompressionCapabilityCtrl;
        protected BoundBox boxTemplatePool;
        protected BoundBox_Head BoundBox_Head11;
        protected BoundBox_Body BoundBox_Body11;
        protected Devices_ConfigSets_ScanService_FileShareCtrl _FileShareTemplatePool;
        protected Devices_ConfigSets_ScanService_ScanToFile_ValidationServersCtrl ValidationServersCtrl1;
        protected Devices_ConfigSets_ScanService_ScanToFile_ScanToFileDefaults ScanToFileDefaultsCtrl1;

        public override void SetValues()
        {
            DataBindChildren();

            base.SetValues();
        }

        public override void GetValues()
        {
            // Children are data-bound before the child GetValues calls read them.
            DataBindChildren();

            //Get values from the child controls
            RepositoryCtrl1.GetValues();
            _FileShareTemplatePool.GetValues();
            ValidationServersCtrl1.GetValues();
            ScanToFileDefaultsCtrl1.GetValues();
            
            base.GetValues();
        }

        public override bool HasErrors()
        {
            // Each child is asked in turn, so every child runs its own error check.
            HasError = RepositoryCtrl1.HasErrors();
            HasError = _FileShareTemplatePool.HasErrors();
            HasError = ValidationServersCtrl1.HasErrors();
            HasError = ScanToFileDefaultsCtrl1.HasErrors();

            return base.HasErrors();
        }
        protected override void OnPreRender(EventArgs e)
        {
            // The key includes ClientID, so the navigation script is registered once per instance.
            ScriptManager.RegisterStartupScript(this, GetType(), "NavigateToScanToFile" + this.ClientID, 
                NavigateToScanToFile_SubTabGroup(), false);

            base.OnPreRender(e);
        }

        private string NavigateToScanToFile_SubTabGroup()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
            sb.AppendLine(" function NavigateToScanToFile() {");
            // SelectedSubTabGroup values: 1 is applicable settings, 2 is repositories, 3 is
            // compression, 4 is the template pool, 5 is validation servers and 6 is the file
            // defaults. Unlike the fax page, the default case still jumps to applicable settings.
            // The 2000 ms delay lets layout settle before the hash jump.
            sb.AppendLine("var SelectedSubTabGroup = getQuerystringByName('SelectedSubTabGroup'); ");

            sb.AppendLine(" switch (SelectedSubTabGroup)");
            sb.AppendLine("{ ");
            sb.AppendLine(" case '1':");
            sb.AppendLine("setTimeout(function() { window.location.hash = '#" + ApplicableSettings.ApplicableSettingsBoundBox.ClientID + "'; }, 2000); ");
            sb.AppendLine(" return; ");
            
            sb.AppendLine(" case '2':");
            sb.AppendLine("setTimeout(function() { window.location.hash = '#" + RepositoryCtrl1.boxRepos.ClientID + "'; }, 2000); ");
            sb.AppendLine(" return; ");


            sb.AppendLine(" case '3':");
            sb.AppendLine("setTimeout(function() { window.location.hash = '#" + this.CompressionCapabilityCtrl.boxCompressionCapability.ClientID + "'; }, 2000); ");
            sb.AppendLine(" return; ");
            
            sb.AppendLine(" case '4':");
            sb.AppendLine("setTimeout(function() { window.location.hash = '#" + this.boxTemplatePool.ClientID + "'; }, 2000); ");
            sb.AppendLine(" return; ");

            sb.AppendLine(" case '5':");
            sb.AppendLine("setTimeout(function() { window.location.hash = '#" + ValidationServersCtrl1.boxValidationServers.ClientID + "'; }, 2000); ");
            sb.AppendLine(" return; ");

            sb.AppendLine(" case '6':");
            sb.AppendLine("setTimeout(function() { window.location.hash = '#" + ScanToFileDefaultsCtrl1.BoundBox1.ClientID + "'; }, 2000); ");
            sb.AppendLine(" return; ");
            
            sb.AppendLine(" default:");
            sb.AppendLine("setTimeout(function() { window.location.hash = '#" + ApplicableSettings.ApplicableSettingsBoundBox.ClientID + "'; }, 2000); ");
            sb.AppendLine("return; ");
            sb.AppendLine("}");

            sb.AppendLine("}");
            sb.AppendLine("</script>");

            return sb.ToString();
        }
    }
}
