namespace Obrefen.CWW
{
    public partial class Devices_DisplayDevice_Group_GroupMembershipCtrl
    {
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox BoundBox1;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head1;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body1;
        protected System.Web.UI.WebControls.Repeater groupMemberRepeater;
    }
}
