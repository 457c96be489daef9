namespace Obrefen.CWW
{
    using Obrefen.CWW.CustomerView;

    /// <summary>
    /// This page only hosts the troubleshooting list control inside its master page.
    /// </summary>
    public class Devices_CustomerView_TShoot : CustomerViewCwwBasePage
    {
        #region Declarations
        protected MasterPage m;
        protected Devices_CustomerView_TroubleShootCtrl TroubleShootCtrl1;
        #endregion
    }
}
