namespace Obrefen.CWW
{
    using Obrefen.CWW.CustomerView;

    /// <summary>
    /// This page only hosts the troubleshooting detail control for one printer.
    /// </summary>
    public class Devices_CustomerView_TShootDetail : CustomerViewCwwBasePage
    {
        protected MasterPage m;
        protected Devices_CustomerView_TShootDetailCtrl TroubleShootDetailCtrl1;
    }
}
