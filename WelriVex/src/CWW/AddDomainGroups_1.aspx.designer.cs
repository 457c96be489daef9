namespace Obrefen.CWW
{
    public partial class AddDomainGroups_1
    {
        protected global::Obrefen.CWW.MasterPageAdmin MasterPage;

        protected global::System.Web.UI.WebControls.Table Table2;

        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel2;

        protected global::System.Web.UI.WebControls.DropDownList mDomainDropDownList;

        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledButton btnLoad;

        protected global::System.Web.UI.WebControls.TableRow mMessageRow;

        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel mMessageLabel;

        protected global::System.Web.UI.WebControls.TableRow mGridRow;

        protected global::Obrefen.CWW.TableControl mDatagridDomainGroups;

        protected global::Obrefen.Gardetra.WidgetsServerControls.ButtonContainer ButtonContainer1;

        protected global::System.Web.UI.WebControls.CustomValidator noneSelectedForAdd;

        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledButton btnAdd;

        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledButton btnCancel;
    }
}
