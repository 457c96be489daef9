using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Text;

namespace Obrefen.CWW
{
    /// <summary>
    /// Control for scan to email settings page
    /// </summary>
    public partial class Devices_ConfigSets_ScanService_ScanToEmailCtrl : CWWConfigSetBaseCtrl
    {
        /// <summary>
        /// GetValues method
        /// </summary>
        public override void GetValues()
        {
            this.DataBindChildren();
            base.GetValues();
        }

        /// <summary>
        /// SetValues method
        /// </summary>
        public override void SetValues()
        {
            this.DataBindChildren();
            base.SetValues();
        }

        /// <summary>
        /// HasErrors method
        /// </summary>
        /// <returns>The output result as bool.</returns>
        public override bool HasErrors()
        {
            SetResults(SmartConfigSet.SmartScanService.ScanToEmail.ConfigSetApplyResult);
            return base.HasErrors();
        }

        /// <summary>
        /// This function is used for navigating to S2E section
        /// based on the row and column selection in main page
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            // The key includes ClientID, so each instance of this control on a page registers its
            // own script instead of being dropped as a duplicate.
            ScriptManager.RegisterStartupScript(this, this.GetType(), "NavigateToScanToEmail" + this.ClientID, NavigateToScanToEmail_SubTabGroup(), false);
            base.OnPreRender(e);
        }

        /// <summary>
        /// This method returns the script which will redirects the Ctrl section based on the sub tab group
        /// </summary>
        /// <returns></returns>
        private string NavigateToScanToEmail_SubTabGroup()
        {
            //this method is user for returning the javascript whcih will make sub tab grup navigation of control
            StringBuilder scrpt = new StringBuilder();
            // The script tags are written here because RegisterStartupScript is called with
            // addScriptTags set to false.
            scrpt.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
            scrpt.AppendLine(" function NavigateToScanToEmail() {");

            // The query-string value is compared as a string, so '1' through '5' must match
            // exactly. Any other value, or none, falls to the default case.
            scrpt.AppendLine("var SelectedSubTabGroup = getQuerystringByName('SelectedSubTabGroup'); ");
            scrpt.AppendLine(" switch (SelectedSubTabGroup)");
            scrpt.AppendLine("{ ");

            //Condition for handiling the clicks in subtab group column
            scrpt.AppendLine(" case '1':");
            // The hash is set two seconds later, so the jump happens after the page has had time
            // to render. Case '1' and the default both go to the applicable settings box.
            scrpt.AppendLine("setTimeout(function() { window.location.hash = '#" + ApplicableSettings.ApplicableSettingsBoundBox.ClientID + "'; }, 2000); ");
            scrpt.AppendLine(" return; ");

            scrpt.AppendLine(" case '2':");
            // This anchor is the outer BoundBox of the message defaults control, which is why
            // BoundBox1 is public in its designer file.
            scrpt.AppendLine("setTimeout(function() { window.location.hash = '#" + MessageDefaultsCtrl1.BoundBox1.ClientID + "'; }, 2000); ");
            scrpt.AppendLine(" return; ");

            scrpt.AppendLine(" case '3':");
            scrpt.AppendLine("setTimeout(function() { window.location.hash = '#" + EmailEncryptionSigningCtrl.BoundBox1.ClientID + "'; }, 2000); ");
            scrpt.AppendLine(" return; ");

            scrpt.AppendLine(" case '4':");
            scrpt.AppendLine("setTimeout(function() { window.location.hash = '#" + ImageSettingCtrl1.ImageSettingDefaults.ClientID + "'; }, 2000); ");
            scrpt.AppendLine(" return; ");
                      
            scrpt.AppendLine(" case '5':");
            scrpt.AppendLine("setTimeout(function() { window.location.hash = '#" + SecurityDistributionCtrl.BoundBox1.ClientID + "'; }, 2000); ");
            scrpt.AppendLine(" return; ");
       
            scrpt.AppendLine(" default:");
            scrpt.AppendLine("setTimeout(function() { window.location.hash = '#" + ApplicableSettings.ApplicableSettingsBoundBox.ClientID + "'; }, 2000); ");
            scrpt.AppendLine("return; ");
            scrpt.AppendLine("}");

            scrpt.AppendLine("}");
            scrpt.AppendLine("</script>");

            return scrpt.ToString();
        }

    }
}
