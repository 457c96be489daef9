using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.CWW
{
    public partial class Devices_DisplayDevice_Properties_Security_SecurityDisplayCtrl : CWWConfigSetBaseCtrl
    {
        protected override void OnPreRender(EventArgs e)
        {
            // The base render runs before the section control is added here, so the added control
            // gets its own load and render as it joins the tree.
            base.OnPreRender(e);
            // Only the admin access item also matches by plain ID; every other item matches by
            // client ID only.
            if (NavMain.SelectedItemId == _NavAdminAccess.ClientID || NavMain.SelectedItemId == _NavAdminAccess.ID)
            {
                // Controls are added during PreRender on each request, so nothing selected here
                // survives a postback unless it is added again.
                _SecurityPlaceHolder.Controls.Add(LoadControl(Page.ResolveUrl("~/Devices/ConfigSets/Security/AdminAccess/AdminAccessCtrl.ascx")));
                return;
            }
            else if (NavMain.SelectedItemId == _NavSNMP.ClientID)
            {
                _SecurityPlaceHolder.Controls.Add(LoadControl(Page.ResolveUrl("~/Devices/DisplayDevice/Properties/Security/SNMPDisplayCtrl.ascx")));
                return;
            }
            else if (NavMain.SelectedItemId == _NavDisableServices.ClientID)
            {
                _SecurityPlaceHolder.Controls.Add(LoadControl(Page.ResolveUrl("~/Devices/ConfigSets/Security/DisableService/DisableServiceCtrl.ascx")));
                return;
            }
            else if (NavMain.SelectedItemId == _NavAuthentication.ClientID)
            {
                _SecurityPlaceHolder.Controls.Add(LoadControl(Page.ResolveUrl("~/Devices/ConfigSets/Security/Authentication/AuthenticationCtrl.ascx")));
                return;
            }
            else if (NavMain.SelectedItemId == _NavAccessControl.ClientID)
            {
                _SecurityPlaceHolder.Controls.Add(LoadControl(Page.ResolveUrl("~/Devices/ConfigSets/Security/AccessControl/AccessCtrl.ascx")));
                return;
            }
            else if (NavMain.SelectedItemId == _NavDisk.ClientID)
            {
                _SecurityPlaceHolder.Controls.Add(LoadControl(Page.ResolveUrl("~/Devices/ConfigSets/Security/DiskOverwrite/DiskOverwriteCtrl.ascx")));
                return;
            }
            else if (NavMain.SelectedItemId == _NavDigitalCert.ClientID)
            {
                _SecurityPlaceHolder.Controls.Add(LoadControl(Page.ResolveUrl("~/Devices/ConfigSets/Security/DigitalCert/DigitalCertCtrl.ascx")));
                return;
            }
            else if (NavMain.SelectedItemId == _NavSystemTimeOut.ClientID)
            {
                _SecurityPlaceHolder.Controls.Add(LoadControl(Page.ResolveUrl("~/Devices/ConfigSets/Security/SystemTimeaOut/SystemTimeOutCtrl.ascx")));
                return;
            }
            else if (NavMain.SelectedItemId == _NavMcAfee.ClientID)
            {
                _SecurityPlaceHolder.Controls.Add(LoadControl(Page.ResolveUrl("~/Devices/DisplayDevice/Properties/Security/McAfeeEmbeddedDeviceCtrl.ascx")));
                _SecurityPlaceHolder.Controls.Add(LoadControl(Page.ResolveUrl("~/Devices/ConfigSets/Security/McAfeeEmbeddedDevice/McAfeeEmbeddedDeviceEditl.ascx")));
                return;
            }
            else if (NavMain.SelectedItemId == _NavUSBPort.ClientID)
            {
                _SecurityPlaceHolder.Controls.Add(LoadControl(Page.ResolveUrl("~/Devices/ConfigSets/Security/USBPortSecurity/USBPortSecurityCtrl.ascx")));
                return;
            }
        }
    }
}
