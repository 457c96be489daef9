namespace Obrefen.VELVELIN
{
    public partial class Devices_DisplayDevice_Device_Status_AuditCheckCtrl
    {
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox boxDeviceAudit;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head1;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body1;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel12;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel1;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel AuditCheck_Status;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel4;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel AuditCheck_Date;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel AuditCheck_NameLabel;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel AuditCheck_Name;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel3;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel7;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel ConfigChange_Status;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel9;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel ConfigChange_Date;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel ConfigChange_NameLabel;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel ConfigChange_Name;
        protected global::Obrefen.Gardetra.WidgetsServerControls.Seperator Seperator1;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel14;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel15;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel Upgrade_Status;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel17;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel Upgrade_Date;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel19;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel Upgrade_OrigFirmware;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel21;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel Upgrade_FinalFirmware;
    }
}
