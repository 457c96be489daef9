namespace Obrefen.CWW
{
    public partial class Devices_ConfigSets_Task_ViewResultsProgressCtrl
    {
        protected global::System.Web.UI.ScriptManager ScriptManager2;
        protected global::System.Web.UI.WebControls.Table TabTable;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel _ConfigSetTitle;
        protected global::Obrefen.Gardetra.WidgetsServerControls.TabNav DTabs;
        protected global::Obrefen.Gardetra.WidgetsServerControls.TabNav_HeadContent TabNav_HeadContent1;
        protected global::Obrefen.Gardetra.WidgetsServerControls.TabNav_Tab ProgressTab;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::Obrefen.CWW.Devices_ConfigSets_Task_ViewProgress ViewProgressCtrl1;
        protected global::Obrefen.Gardetra.WidgetsServerControls.TabNav_Tab ResultsTab;
        protected global::System.Web.UI.UpdatePanel UpdatePanel2;
        protected global::Obrefen.CWW.Devices_ConfigSets_Task_ViewResults ViewResultsCtrl1;
        protected global::Obrefen.Gardetra.WidgetsServerControls.ButtonContainer ButtonContainer1;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledButton _BtnOK;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledButton _BtnStop;
    }
}
