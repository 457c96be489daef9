namespace Obrefen.CWW
{
    public partial class Devices_DisplayDevice_Properties_Security_SNMPDisplayCtrl
    {
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel _lblSnmpV1V2EnablementValue;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel _lblSnmpV3EnablementValue;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel _LblAccessMethod;
        protected System.Web.UI.WebControls.Table _SNMPv3Table;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel _LblUserName;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel _LblContextLabel;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel _LblContextName;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel _LblAuthMode;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel _LblEncryptionMode;
    }
}
