namespace Obrefen.CWW
{
public partial class Devices_DisplayDevice_Device_Consumables_FinisherRelatedCtrl
{
  protected Obrefen.Gardetra.WidgetsServerControls.BoundBox boxFinisher;
  protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head1;
  protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body1;
  protected System.Web.UI.WebControls.GridView _GridFinisher;
}
}
