namespace Obrefen.CWW
{
    public partial class JobAccountingOptionalProperties
    {
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox boxNetworkTrafficSwitches;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head1;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body1;
        protected global::System.Web.UI.WebControls.Table Table1;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel2;
        protected global::System.Web.UI.WebControls.CheckBox mDocumentName;
        protected global::System.Web.UI.WebControls.TableRow TableRow1;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel3;
        protected global::System.Web.UI.WebControls.CheckBox mDocumentOwner;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel4;
        protected global::System.Web.UI.WebControls.CheckBox mClientMachineName;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel5;
        protected global::System.Web.UI.WebControls.CheckBox mPrintServerName;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot BoundBox_Foot1;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note BoundBox_Foot_Note1;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note BoundBox_Foot_Note2;
    }
}
