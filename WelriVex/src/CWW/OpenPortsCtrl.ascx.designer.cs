namespace Obrefen.CWW
{
    public partial class Devices_DisplayDevice_Properties_Protocol_Interfaces_OpenPortsCtrl
    {
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox boxOpenPorts;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head1;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body1;
        protected System.Web.UI.WebControls.GridView _GridOpenPorts;
    }
}
