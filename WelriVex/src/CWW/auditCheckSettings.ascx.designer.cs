namespace Obrefen.CWW
{
    public partial class auditCheckSettings
    {
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox ctrlGroupBy;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head Boundbox_head1;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body Boundbox_body1;
        protected System.Web.UI.WebControls.CheckBox passedDevicesCB;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel1;
        protected System.Web.UI.WebControls.CheckBox passedDevices_ListSettingsCB;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel passedDevices_ListSettingsSL;
        protected System.Web.UI.WebControls.CheckBox failedDevicesCB;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel3;
        protected System.Web.UI.WebControls.CheckBox failedDevices_ListPassedCB;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel failedDevices_ListPassedSL;
        protected System.Web.UI.WebControls.CheckBox failedDevices_ListFailedCB;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel failedDevices_ListFailedSL;
        protected System.Web.UI.WebControls.CheckBox noCommDevicesCB;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel6;
        protected System.Web.UI.WebControls.CheckBox noCommDevices_ListSettingsCB;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel noCommDevices_ListSettingsSL;
    }
}
