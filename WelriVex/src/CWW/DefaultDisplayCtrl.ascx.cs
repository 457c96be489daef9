using System;
using System.Web.UI.HtmlControls;

using Obrefen.CWW.CWWLib;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.CWWLib.ConfigurationSet.Default;

namespace Obrefen.CWW
{
    public class Devices_DisplayDevice_Properties_Default_DefaultDisplayCtrl : CWWBaseControl
    {
        protected TopNavPanel NavMain;
        protected TopNavPanel_Item _NavFrontPanelConsole;
        protected TopNavPanel_Item _NavTime;
        protected TopNavPanel_Item _NavFeature;
        protected TopNavPanel_Item _NavCapability;
        protected TopNavPanel_Item _NavMultinational;
        protected TopNavPanel_Item _NavEnergySaver;
        protected TopNavPanel_Item _NavFeatureInstallation;
        protected TopNavPanel_Item _NavPaperManagement;
        protected TopNavPanel_Item _NavAlertNotification;
        protected TopNavPanel_Item _NavSmartEsolutions;
        protected System.Web.UI.WebControls.PlaceHolder _DefaultsPlaceHolder;

        protected override void OnPreRender(EventArgs e)
        {
            // The first tab is also matched by server ID so it can serve as the default; every
            // other tab needs an exact ClientID match.
            if (NavMain.SelectedItemId == _NavFrontPanelConsole.ClientID ||
                NavMain.SelectedItemId == _NavFrontPanelConsole.ID)
            {
                _DefaultsPlaceHolder.Controls.Add(this.LoadControl(this.Page.ResolveUrl("~/Devices/ConfigSets/Default/FrontPanelCtrl.ascx")));
            }
            else if (NavMain.SelectedItemId == _NavTime.ClientID)
            {
                _DefaultsPlaceHolder.Controls.Add(this.LoadControl(this.Page.ResolveUrl("~/Devices/ConfigSets/Default/TimeCtrl.ascx")));
            }
            else if (NavMain.SelectedItemId == _NavFeature.ClientID)
            {
                _DefaultsPlaceHolder.Controls.Add(this.LoadControl(this.Page.ResolveUrl("~/Devices/ConfigSets/Default/FeatureCtrl.ascx")));
            }
            else if (NavMain.SelectedItemId == _NavCapability.ClientID)
            {
                _DefaultsPlaceHolder.Controls.Add(this.LoadControl(this.Page.ResolveUrl("~/Devices/ConfigSets/Default/CapabilityCtrl.ascx")));
            }
            else if (NavMain.SelectedItemId == _NavMultinational.ClientID)
            {
                _DefaultsPlaceHolder.Controls.Add(this.LoadControl(this.Page.ResolveUrl("~/Devices/ConfigSets/Default/MultinationalCtrl.ascx")));
            }
            else if (NavMain.SelectedItemId == _NavEnergySaver.ClientID)
            {
                _DefaultsPlaceHolder.Controls.Add(this.LoadControl(this.Page.ResolveUrl("~/Devices/ConfigSets/Default/EnergySaverCtrl.ascx")));
            }
            else if (NavMain.SelectedItemId == _NavFeatureInstallation.ClientID)
            {
                _DefaultsPlaceHolder.Controls.Add(this.LoadControl(this.Page.ResolveUrl("~/Devices/ConfigSets/Default/FeatureInstallationKeyCtrl.ascx")));
            }
            else if (NavMain.SelectedItemId == _NavPaperManagement.ClientID)
            {
                _DefaultsPlaceHolder.Controls.Add(this.LoadControl(this.Page.ResolveUrl("~/Devices/ConfigSets/Default/PaperManagementCtrl.ascx")));
            }
            else if (NavMain.SelectedItemId == _NavAlertNotification.ClientID)
            {
                _DefaultsPlaceHolder.Controls.Add(this.LoadControl(this.Page.ResolveUrl("~/Devices/ConfigSets/Default/AlertNotification.ascx")));
            }
            else if (NavMain.SelectedItemId == _NavSmartEsolutions.ClientID)
            {
                _DefaultsPlaceHolder.Controls.Add(this.LoadControl(this.Page.ResolveUrl("~/Devices/ConfigSets/Default/SmartESolutions.ascx")));
            }

            // Only display this tab if print file updates are allowed.
            SmartDefaultConfigSet config = new SmartDefaultConfigSet(this.PrinterID, this.mCommunicationSystem);
            // Visibility is set after the tab's control may already have been added above, so
            // hiding the tab does not stop FeatureInstallationKeyCtrl from loading when that tab
            // is selected.
            _NavFeatureInstallation.Visible = config.FeatureInstallation.AllowPrintFileUpdateEnabled;
        }
    }
}
