namespace Obrefen.CWW
{
    public partial class Devices_ConfigSets_Protocol_ProtocolInfoAlert
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divProtocolInfoAlert;
    }
}
