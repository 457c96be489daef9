namespace Obrefen.CWW
{
    public partial class Devices_ConfigSets_Task_ApplyConfigurationCtrl
    {
        protected global::System.Web.UI.ScriptManager scrmgr;
        protected global::System.Web.UI.WebControls.CustomValidator validNewTask;
        protected global::Obrefen.VELVELIN.Devices_ConfigSets_Task_DetailCtrl DetailCtrl1;
        protected global::Obrefen.CWW.Devices_ConfigSets_Task_SchedulerCtrl SchedulerCtrl1;
        protected global::Obrefen.Gardetra.WidgetsServerControls.ButtonContainer ButtonContainer1;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledButton _BtnSave;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledButton _BtnCancel;
        protected global::System.Web.UI.WebControls.Table Table1;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabelNoteTitle;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel styledLabelText;
    }
}
