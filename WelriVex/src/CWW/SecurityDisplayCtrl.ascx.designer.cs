namespace Obrefen.CWW
{
    public partial class Devices_DisplayDevice_Properties_Security_SecurityDisplayCtrl
    {
        protected Obrefen.Gardetra.WidgetsServerControls.TopNavPanel NavMain;
        protected Obrefen.Gardetra.WidgetsServerControls.TopNavPanel_Item _NavAdminAccess;
        protected Obrefen.Gardetra.WidgetsServerControls.TopNavPanel_Item _NavSNMP;
        protected Obrefen.Gardetra.WidgetsServerControls.TopNavPanel_Item _NavDisableServices;
        protected Obrefen.Gardetra.WidgetsServerControls.TopNavPanel_Item _NavAuthentication;
        protected Obrefen.Gardetra.WidgetsServerControls.TopNavPanel_Item _NavAccessControl;
        protected Obrefen.Gardetra.WidgetsServerControls.TopNavPanel_Item _NavDigitalCert;
        protected Obrefen.Gardetra.WidgetsServerControls.TopNavPanel_Item _NavDisk;
        protected Obrefen.Gardetra.WidgetsServerControls.TopNavPanel_Item _NavMcAfee;
        protected Obrefen.Gardetra.WidgetsServerControls.TopNavPanel_Item _NavSystemTimeOut;
        protected Obrefen.Gardetra.WidgetsServerControls.TopNavPanel_Item _NavUSBPort;
        protected System.Web.UI.WebControls.PlaceHolder _SecurityPlaceHolder;
    }
}
