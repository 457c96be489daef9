using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Resources;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.CWWLib;


namespace Obrefen.CWW 
{
    public partial class Devices_DisplayDevice_Properties_Protocol_ProtocolDisplayCtrl : CWWBaseControl
    {
         /// <summary>
         /// Loads the panel that matches the selected top navigation item; when nothing matches,
         /// the placeholder stays empty.
         /// </summary>
         protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);

            // Only the interfaces item is also matched by its server ID, so it is the tab that
            // appears when the selection holds the plain ID rather than the client ID.
            if (NavMain.SelectedItemId == _NavInterfaces.ClientID || NavMain.SelectedItemId == _NavInterfaces.ID)
            {
                // The panel is loaded in PreRender, after postback processing, so it is built anew
                // on every request and only its PreRender and later stages run.
                _ProtocolPlaceHolder.Controls.Add(this.LoadControl(Page.ResolveUrl("~/Devices/DisplayDevice/Properties/Protocol/Interfaces/InterfaceDisplayCtrl.ascx")));
            }
            else if (NavMain.SelectedItemId == _NavIpNetwork.ClientID)
            {
                _ProtocolPlaceHolder.Controls.Add(this.LoadControl(Page.ResolveUrl("~/Devices/ConfigSets/Protocol/IPNetwork/IPNetworkCtrl.ascx")));
            }
            else if (NavMain.SelectedItemId == _NavOtherNetwork.ClientID)
            {
                _ProtocolPlaceHolder.Controls.Add(this.LoadControl(Page.ResolveUrl("~/Devices/ConfigSets/Protocol/OtherNetwork/OtherNetworkCtrl.ascx")));
            }
            else if (NavMain.SelectedItemId == _NavPrint.ClientID)
            {
                _ProtocolPlaceHolder.Controls.Add(this.LoadControl(Page.ResolveUrl("~/Devices/ConfigSets/Protocol/Print/PrintCtrl.ascx")));
            }
            else if (NavMain.SelectedItemId == _NavExternalServer.ClientID)
            {
                _ProtocolPlaceHolder.Controls.Add(this.LoadControl(Page.ResolveUrl("~/Devices/ConfigSets/Protocol/ExternalServer/ExternalServerCtrl.ascx")));
            }
            else if (NavMain.SelectedItemId == _NavTraps.ClientID)
            {
                _ProtocolPlaceHolder.Controls.Add(this.LoadControl(Page.ResolveUrl("~/Devices/ConfigSets/Protocol/Trap/TrapCtrl.ascx")));
            }
            
        }
    }
}    
