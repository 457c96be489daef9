namespace Obrefen.CWW
{
    public partial class Devices_ConfigSets_Asset_EipRemoveWebletCtrl
    {
        protected global::System.Web.UI.WebControls.Panel _ActionPanel;

        protected global::System.Web.UI.WebControls.Label _LblWebletError;

        protected global::System.Web.UI.WebControls.CustomValidator ValidateSave;

        protected global::System.Web.UI.WebControls.Image actionValidatorImage;

        protected global::System.Web.UI.WebControls.Table ActionTable;

        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledButton ActionButton;

        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledButton_Menu StyledButton_Menu1;

        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledButton_MenuItem _BtnTagforRemoval;

        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledButton_MenuItem _BtnUnTagforRemoval;

        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledButton_Seperator StyledButton_Seperator1;

        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledButton_MenuItem _BtnRefreshList;

        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledButton_Seperator StyledButton_Seperator2;

        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledButton_MenuItem _BtnDelete;

        protected global::System.Web.UI.WebControls.Label _LblError;

        protected global::System.Web.UI.WebControls.CustomValidator _CustomValidator;

        protected global::System.Web.UI.WebControls.HiddenField _HidSelectedWebletRemove;

        protected global::System.Web.UI.WebControls.Label _ErrorLabel;

        protected global::System.Web.UI.WebControls.GridView _EIPRemoveWebletGridview;
    }
}
