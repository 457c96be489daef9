namespace Obrefen.CWW
{
    public partial class Devices_DisplayDevice_Properties_Scan_ScanDisplayCtrl
    {
        protected Obrefen.Gardetra.WidgetsServerControls.TopNavPanel NavMain;
        protected Obrefen.Gardetra.WidgetsServerControls.TopNavPanel_Item _NavScanDefaults;
        protected Obrefen.Gardetra.WidgetsServerControls.TopNavPanel_Item _NavScanToFile;
        protected Obrefen.Gardetra.WidgetsServerControls.TopNavPanel_Item _NavScanToFax;
        protected Obrefen.Gardetra.WidgetsServerControls.TopNavPanel_Item _NavScanToEmail;
        protected Obrefen.Gardetra.WidgetsServerControls.TopNavPanel_Item _NavInternetFax;
        protected Obrefen.Gardetra.WidgetsServerControls.TopNavPanel_Item _NavScanToMailbox;
        protected Obrefen.Gardetra.WidgetsServerControls.TopNavPanel_Item _NavScanToHome;
        protected Obrefen.Gardetra.WidgetsServerControls.TopNavPanel_Item _NavScanToUSB;
        protected Obrefen.Gardetra.WidgetsServerControls.TopNavPanel_Item _NavEmbeddedFax;
        protected System.Web.UI.WebControls.PlaceHolder _ScanPlaceHolder;
    }
}
