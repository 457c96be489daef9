namespace Obrefen.VELVELIN
{
    public partial class Devices_DisplayDevice_DeviceImageCtrl
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl _DeviceImageDiv;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel labelWait;
    }
}
