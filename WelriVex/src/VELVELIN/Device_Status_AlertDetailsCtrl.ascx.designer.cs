namespace Obrefen.VELVELIN
{
    public partial class Devices_DisplayDevice_Device_Status_AlertDetailsCtrl
    {
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox boxAlertDetails;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head1;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body1;
        protected global::System.Web.UI.WebControls.GridView _GridAlertDetails;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot footStatus;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note BoundBox_Foot_Note1;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note _NoteAlertLang;
    }
}
