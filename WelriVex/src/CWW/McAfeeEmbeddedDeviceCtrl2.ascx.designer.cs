namespace Obrefen.CWW
{
    public partial class Devices_ConfigSets_Security_McAfeeEmbeddedDeviceCtrl2
    {
        protected global::System.Web.UI.HtmlControls.HtmlTableRow mWarningRow;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel _lblEnabledEPO;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel _lblEnabled;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel _LblAuditLogOnMachine;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel _LblSecurityLevel;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel _lblServer;
    }
}
