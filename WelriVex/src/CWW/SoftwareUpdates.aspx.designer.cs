namespace Obrefen.CWW
{
    public partial class SoftwareUpdates
    {
        protected MasterPageAdmin MasterPage;
        protected global::System.Web.UI.ScriptManager scriptManager;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox AutoUpgradeBoundBox;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head AutoUpgrade_Head;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body AutoUpgrade_Body3;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel4;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledImage _ImgInputBinTip;
        protected global::System.Web.UI.WebControls.CheckBox ckEnableAutoUpgrade;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox ApplicationUpdatesBoundBox;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head2;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body3;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel6;
        protected global::Obrefen.Gardetra.WidgetsServerControls.Spacer Spacer4;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel10;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel lblAutoUpgradeLastCheck;
        protected global::Obrefen.Gardetra.WidgetsServerControls.Spacer Spacer5;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel11;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel lblAutoUpgradeLastUpgrade;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox CwwWebUpdates;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head CwwWebUpdates_Head;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body1;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel1;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledButton webUpdateCheckButton;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox BoundBox1;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head1;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body2;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel2;
        protected global::Obrefen.Gardetra.WidgetsServerControls.Spacer Spacer1;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel3;
        protected global::System.Web.UI.WebControls.Label lastCheckLabel;
        protected global::Obrefen.Gardetra.WidgetsServerControls.Spacer Spacer3;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel5;
        protected global::System.Web.UI.WebControls.Label lastUpgradeLabel;
        protected global::Obrefen.Gardetra.WidgetsServerControls.Spacer Spacer2;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledButton deviceSupportUpdatesCheckButton;
        protected global::Obrefen.Gardetra.WidgetsServerControls.ActivityIndicator ActivityIndicator1;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel msgServerUnavailable;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel msgNoUpgradeAvailable;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel msgUpgradeAvailable;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledButton upgradeButton;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel msgUpgradeInProgress;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel8;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel7;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledImage StyledImage1;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel9;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledImage StyledImage11;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabe21;
        protected global::Obrefen.Gardetra.WidgetsServerControls.ButtonContainer Buttoncontainer3;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledButton btnApply;
    }
}
