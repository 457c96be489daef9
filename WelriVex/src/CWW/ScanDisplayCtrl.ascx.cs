using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.CWWLib;

namespace Obrefen.CWW 
{
    public partial class Devices_DisplayDevice_Properties_Scan_ScanDisplayCtrl : CWWConfigSetBaseCtrl
    {
        /// <summary>
        /// Loads the scan settings panel for the selected top navigation item; with no match, no
        /// panel is shown.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);

            // Scan defaults and scan to file also match on their server ID; the other items match
            // only on ClientID.
            if (NavMain.SelectedItemId == _NavScanDefaults.ClientID || NavMain.SelectedItemId == _NavScanDefaults.ID)
            {
                // Controls added during PreRender take part only in the remaining stages, so the
                // panels cannot rely on events from this postback.
                _ScanPlaceHolder.Controls.Add(this.LoadControl(Page.ResolveUrl("~/Devices/ConfigSets/ScanService/ScanDefaults/ScanDefaultsCtrl.ascx")));
            }
            else if (NavMain.SelectedItemId == _NavScanToFile.ClientID || NavMain.SelectedItemId == _NavScanToFile.ID)
            {
                _ScanPlaceHolder.Controls.Add(this.LoadControl(Page.ResolveUrl("~/Devices/ConfigSets/ScanService/ScanToFile/ScanToFileCtrl.ascx")));
            }
            else if (NavMain.SelectedItemId == _NavScanToFax.ClientID)
            {
                _ScanPlaceHolder.Controls.Add(this.LoadControl(Page.ResolveUrl("~/Devices/ConfigSets/ScanService/ScanToFax/ScanToFaxCtrl.ascx")));
            }
            else if (NavMain.SelectedItemId == _NavScanToEmail.ClientID)
            {
                _ScanPlaceHolder.Controls.Add(this.LoadControl(Page.ResolveUrl("~/Devices/ConfigSets/ScanService/ScanToEmail/ScanToEmailCtrl.ascx")));
            }
            else if (NavMain.SelectedItemId == _NavInternetFax.ClientID)
            {
                _ScanPlaceHolder.Controls.Add(this.LoadControl(Page.ResolveUrl("~/Devices/ConfigSets/ScanService/InternetFax/InternetFaxCtrl.ascx")));
            }
            else if (NavMain.SelectedItemId == _NavEmbeddedFax.ClientID)
            {
                _ScanPlaceHolder.Controls.Add(this.LoadControl(Page.ResolveUrl("~/Devices/ConfigSets/ScanService/EmbeddedFax/EmbeddedFaxCtrl.ascx")));
            }
            else if (NavMain.SelectedItemId == _NavScanToMailbox.ClientID)
            {
                _ScanPlaceHolder.Controls.Add(this.LoadControl(Page.ResolveUrl("~/Devices/ConfigSets/ScanService/ScanToMailbox/ScanToMailboxCtrl.ascx")));
            }
            else if (NavMain.SelectedItemId == _NavScanToHome.ClientID)
            {
                _ScanPlaceHolder.Controls.Add(this.LoadControl(Page.ResolveUrl("~/Devices/ConfigSets/ScanService/ScanToHome/ScanToHomeCtrl.ascx")));
            }
            else if (NavMain.SelectedItemId == _NavScanToUSB.ClientID)
            {
                _ScanPlaceHolder.Controls.Add(this.LoadControl(Page.ResolveUrl("~/Devices/ConfigSets/ScanService/ScanToUSB/ScanToUSBCtrl.ascx")));
            }
        }
    }
}    
