namespace Obrefen.CWW
{
    public partial class Devices_DisplayDevice_Device_Information_ServiceSupportedCtrl
    {
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox boxServiceSupport;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head1;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body1;
        protected global::System.Web.UI.WebControls.GridView _GridServicesSupported;
    }
}
