namespace Obrefen.CWW
{
    public partial class Devices_DisplayDevice_Properties_Protocol_ProtocolDisplayCtrl
    {
        protected Obrefen.Gardetra.WidgetsServerControls.TopNavPanel NavMain;
        protected Obrefen.Gardetra.WidgetsServerControls.TopNavPanel_Item _NavInterfaces;
        protected Obrefen.Gardetra.WidgetsServerControls.TopNavPanel_Item _NavIpNetwork;
        protected Obrefen.Gardetra.WidgetsServerControls.TopNavPanel_Item _NavOtherNetwork;
        protected Obrefen.Gardetra.WidgetsServerControls.TopNavPanel_Item _NavPrint;
        protected Obrefen.Gardetra.WidgetsServerControls.TopNavPanel_Item _NavExternalServer;
        protected Obrefen.Gardetra.WidgetsServerControls.TopNavPanel_Item _NavTraps;
        protected System.Web.UI.WebControls.PlaceHolder _ProtocolPlaceHolder;
    }
}
